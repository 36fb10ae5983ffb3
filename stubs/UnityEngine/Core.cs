// Stand-in for Unity's static services: Time (a frame clock the host advances), Debug (the console),
// Application, Screen, Input (the mouse button: a touch the host sends, down for one frame), QualitySettings,
// SystemInfo, Handheld, StackTraceUtility, PlayerPrefs (a JSON file under Application.persistentDataPath), the
// enums and the attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// The host advances Time once per frame, Input turns a host touch into a one-frame press, and
	/// PlayerPrefs keeps text values in a JSON file that is reloaded whenever persistentDataPath
	/// changes.
	/// </summary>
	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		/// <summary>
		/// This sums the frame steps the host passes, not wall-clock time as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		internal static void Advance(float dt)
		{
			frameCount++;
			deltaTime = dt * timeScale;
			time += deltaTime;
			realtimeSinceStartup += dt;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void Log(object message, Object context) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
	}

	public static class StackTraceUtility
	{
		public static string ExtractStackTrace() { return Environment.StackTrace; }
	}

	public static class Application
	{
		public static string persistentDataPath { get; internal set; } = Path.Combine(Path.GetTempPath(), "unity-persistent");
		public static string dataPath { get { return Directory.GetCurrentDirectory(); } }
		/// <summary>
		/// Always Android here; Unity reports the platform the player runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// Only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit()
		{
			foreach (GameObject go in EngineHost.AllGameObjects())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour m && !m.destroyed) EngineHost.Call(m, "OnApplicationQuit", null, false, false);
			// Unity closes the player; this only sets the flag for the host's loop.
			EngineHost.QuitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static int sleepTimeout { get; set; }
		/// <summary>
		/// The size changes at once here; Unity applies a resolution switch when the frame ends.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Input
	{
		static int s_touchFrame = -1;
		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return 0; } }
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
		/// <summary>
		/// Held only in the touch frame here; Unity stays true while the button is down.
		/// </summary>
		public static bool GetMouseButton(int button) { return GetMouseButtonDown(button); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_touchFrame == Time.frameCount; }
		// The button goes down at the screen point in the next frame, and up after it.
		internal static void Touch(Vector3 screenPoint) { mousePosition = screenPoint; s_touchFrame = Time.frameCount + 1; }
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
		public static string deviceModel { get { return "PC"; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
	}

	public static class Handheld
	{
		public static void Vibrate() { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_values;
		static string s_path;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (s_path != FilePath)
				{
					s_path = FilePath;
					s_values = File.Exists(s_path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(s_path)) : new Dictionary<string, string>();
				}
				return s_values;
			}
		}
		static string Get(string key) { return Values.TryGetValue(key, out string v) ? v : null; }
		/// <summary>
		/// Every change writes the file at once; Unity keeps changes in memory until Save or quit.
		/// </summary>
		static void Set(string key, string value) { Values[key] = value; Save(); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		/// <summary>
		/// Values are stored as text, so a key set by SetString reads here if it parses; Unity
		/// gives the default on a type mismatch.
		/// </summary>
		public static int GetInt(string key, int defaultValue) { return int.TryParse(Get(key), out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float v) ? v : defaultValue; }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum DeviceType { Unknown, Handheld, Console, Desktop }
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum KeyCode { None = 0, Escape = 27, Home = 278, Menu = 319 }

	public interface ISerializationCallbackReceiver
	{
		void OnBeforeSerialize();
		void OnAfterDeserialize();
	}

	public sealed class SerializeField : Attribute { }
	public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
