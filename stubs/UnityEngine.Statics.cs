// Stand-in for the Unity engine (UnityEngine): time, saved data, input, scene loading and the GUI
// calls of the game's scripts, written from their calls; not Unity's code. Input is driven by the
// host; nothing is drawn, and what was asked is kept for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return Host.delta; } }
		public static float time { get { return (float)Host.now; } }
	}

	public static class Debug
	{
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	/// <summary>Saved data, in memory for the process; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public enum KeyCode { None = 0, Mouse0 = 323 }

	/// <summary>The mouse, pressed, moved and released by the host between frames.</summary>
	public static class Input
	{
		static bool held;
		static int pressFrame = -1, releaseFrame = -1;

		public static Vector3 mousePosition { get; private set; }

		public static void Press(Vector3 at) { mousePosition = at; held = true; pressFrame = Host.frame + 1; }
		public static void Move(Vector3 to) { mousePosition = to; }
		public static void Release() { held = false; releaseFrame = Host.frame + 1; }

		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 && Host.frame == pressFrame; }
		public static bool GetKey(KeyCode key) { return key == KeyCode.Mouse0 && held; }
		public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Mouse0 && Host.frame == releaseFrame; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && GetKeyDown(KeyCode.Mouse0); }
		public static bool GetMouseButtonUp(int button) { return button == 0 && GetKeyUp(KeyCode.Mouse0); }

		internal static void Reset() { held = false; pressFrame = releaseFrame = -1; mousePosition = new Vector3(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }
		/// <summary>The file name of the last screenshot asked for.</summary>
		public static string capturedScreenshot { get; private set; }

		/// <summary>Loads the scene: every object not kept by DontDestroyOnLoad is gone at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (GameObject g in Host.objects)
				if (g.transform.parent == null && g.inScene && !g.kept) Object.Destroy(g);
		}

		public static void CaptureScreenshot(string filename) { capturedScreenshot = filename; }

		internal static void Reset() { loadedLevelName = capturedScreenshot = null; }
	}

	public static class Screen
	{
		public static int width { get { return 640; } }
		public static int height { get { return 1136; } }
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public enum TextureFormat { RGB24 = 3 }

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}
}
