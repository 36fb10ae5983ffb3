// Stands in for NGUI's UIWidget: a rectangle of the UI that keeps its colour, depth, size and pivot.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public delegate void OnRenderCallback(Material mat);

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;

	// Called by a draw call as the widget renders; nothing renders here.
	public OnRenderCallback onRender;

	Material mMaterial;
	public virtual Material material { get { return mMaterial; } set { mMaterial = value; } }

	public UIDrawCall drawCall { get { return null; } }

	public override float alpha { get { return color.a; } set { color.a = value; } }

	public Vector2 localSize { get { return new Vector2(width, height); } }

	public virtual void MakePixelPerfect() { }
}
