// Stands in for Unity's AssetBundleManager sample: Utility, the platform folder names of asset bundles.
using UnityEngine;

namespace AssetBundles
{
	public class Utility
	{
		public static string GetPlatformName()
		{
			return GetPlatformForAssetBundles(Application.platform);
		}

		public static string GetPlatformForAssetBundles(RuntimePlatform platform)
		{
			switch (platform)
			{
				case RuntimePlatform.Android: return "Android";
				case RuntimePlatform.IPhonePlayer: return "iOS";
				case RuntimePlatform.WindowsPlayer: return "Windows";
				case RuntimePlatform.OSXPlayer: return "OSX";
				default: return null;
			}
		}
	}
}
