/*
 * Shows the main menu only after the privacy policy is accepted, drawn in a 1280x800 layout scaled
 * to the screen. Acceptance persists in PlayerPrefs, and sign-in results update
 * GameVars.isLoggedIn and a socialSignIn flag.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuTouch : MonoBehaviour
{
	public Texture2D startGameBtn;
	public Texture2D rateGameBtn;
	public Texture2D signInBtn;
	public Transform levelButtons;
	public Texture2D leaderBoardBtn;
	public GUIStyle gui;
	public GameObject textHolder;
	private bool showInterface;
	public float originalWidth;
	public float originalHeight;
	private Vector3 scale;
	public MainMenuTouch()
	{
		originalWidth = 1280F;
		originalHeight = 800F;
	}
	
	public virtual void Start()
	{
		// GetInt returns 0 for a key that was never set, so on a first run the interface stays
		// hidden until acceptPolicy is called.
		if (1 == PlayerPrefs.GetInt("acceptPolicy"))
		{
			textHolder.SetActive(false);
			showInterface = true;
			UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
			GooglePlayGames.PlayGamesPlatform.Activate();
		}
	}
	
	public virtual void acceptPolicy()
	{
		PlayerPrefs.SetInt("acceptPolicy", 1);
		textHolder.SetActive(false);
		showInterface = true;
		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		GooglePlayGames.PlayGamesPlatform.Activate();
		// socialSignIn is 0 unless the last recorded sign-in attempt failed, so automatic sign-in
		// is tried only in that case.
		if (0 == PlayerPrefs.GetInt("socialSignIn")) Social.localUser.Authenticate(this.OnAutoFirstTime);
	}
	
	public virtual void leanMorePolicy()
	{
		Application.OpenURL("http://www.gamestudio.example/privacy-policy.html");
	}
	
	public virtual void OnGUI()
	{
		// For example, a 1920x1200 screen gives a scale of 1.5 on both axes, so the 1280x800
		// layout fills it.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		// The previous matrix is restored at the end so that other OnGUI code is drawn unscaled.
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		if (showInterface)
		{
			// The start button ends 20 units left of the 640 centre line, and the rate button
			// starts 20 units right of it.
			if (GUI.Button(new Rect(640 - startGameBtn.width - 20, 635, startGameBtn.width, startGameBtn.height), startGameBtn, gui))
			{
				gameObject.SetActive(false);
				levelButtons.gameObject.SetActive(true);
			}
			if (GUI.Button(new Rect(660, 635, rateGameBtn.width, rateGameBtn.height), rateGameBtn, gui)) Application.OpenURL("market://details?id=" + ("com.example." + "farming3dtractorparking"));
			if (GUI.Button(new Rect(10, 10, leaderBoardBtn.width, leaderBoardBtn.height), leaderBoardBtn, gui)) if (!GameVars.isLoggedIn) Social.localUser.Authenticate(this.OnAuthCB); else Social.ShowLeaderboardUI();
		}
		GUI.matrix = svMat;
	}
	
	public virtual void OnAuthCB(bool result)
	{
		if (result)
		{
			GameVars.isLoggedIn = true;
			PlayerPrefs.SetInt("socialSignIn", 0);
		}
		else
		{
			GameVars.isLoggedIn = false;
			PlayerPrefs.SetInt("socialSignIn", 1);
		}
	}
	
	public virtual void OnAutoFirstTime(bool result)
	{
		if (result)
		{
			GameVars.isLoggedIn = true;
			PlayerPrefs.SetInt("socialSignIn", 0);
		}
		else PlayerPrefs.SetInt("socialSignIn", 1);
	}
	
}
