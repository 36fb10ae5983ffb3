// Stands in for the Carousel library's AbstractCarousel: its children are the items, laid side by side
// `spacing` apart; moving the carousel (IMoveable) slides them together.
using System.Collections.Generic;
using UnityEngine;

namespace Carousel
{
	public class AbstractCarousel : MonoBehaviour, IMoveable
	{
		public float spacing = 1f;

		readonly List<GameObject> m_items = new List<GameObject>();

		public Transform ContainerTransform { get { return transform; } }

		public virtual void Init()
		{
			m_items.Clear();
			for (int i = 0; i < transform.childCount; ++i) m_items.Add(transform.GetChild(i).gameObject);
			MoveAbsolute(Vector3.zero);
		}

		public int GetIndexByObject(GameObject item) { return m_items.IndexOf(item); }

		public GameObject GetObjectByIndex(int index) { return index >= 0 && index < m_items.Count ? m_items[index] : null; }

		public void MoveAbsolute(Vector3 absolute)
		{
			for (int i = 0; i < m_items.Count; ++i) m_items[i].transform.localPosition = absolute + new Vector3(i * spacing, 0f, 0f);
		}
	}
}
