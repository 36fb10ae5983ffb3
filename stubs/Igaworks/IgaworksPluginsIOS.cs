// Stand-in for the Igaworks iOS plugin components (core, Adbrix, LiveOps, commerce). The client runs as
// its Android build, so these only have to exist; they record nothing.
using UnityEngine;

public class IgaworksCorePluginIOS : MonoBehaviour
{
	public static void IgaworksCoreWithAppKey(string appKey, string hashKey) { }
	public static void SetLogLevel(int level) { }
	public static void SetUserId(string userId) { }
}

public class AdBrixPluginIOS : MonoBehaviour
{
	public static void FirstTimeExperience(string name) { }
	public static void FirstTimeExperienceWithParam(string name, string param) { }
	public static void Retention(string name) { }
	public static void RetentionWithParam(string name, string param) { }
	public static void AdBrixPurchase(string orderId, string productId, string productName, double price, int quantity, string currency, string category) { }
}

public class LiveOpsPluginIOS : MonoBehaviour { }

public class IgaworksCommercePluginIOS : MonoBehaviour { }
