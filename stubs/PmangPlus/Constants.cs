// Stand-in for the PmangPlus SDK's constants (PmangPlus.Unity.Constants): sign-in providers, SDK
// servers, Android markets and permissions.
namespace PmangPlus.Unity.Constants
{
	public enum ServiceProvider { pmangplus, renlaren, google, facebook }

	public enum TargetServer { LIVE = 1, QA = 2, REAL = LIVE }

	// The client also names the Google Play market AOS and STORE.
	public static class AndroidMarket
	{
		public const Android.Market AOS = Android.Market.GOOGLEPLAY;
		public const Android.Market STORE = Android.Market.GOOGLEPLAY;
	}
}

namespace PmangPlus.Unity.Constants.Android
{
	public enum Market { GOOGLEPLAY, ONESTORE }

	public enum Permission { WRITE_EXTERNAL_STORAGE, READ_EXTERNAL_STORAGE, READ_PHONE_STATE, GET_ACCOUNTS }
}
