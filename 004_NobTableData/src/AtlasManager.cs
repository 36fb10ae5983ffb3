using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI atlases by name, loaded from "Atlas/" once and kept.
/// </summary>
public class AtlasManager
{
	public enum AtlasType
	{
		BloodStone,
		NoblessShop,
	}

	Dictionary<string, UIAtlas> m_atlasDic = new Dictionary<string, UIAtlas>();

	public UIAtlas GetAtlas(AtlasType type)
	{
		return GetAtlas(type.ToString());
	}

	/// <summary>
	/// Null when no atlas has this name.
	/// </summary>
	public UIAtlas GetAtlas(string atlasName)
	{
		UIAtlas atlas;
		if (!m_atlasDic.TryGetValue(atlasName, out atlas) || atlas == null)
		{
			GameObject go = ResourcesLoader.Load(Util.CombineString("Atlas/", atlasName)) as GameObject;
			atlas = (go == null) ? null : go.GetComponent<UIAtlas>();
			m_atlasDic[atlasName] = atlas;
		}

		return atlas;
	}
}
