// Stand-in for Unity's static services: Time, Input, Random, Mathf, PlayerPrefs, Screen,
// Application, QualitySettings, AudioListener, Debug, GUI and GUILayout.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Host.clock; } }
		public static float deltaTime { get { return Host.deltaTime; } }
		public static float timeSinceLevelLoad { get { return (float)(Host.clock - Host.levelStart); } }
		public static float realtimeSinceStartup { get { return (float)Host.clock; } }
	}

	public static class Input
	{
		internal static bool mouseDown;
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random(0);

		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (System.Math.Abs(target - current) <= maxDelta) return target;
			return current + System.Math.Sign(target - current) * maxDelta;
		}

		public static int FloorToInt(float f) { return (int)System.Math.Floor(f); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.ContainsKey(key) && values[key] is int ? (int)values[key] : defaultValue; }
		public static float GetFloat(string key) { return values.ContainsKey(key) && values[key] is float ? (float)values[key] : 0f; }
		public static string GetString(string key) { return values.ContainsKey(key) && values[key] is string ? (string)values[key] : string.Empty; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; }
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get; internal set; }

		public static void Quit() { Host.quitRequested = true; }

		public static void LoadLevelAdditive(int index) { Host.RunLevelBuilder(index); }
	}

	public static class QualitySettings
	{
		static int level;

		public static int antiAliasing { get; set; }

		public static void SetQualityLevel(int index) { level = index; }

		public static int GetQualityLevel() { return level; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public static class GUI
	{
		public static int depth { get; set; }
		public static Color color { get; set; }

		public static bool Button(Rect position, string text)
		{
			Host.drawn.Add(new Host.Drawn("Button", position, text, null));
			Vector3 tap = Input.mousePosition;
			return Input.mouseDown && position.Contains(new Vector3(tap.x, Screen.height - tap.y, 0));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Host.drawn.Add(new Host.Drawn("DrawTexture", position, null, image));
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text)
		{
			Host.drawn.Add(new Host.Drawn("LayoutButton", new Rect(), text, null));
			return false;
		}
	}
}
