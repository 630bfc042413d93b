/*
 * Checks the main menu's policy gate, sign-in and buttons through Scene.Frame. xUnit makes a new
 * MenuTests for each test, so the constructor resets the saved prefs and static flags and captures
 * console output. Each test then builds its own menu and reads the printed status line or what the
 * stubs wrote.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Status with the policy text hidden, the menu shown and the levels hidden; each test appends
	/// the expected sign-in flag.
	/// </summary>
	const string Menu = "policy text False, menu True, level buttons False, signed in ";
	readonly System.IO.StringWriter output = new();

	public MenuTests()
	{
		// The PlayerPrefs stub keeps values in files beside the binary, so they outlast a test
		// run. Zero is also what GetInt gives for a missing key.
		PlayerPrefs.SetInt("acceptPolicy", 0);
		PlayerPrefs.SetInt("socialSignIn", 0);
		GameVars.isLoggedIn = false;
		Advertisement.gameId = null;
		Social.Active = null;
		// OpenURL and ShowLeaderboardUI in the stubs only print, so tests check them through this
		// writer.
		System.Console.SetOut(output);
	}

	[Fact]
	public void LaunchShowsOnlyThePolicyUntilAccepted()
	{
		// While the policy text shows, the tap that opens the levels once the policy is accepted
		// changes nothing.
		Assert.Equal("policy text True, menu True, level buttons False, signed in False", Scene.Frame(Scene.Build(), "700 1000"));
		PlayerPrefs.SetInt("acceptPolicy", 1);
		Assert.Equal(Menu + "False", Scene.Frame(Scene.Build(), "0 0"));
		Assert.Equal("YOUR_UNITY_ADS_GAME_ID", Advertisement.gameId);
		Assert.Equal("Play Games", Social.Active);
	}

	[Fact]
	public void AcceptStartsAdsAndSignsIn()
	{
		Assert.Equal(Menu + "True", Scene.Frame(Scene.Build(), "accept"));
		Assert.Equal(1, PlayerPrefs.GetInt("acceptPolicy"));
		Assert.Equal("YOUR_UNITY_ADS_GAME_ID", Advertisement.gameId);
	}

	[Fact]
	public void FailedSignInIsNotTriedAgain()
	{
		var menu = Scene.Build();
		// A failed sign-in result is given before accepting, and accepting must not then sign in.
		menu.OnAutoFirstTime(false);
		Assert.Equal(Menu + "False", Scene.Frame(menu, "accept"));
	}

	[Fact]
	public void LearnMoreOpensThePolicy()
	{
		Scene.Frame(Scene.Build(), "learn more");
		Assert.Contains("privacy-policy.html", output.ToString());
	}

	[Fact]
	public void StartShowsTheLevels()
	{
		PlayerPrefs.SetInt("acceptPolicy", 1);
		Assert.Equal("policy text False, menu False, level buttons True, signed in False", Scene.Frame(Scene.Build(), "700 1000"));
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		PlayerPrefs.SetInt("acceptPolicy", 1);
		Scene.Frame(Scene.Build(), "1000 1000");
		Assert.Contains("market://details?id=com.example.farming3dtractorparking", output.ToString());
	}

	[Fact]
	public void LeaderboardSignsInThenShows()
	{
		PlayerPrefs.SetInt("acceptPolicy", 1);
		var menu = Scene.Build();
		// The first leaderboard tap only signs in and prints nothing; the second tap shows the
		// board.
		Assert.Equal(Menu + "True", Scene.Frame(menu, "50 50"));
		Assert.Empty(output.ToString());
		Scene.Frame(menu, "50 50");
		Assert.Contains("leaderboard", output.ToString());
	}
}
