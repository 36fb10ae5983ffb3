using UnityEngine;

/// <summary>
/// One research row of WindowImprove: a group the hero has learned, at the hero's level, or the
/// level-1 row of a group still open. Tapping it selects it in the window, or picks it as the swap
/// target while the window is in swap mode.
/// </summary>
public class ImproveDataSlot : MonoBehaviour
{
	NobTableData.CharacterImproveTableData m_curData;
	bool m_isLearn;

	UISprite m_spIcon;
	UILabel m_lbName;
	UILabel m_lbLevel;
	UILabel m_lbIngImproveChange;
	GameObject m_objLock;

	public NobTableData.CharacterImproveTableData CurTableData { get { return m_curData; } }

	public void Init()
	{
		m_spIcon = transform.FindChild("Icon").GetComponent<UISprite>();
		m_lbName = transform.FindChild("Name").GetComponent<UILabel>();
		m_lbLevel = transform.FindChild("Level").GetComponent<UILabel>();
		m_lbIngImproveChange = transform.FindChild("IngImproveChange").GetComponent<UILabel>();
		m_objLock = transform.FindChild("Lock").gameObject;

		GetComponent<NoblessButton>().setMethod(gameObject, "OnClickSlot");
	}

	public void SetData(NobTableData.CharacterImproveTableData data, bool isLearn)
	{
		m_curData = data;
		m_isLearn = isLearn;

		m_spIcon.spriteName = data.iconName;
		m_lbName.text = data.improveName;
		m_lbLevel.text = isLearn ? Util.CombineString("Lv.", data.level.ToString()) : string.Empty;
		m_objLock.SetActive(!isLearn);
		m_lbIngImproveChange.gameObject.SetActive(false);

		gameObject.SetActive(true);
	}

	public UILabel GetIngImproveChangeLabel()
	{
		return m_lbIngImproveChange;
	}

	void OnClickSlot()
	{
		WindowImprove window = WindowImprove.instance;

		if (window.isImproveChange)
		{
			// A swap replaces a learned group with one the hero has not learned.
			if (m_isLearn)
				return;

			window.m_ImproveChangeTableData = m_curData;
			window.SetExchangeMaterialData(m_curData);
		}
		else
		{
			window.m_ImproveTableData = m_curData;
			window.isLearnImprove = m_isLearn;
			window.SetChangeImproveButton(m_isLearn);
			// Raising a learned group costs what the next level's row asks; none at the top level.
			window.SetMaterialData(m_isLearn ? WorldData.Instance.m_tableLoader.GetCharImproveTableData(m_curData.tableIndex + 1) : m_curData);
		}

		window.m_improveCheck.transform.parent = transform;
		window.m_improveCheck.transform.localPosition = Vector3.zero;
		window.m_improveCheck.transform.localScale = Vector3.one;
		window.m_improveCheck.SetActive(true);
	}
}
