// Stand-in for the PmangPlus SDK's settings (PmangPlusSettings) and its start-up property builder
// (PropertyBuilder, which gives the JSON passed to PPPlugController.Initialize).
using System.Collections.Generic;
using PmangPlus.Unity.Constants;

namespace PmangPlus.Unity
{
	public static class PmangPlusSettings
	{
		public static TargetServer TargetServer;
		public static Constants.Android.Market AndroidMarket = Constants.Android.Market.GOOGLEPLAY;
		public static string PmangAppId = string.Empty, PmangAppKey = string.Empty, PmangAppSecret = string.Empty;
		public static string GcmSenderId = string.Empty;
		public static string LogLevel = "info";
		public static string AndroidScreenOrientation = "sensorLandscape", AndroidCSBoardOrientation = "sensorLandscape";

		// The client also names the Google Play market Market.GOOGLE.
		public static class Market
		{
			public const Constants.Android.Market GOOGLE = Constants.Android.Market.GOOGLEPLAY;
		}
	}

	public class PropertyBuilder
	{
		readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();

		public PropertyBuilder(string appId, string appKey, string appSecret)
		{
			Set("app_id", appId).Set("app_key", appKey).Set("app_secret", appSecret);
		}

		PropertyBuilder Set(string key, object value)
		{
			m_properties[key] = value;
			return this;
		}

		public PropertyBuilder TargetServer(TargetServer server) { return Set("target_server", server.ToString()); }
		public PropertyBuilder LogLevel(string level) { return Set("log_level", level); }
		public PropertyBuilder AndroidGcmSenderId(string id) { return Set("android_gcm_sender_id", id); }
		public PropertyBuilder AndroidMarket(Constants.Android.Market market) { return Set("android_market", market.ToString()); }
		public PropertyBuilder AndroidScreenOrientation(string orientation) { return Set("android_screen_orientation", orientation); }
		public PropertyBuilder AndroidCsboardOrientation(string orientation) { return Set("android_csboard_orientation", orientation); }
		public PropertyBuilder AndroidOnestoreApplicationId(string id) { return Set("android_onestore_application_id", id); }
		public PropertyBuilder UseAnalytics(bool use) { return Set("use_analytics", use); }
		public PropertyBuilder ShareUdid(bool share) { return Set("share_udid", share); }
		public PropertyBuilder UseRetryUnfinishedPurchaseOnLogin(bool use) { return Set("use_retry_unfinished_purchase_on_login", use); }
		public PropertyBuilder AndroidUseImei(bool use) { return Set("android_use_imei", use); }

		public string ToJSON() { return JSON.ToJson(m_properties); }
	}
}
