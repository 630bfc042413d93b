// Stand-ins for the Unity engine, Unity Ads and Google Play Games sign-in, which can't run here.
using System;
using System.IO;
using N = System.Numerics;

namespace UnityEngine
{
	public class GameObject
	{
		public bool activeSelf = true;
		public void SetActive(bool value) => activeSelf = value;
	}

	public class Component
	{
		public GameObject gameObject = new();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component { }

	public class Texture2D(int width, int height)
	{
		public int width = width, height = height;
	}

	public class GUIStyle { }

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero;
	}

	// Only the identity rotation exists here.
	public struct Quaternion
	{
		public static readonly Quaternion identity;
	}

	public struct Matrix4x4
	{
		public N.Matrix4x4 m;
		/// <summary>
		/// Unlike Unity's TRS, which also rotates, this stub ignores q.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new() { m = N.Matrix4x4.CreateScale(s.x, s.y, s.z) * N.Matrix4x4.CreateTranslation(pos.x, pos.y, pos.z) };
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Screen
	{
		public const int width = 1920, height = 1200;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		// This frame's tap, in screen pixels.
		public static N.Vector2? tap;

		/// <summary>
		/// Unlike Unity, which draws the button and reports a mouse click, this stub draws nothing
		/// and returns true only when tap lies inside the rectangle mapped through matrix, then
		/// clears tap so one tap presses one button.
		/// </summary>
		public static bool Button(Rect position, Texture2D image, GUIStyle style)
		{
			var min = N.Vector2.Transform(new(position.x, position.y), matrix.m);
			var max = N.Vector2.Transform(new(position.x + position.width, position.y + position.height), matrix.m);
			if (tap is not N.Vector2 t || t != N.Vector2.Clamp(t, min, max)) return false;
			tap = null;
			return true;
		}
	}

	public static class PlayerPrefs
	{
		static string PathOf(string key) => AppContext.BaseDirectory + "PlayerPrefs." + key;
		public static int GetInt(string key) => File.Exists(PathOf(key)) ? int.Parse(File.ReadAllText(PathOf(key))) : 0;
		public static void SetInt(string key, int value) => File.WriteAllText(PathOf(key), value.ToString());
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("opens " + url);
	}

	public static class Social
	{
		public static string Active;
		public static LocalUser localUser = new();
		public static void ShowLeaderboardUI() => Console.WriteLine(Active + " leaderboard");
	}

	public class LocalUser
	{
		public void Authenticate(Action<bool> callback) => callback(Social.Active != null);
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId;
		public static void Initialize(string gameId) => Advertisement.gameId = gameId;
	}
}

namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static void Activate() => UnityEngine.Social.Active = "Play Games";
	}
}
