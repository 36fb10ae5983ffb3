using UnityEngine;

/// <summary>
/// One hero of the team on the result window: its slot, the experience gained, its level and the
/// progress to the next level. A slot without a hero stays hidden.
/// </summary>
public class DungeonResultCharSlot : MonoBehaviour
{
	CharData m_charData;
	UILabel m_expLabel;
	UILabel m_levelLabel;
	UISprite m_expGauge;

	public void Init(CharacterBase cb, Object slotPrefab)
	{
		Transform tr = transform;
		m_charData = (null == cb) ? null : cb.CharData;
		m_expLabel = tr.FindChild("Exp").GetComponent<UILabel>();
		m_levelLabel = tr.FindChild("Level").GetComponent<UILabel>();
		m_expGauge = tr.FindChild("ExpGauge/Gauge").GetComponent<UISprite>();

		NGUITools.SetActive(tr.gameObject, null != m_charData);
		if (null == m_charData)
		{
			return;
		}

		GameObject slotObj = Instantiate(slotPrefab) as GameObject;
		slotObj.transform.parent = tr.FindChild("Slot");
		slotObj.transform.localPosition = Vector3.zero;
		slotObj.transform.localScale = Vector3.one;

		SlotData slot = slotObj.GetComponent<SlotData>();
		slot.Init(true, null, "empty", false);
		slot.SetCharData(m_charData, false, false, false, false);

		m_expLabel.text = string.Empty;
		UpdateLevel();
	}

	/// <summary>
	/// The hero's data already holds the level and experience the server returned.
	/// </summary>
	public void UpdateSlot(int exp)
	{
		if (null == m_charData)
		{
			return;
		}

		m_expLabel.text = Util.CombineString("+", exp.ToString());
		UpdateLevel();
	}

	void UpdateLevel()
	{
		m_levelLabel.text = Util.CombineString("Lv.", m_charData.GetCharLevelString());

		NobTableData.CharExpData expData = Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(m_charData.level);
		float range = expData.charMaxExp - expData.charMinExp;
		m_expGauge.fillAmount = (IsMaxLevel() || range <= 0f) ? 1f : Mathf.Clamp01((m_charData.exp - expData.charMinExp) / range);
	}

	public bool IsMaxLevel()
	{
		return null != m_charData && m_charData.level >= m_charData.GetMaxLevel();
	}
}
