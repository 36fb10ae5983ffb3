using UnityEngine;

/// <summary>
/// Moves an object and all of its children, inactive ones included, to one layer.
/// </summary>
public class LayerManager
{
	public static void ChangeLayers(GameObject go, string layerName)
	{
		ChangeLayers(go, LayerMask.NameToLayer(layerName));
	}

	public static void ChangeLayers(GameObject go, int layer)
	{
		Transform[] children = go.GetComponentsInChildren<Transform>(true);
		for (int i = 0; i < children.Length; ++i)
		{
			children[i].gameObject.layer = layer;
		}
	}
}
