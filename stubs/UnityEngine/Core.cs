// Stand-in for the Unity engine (not the engine): only the members the game's code calls, doing the
// plainest thing. The host program sets the screen, the platform, the input and the time step.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class MonoBehaviour : Object
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Screen
	{
		// Set by the host (read-only in the engine).
		public static int width = 480;
		public static int height = 320;
	}

	public enum RuntimePlatform
	{
		WindowsPlayer,
		Android
	}

	public static class Application
	{
		// Set by the host: Android for a touch phone, WindowsPlayer for a PC.
		public static RuntimePlatform platform = RuntimePlatform.Android;
	}

	public static class Time
	{
		// Each frame the host runs advances the game by this step (seconds).
		public static float deltaTime = 0.05f;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key, string defaultValue)
		{
			string v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v;
			int r;
			return values.TryGetValue(key, out v) && int.TryParse(v, out r) ? r : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}
	}

	/// <summary>Stand-in only: what the current frame drew and played, one line each.</summary>
	public static class EngineFrame
	{
		public static List<string> lines = new List<string>();

		public static void begin()
		{
			lines.Clear();
		}

		public static void record(string line)
		{
			lines.Add(line);
		}
	}
}
