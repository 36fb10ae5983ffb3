using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Character models shown over the lobby windows (profile, codex, shop, gacha...), under the hero
/// camera. Slot 0 is the one model most windows use; SetActive(bool) shows or hides them all.
/// </summary>
public class CharacterObjectManager : MonoBehaviour
{
	List<Transform> m_models = new List<Transform>();

	public void Init()
	{
		ClearCharacter();
		SetActive(false);
	}

	public void SetActive(bool b)
	{
		gameObject.SetActive(b);
	}

	public void SetActive(int idx, bool b)
	{
		m_models[idx].gameObject.SetActive(b);
	}

	public void LoadCharacter(NobTableData.CharTableData charTableData, Vector3 pos, Vector3 scale, int costumeIndex)
	{
		LoadCharacter(0, charTableData, pos, scale, costumeIndex);
	}

	/// <summary>
	/// Replaces the model in slot idx. A costume index that is not a multiple of 10 loads the
	/// costume model "<model>_<costumeIndex>", as the lobby characters do.
	/// </summary>
	public void LoadCharacter(int idx, NobTableData.CharTableData charTableData, Vector3 pos, Vector3 scale, int costumeIndex)
	{
		while (m_models.Count <= idx)
			m_models.Add(null);
		if (null != m_models[idx])
			Destroy(m_models[idx].gameObject);

		string path = Util.CombineString("Character/", charTableData.modelPath, "/", charTableData.modelPath);
		if (!(costumeIndex % 10).Equals(0))
			path = Util.CombineString(path, "_", costumeIndex.ToString());

		Transform model = ResourcesLoader.InstantiateAndReAssignShader(path).transform;
		LayerManager.ChangeLayers(model.gameObject, gameObject.layer);
		model.parent = transform;
		model.localPosition = pos;
		model.localRotation = Quaternion.identity;
		model.localScale = scale;
		m_models[idx] = model;
	}

	public void SetWorldPosition(int idx, Vector3 pos)
	{
		m_models[idx].position = pos;
	}

	public void ClearCharacter()
	{
		for (int i = 0; i < m_models.Count; i++)
		{
			if (null != m_models[i])
				Destroy(m_models[i].gameObject);
		}
		m_models.Clear();
	}
}
