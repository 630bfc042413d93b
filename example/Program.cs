/*
 * Drives the main menu from the console: Build makes and starts a MainMenuTouch, then each input
 * line is one frame, either answering the policy text (accept, learn more) or giving a tap as x y
 * pixels, and prints what is shown.
 */
using System;
using UnityEngine;

var menu = Scene.Build();
for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Scene.Frame(menu, line));

// The engine's part for the main menu's scene.
public static class Scene
{
	public static MainMenuTouch Build()
	{
		var menu = new MainMenuTouch { startGameBtn = new(200, 100), rateGameBtn = new(200, 100), leaderBoardBtn = new(100, 100), textHolder = new(), levelButtons = new() };
		menu.levelButtons.gameObject.SetActive(false);
		menu.Start();
		return menu;
	}

	public static string Frame(MainMenuTouch menu, string line)
	{
		var policy = menu.textHolder.activeSelf;
		// Clearing here keeps a tap that pressed no button from carrying over into the next frame.
		GUI.tap = null;
		if (policy && line == "accept") menu.acceptPolicy();
		else if (policy && line == "learn more") menu.leanMorePolicy();
		else if (line.Split(' ') is [var x, var y] && float.TryParse(x, out var tapX) && float.TryParse(y, out var tapY)) GUI.tap = new(tapX, tapY);
		if (menu.gameObject.activeSelf) menu.OnGUI();
		return $"policy text {menu.textHolder.activeSelf}, menu {menu.gameObject.activeSelf}, level buttons {menu.levelButtons.gameObject.activeSelf}, signed in {GameVars.isLoggedIn}";
	}
}
