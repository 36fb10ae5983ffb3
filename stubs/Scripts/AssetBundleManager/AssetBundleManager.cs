// Stands in for Unity's AssetBundleManager sample: bundles load from the source folder (the patcher's
// download folder, given as a file:// URL) when first asked for and stay loaded until unloaded.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace AssetBundles
{
	public class AssetBundleManager
	{
		static readonly Dictionary<string, AssetBundle> m_LoadedAssetBundles = new Dictionary<string, AssetBundle>();

		public static string BaseDownloadingURL { get; set; }
		public static AssetBundleManifest AssetBundleManifestObject { get; set; }

		public static void SetSourceAssetBundleURL(string absolutePath)
		{
			BaseDownloadingURL = absolutePath + "/";
		}

		// The manifest bundle is named after the platform.
		public static AssetBundleLoadManifestOperation Initialize()
		{
			return new AssetBundleLoadManifestOperation(Utility.GetPlatformName(), "AssetBundleManifest");
		}

		public static AssetBundle LoadAssetBundle(string assetBundleName)
		{
			AssetBundle bundle;
			if (m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle)) return bundle;
			string folder = BaseDownloadingURL ?? "";
			if (folder.StartsWith("file://")) folder = folder.Substring("file://".Length);
			bundle = AssetBundle.LoadFromFile(Path.Combine(folder, assetBundleName));
			if (bundle == null) Debug.LogError("Failed to load asset bundle " + assetBundleName + " from " + folder);
			else m_LoadedAssetBundles[assetBundleName] = bundle;
			return bundle;
		}

		public static Object LoadAsset(string assetBundleName, string assetName)
		{
			AssetBundle bundle = LoadAssetBundle(assetBundleName);
			return bundle == null ? null : bundle.LoadAsset(assetName);
		}

		public static void UnloadAssetBundle(string assetBundleName)
		{
			AssetBundle bundle;
			if (!m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle)) return;
			bundle.Unload(false);
			m_LoadedAssetBundles.Remove(assetBundleName);
		}
	}
}
