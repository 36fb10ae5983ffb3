// Stands in for Unity's AssetBundleManager sample: the operation that loads the manifest, run as a coroutine.
using System.Collections;
using UnityEngine;

namespace AssetBundles
{
	public class AssetBundleLoadManifestOperation : IEnumerator
	{
		readonly string m_AssetBundleName;
		readonly string m_AssetName;
		bool m_Done;

		public AssetBundleLoadManifestOperation(string bundleName, string assetName)
		{
			m_AssetBundleName = bundleName;
			m_AssetName = assetName;
		}

		public object Current { get { return null; } }

		/// <summary>
		/// Loads synchronously on the first step, unlike the sample's frame-spanning operation.
		/// </summary>
		public bool MoveNext()
		{
			if (!m_Done)
			{
				AssetBundle bundle = AssetBundleManager.LoadAssetBundle(m_AssetBundleName);
				if (bundle != null) AssetBundleManager.AssetBundleManifestObject = bundle.LoadAsset(m_AssetName, typeof(AssetBundleManifest)) as AssetBundleManifest;
				m_Done = true;
			}
			return false;
		}

		public void Reset() { }
	}
}
