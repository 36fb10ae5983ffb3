// Stands in for NGUI's UIGrid: lays its active children out in cells, in child order, on Start and
// whenever repositionNow is set; GetChild and GetChildList count hidden children too.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	bool mReposition;
	public bool repositionNow { get { return mReposition; } set { mReposition = value; } }

	void Start() { Reposition(); }

	void Update()
	{
		if (mReposition) Reposition();
	}

	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
			list.Add(transform.GetChild(i));
		return list;
	}

	// Null past the last child, hidden ones counted (NGUI's hideInactive is off by default).
	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return index < list.Count ? list[index] : null;
	}

	public void Reposition()
	{
		mReposition = false;
		int x = 0, y = 0;
		foreach (Transform child in GetChildList())
		{
			if (!child.gameObject.activeSelf) continue;
			float depth = child.localPosition.z;
			child.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, depth)
				: new Vector3(cellWidth * y, -cellHeight * x, depth);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}
