// Stands in for NGUI's UIPanel: keeps its alpha, depth and clipping settings.
using UnityEngine;

public class UIPanel : UIRect
{
	public int depth;
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;
	public Vector2 clipSoftness = new Vector2(4f, 4f);
	public Texture2D clipTexture;

	float mAlpha = 1f;
	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}
