// Stands in for NGUI's UIRect, the base of widgets and panels. Nothing is drawn, so anchors need no update.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	// The nearest rect above this one; a parent object holding none gets a widget, as its prefab would have.
	public UIRect parent
	{
		get
		{
			Transform p = transform.parent;
			if (p == null) return null;
			return p.GetComponentInParent<UIRect>() ?? p.GetComponent<UIWidget>();
		}
	}

	public void UpdateAnchors() { }
}
