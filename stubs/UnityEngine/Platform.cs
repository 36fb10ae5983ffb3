// Stand-in for Unity's platform services: Social (no game service: sign-in fails), the Android bridge
// (the Java side keeps what setters give), and the image effect MotionBlur (nothing is drawn).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static ILocalUser localUser { get; } = new LocalUser();
		public static void LoadAchievements(Action<IAchievement[]> callback) { callback?.Invoke(new IAchievement[0]); }
		public static void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback) { callback?.Invoke(new IAchievementDescription[0]); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
		public static void ShowAchievementsUI() { }

		class LocalUser : ILocalUser
		{
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
			public void LoadFriends(Action<bool> callback) { callback?.Invoke(false); }
		}
	}

	public class AndroidJavaClass
	{
		// The Java side is a device: a static "setX(v)" keeps v for the class and "getX()" gives it back.
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		readonly string name;
		public AndroidJavaClass(string className) { name = className; }
		public void CallStatic(string methodName, params object[] args)
		{
			if (methodName.StartsWith("set") && args.Length == 1) values[name + "." + methodName.Substring(3)] = args[0];
		}
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			return methodName.StartsWith("get") && values.TryGetValue(name + "." + methodName.Substring(3), out object v) ? (ReturnType)v : default(ReturnType);
		}
	}

	public static class AndroidJNIHelper
	{
		public static bool debug { get; set; }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
		void LoadFriends(Action<bool> callback);
	}
	public interface IAchievement { }
	public interface IAchievementDescription { }
}

namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : UnityEngine.MonoBehaviour
	{
		public UnityEngine.Shader shader;
		public float blurAmount = 0.8f;
	}
}
