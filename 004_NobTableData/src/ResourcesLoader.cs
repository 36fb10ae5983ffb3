using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads assets by path from the downloaded bundles, falling back to Resources. The asset
/// "UI/Common/Slot" is looked for as "Slot" in the bundle "ui/common" (its folder, lower case)
/// under persistentDataPath/Packages.
/// </summary>
public class ResourcesLoader
{
	static Dictionary<string, AssetBundle> ms_bundles = new Dictionary<string, AssetBundle>();

	public static Object Load(string path)
	{
		Object asset = null;
		int slash = path.LastIndexOf('/');
		if (slash > 0)
		{
			AssetBundle bundle = GetBundle(path.Substring(0, slash).ToLower());
			if (bundle != null)
			{
				asset = bundle.LoadAsset(path.Substring(slash + 1));
			}
		}

		return (asset != null) ? asset : Resources.Load(path);
	}

	static AssetBundle GetBundle(string bundleName)
	{
		AssetBundle bundle;
		if (!ms_bundles.TryGetValue(bundleName, out bundle))
		{
			string file = Util.CombineString(Util.persistentDataPath, "/Packages/", bundleName);
			bundle = File.Exists(file) ? AssetBundle.LoadFromFile(file) : null;
			ms_bundles.Add(bundleName, bundle);
		}

		return bundle;
	}

	/// <summary>
	/// Null when the path holds no GameObject.
	/// </summary>
	public static GameObject InstantiateAndReAssignShader(string path)
	{
		GameObject prefab = Load(path) as GameObject;
		if (prefab == null)
		{
			return null;
		}

		GameObject go = Object.Instantiate(prefab) as GameObject;
		go.ReAssignShader();
		return go;
	}

	/// <summary>
	/// Closes the opened bundles; with unloadAllLoadedObjects the assets loaded from them are
	/// destroyed too (AssetBundle.Unload).
	/// </summary>
	public static void ReleaseBundleMemory(bool unloadAllLoadedObjects = false)
	{
		foreach (AssetBundle bundle in ms_bundles.Values)
		{
			if (bundle != null)
			{
				bundle.Unload(unloadAllLoadedObjects);
			}
		}

		ms_bundles.Clear();
	}

	/// <summary>
	/// With isReleaseBundle the opened bundles are closed first (their loaded assets stay).
	/// </summary>
	public static IEnumerator LoadScene(string sceneName, bool isReleaseBundle)
	{
		if (isReleaseBundle)
		{
			ReleaseBundleMemory(false);
		}

		SceneManager.LoadScene(sceneName);
		yield break;
	}
}
