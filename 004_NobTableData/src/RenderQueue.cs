using UnityEngine;

/// <summary>
/// Draws the renderers under this object at a fixed render queue, so effects show above the UI.
/// </summary>
public class RenderQueue : MonoBehaviour
{
	public int renderQueue = 3000;

	void Start()
	{
		Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
		for (int i = 0; i < renderers.Length; ++i)
		{
			renderers[i].material.renderQueue = renderQueue;
		}
	}
}
