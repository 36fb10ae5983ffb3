using UnityEngine;

/// <summary>
/// gameObject.ReAssignShader(): the same as AssetBundles.UtilityExt.ReAssignShader(gameObject).
/// </summary>
public static class GameObjectExtension
{
	public static void ReAssignShader(this GameObject obj)
	{
		AssetBundles.UtilityExt.ReAssignShader(obj);
	}
}
