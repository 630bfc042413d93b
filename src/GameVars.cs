/*
 * Static flags and counters that any script can read or set without an instance; MainMenuTouch
 * sets isLoggedIn after social sign-in.
 */
using UnityEngine;

[System.Serializable]
public class GameVars : MonoBehaviour
{
	[System.NonSerialized]
	public static bool isLoggedIn;
	[System.NonSerialized]
	public static int timesFailed;
	[System.NonSerialized]
	public static int timesPaused;
	[System.NonSerialized]
	public static bool closeBtnClicked;
	[System.NonSerialized]
	public static bool removeAds;
	[System.NonSerialized]
	public static bool unlockAllLevels;
}
