using UnityEngine;

/// <summary>
/// One adventure bonus condition: the face of a character group or the icon of a type, and a check
/// while a party member fulfils it. ConditionIdx is the group index for Char conditions and
/// mainType * 100 + subType for SubType ones; DbIdx is the party member that fulfils it, 0 if none.
/// </summary>
public class AdventureConditionTypeItem : MonoBehaviour
{
	UISprite m_icon;
	GameObject m_check;
	int m_dbIdx;

	public int ConditionIdx { get; set; }

	public int DbIdx
	{
		get { return m_dbIdx; }
		set
		{
			m_dbIdx = value;
			m_check.SetActive(value != 0);
		}
	}

	public void Init()
	{
		m_icon = transform.FindChild("Icon").GetComponent<UISprite>();
		m_check = transform.FindChild("Check").gameObject;
		DbIdx = 0;
	}

	public void SetData(NobTableData.AdventureConditionTableData.CONDITION_TYPE type, int conditionIdx)
	{
		ConditionIdx = conditionIdx;
		if (type == NobTableData.AdventureConditionTableData.CONDITION_TYPE.Char)
			m_icon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(conditionIdx).basePath;
		else
			m_icon.spriteName = Util.CombineString("Condition_", conditionIdx.ToString());
	}

	/// <summary>
	/// Shows a character sent on the adventure instead of a condition.
	/// </summary>
	public void SetCharData(NobTableData.CharTableData charTableData)
	{
		m_icon.spriteName = charTableData.basePath;
		DbIdx = 0;
	}
}
