// Stand-in for the Igaworks Android plugin (IgaworksUnityAOS.IgaworksUnityPluginAOS: sessions, user id
// and Adbrix events). There is no analytics service: Adbrix events are logged to the console.
using UnityEngine;

namespace IgaworksUnityAOS
{
	public static class IgaworksUnityPluginAOS
	{
		public static void InitPlugin() { }

		public static class Common
		{
			public static void startApplication() { }
			public static void startSession() { }
			public static void endSession() { }
			public static void setUserId(string userId) { }
		}

		public static class Adbrix
		{
			public static void firstTimeExperience(string name) { Debug.Log("Adbrix FTE: " + name); }
			public static void firstTimeExperience(string name, string param) { Debug.Log("Adbrix FTE: " + name + " " + param); }
			public static void retention(string name) { Debug.Log("Adbrix retention: " + name); }
			public static void retention(string name, string param) { Debug.Log("Adbrix retention: " + name + " " + param); }

			public static void purchase(string orderId, string productId, string productName, double price, int quantity, string currency, string category)
			{
				Debug.Log("Adbrix purchase: " + productName + " " + price + " " + currency);
			}
		}
	}
}
