/*
 * Sets up one area button from its child objects, then locks it when its index is above the Room
 * mode progress index.
 */
using UnityEngine;

public class AreaButton : MonoBehaviour
{
	Transform m_transform;
	UILabel m_lbAreaName;
	GameObject m_objLock;
	UISprite m_spOpen;
	int m_index;

	public int Index
	{
		get
		{
			return m_index;
		}
	}

	public void Init (int idx)
	{
		m_transform = transform;
		m_lbAreaName = m_transform.FindChild("Label").GetComponent<UILabel>();
		m_objLock = m_transform.FindChild("Lock").gameObject;
		m_spOpen = m_transform.FindChild("Sp_Open").GetComponent<UISprite>();

		m_index = idx;
		SetLockIcon();
		m_lbAreaName.text = Util.CombineString("tableN", Index.ToString());
	}

	void SetLockIcon()
	{
		// Progress is 4001 when LastIdx is 0, else LastIdx + 1, capped at 4100; e.g. LastIdx 4005
		// gives 4006, which unlocks buttons 4006 and below.
		int idx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.Room).LastIdx == 0 ? 4001 : Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.Room).LastIdx + 1;
		if(idx > 4100)
			idx = 4100;

		NGUITools.SetActive(m_objLock, idx < Index ? true : false);
		m_transform.GetComponent<BoxCollider>().enabled = idx < Index ? false : true;
		if(idx >= Index)
			m_spOpen.spriteName = "BG_Check";
	}
}
