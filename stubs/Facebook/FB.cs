// Stand-in for the Facebook SDK's Facebook.Unity.FB (start-up, app events, purchase logging). Init
// completes at once; no one is logged in; events are logged to the console.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return false; } }

		public static void Init(Action onInitComplete, Action<bool> onHideUnity)
		{
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		}

		public static void ActivateApp() { Debug.Log("FB: activate app"); }

		public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
		{
			Debug.Log("FB: app event " + logEvent + " " + valueToSum);
		}

		public static void LogPurchase(float logPurchase, string currency, Dictionary<string, object> parameters)
		{
			Debug.Log("FB: purchase " + logPurchase + " " + currency);
		}
	}
}
