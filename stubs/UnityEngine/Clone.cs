// Stand-in for Unity's Object.Instantiate: a deep copy of the object tree, its components and their
// serialized fields (references inside the tree point at the copies); Awake/OnEnable run once all is copied.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// CopyTree pairs each original object and component with a blank copy in one map, then
	/// CopyFields fills the copies' fields through it; the root stays inactive while it is
	/// parented, and RefreshTree then sends the awake and enable messages.
	/// </summary>
	static class Clone
	{
		internal static Object Instantiate(Object original, Transform parent)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			if (src == null)
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				map[original] = copy;
				CopyFields(original, copy, map);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject root = CopyTree(src, null, map);
			root.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component && !(p.Key is Transform)) CopyFields(p.Key, p.Value, map);
			root.activeSelfFlag = false;
			if (parent != null) root.transform.SetParent(parent, false);
			root.activeSelfFlag = src.activeSelfFlag;
			EngineHost.RefreshTree(root);
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, false, src.madeUp) { layer = src.layer, tag = src.tag };
			go.activeSelfFlag = parent == null ? false : src.activeSelfFlag;
			map[src] = go;
			map[src.transform] = go.transform;
			Transform t = go.transform;
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			if (parent != null) { t.SetParentRaw(parent); }
			foreach (Component c in src.components)
				if (!(c is Transform) && !c.destroyed)
				{
					Component n = (Component)Activator.CreateInstance(c.GetType(), true);
					n.m_go = go;
					go.components.Add(n);
					map[c] = n;
				}
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, t, map);
			foreach (Component c in go.components) if (!(c is Transform)) EngineHost.Added(c);
			return go;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).EnabledRaw = b.enabled;
			Serializer.CopyFields(from, to, map, 0);
		}
	}
}
