/*
 * Shows one guild member's raid character in a slot, with a level and name label and a detail
 * button. Init builds the slot at the "pos" marker and hides the row. SetData fills the row, shows
 * it and sends row clicks to the raid team setting. The detail button opens a character info popup
 * for the data last passed to SetData.
 */
using UnityEngine;

public class RaidMecrenaryChildRender : MonoBehaviour 
{
	Transform m_transform;

	Transform m_slotPos;
	public SlotData m_slotData;
	UILabel m_lbInfo;
	UILabel m_lbCharName;
	NoblessButton m_btnDetail;

	/// <summary>
	/// Set by SetData and read by OnDetailMercenary, so the detail button works only after SetData
	/// has run.
	/// </summary>
	GarmunMemberRaidData curGarmunMemberRaidData;
	// Use this for initialization
	public void Init () 
	{
		m_transform = transform;

		m_slotPos = m_transform.FindChild("pos").transform;

		UnityEngine.Object obj = ResourcesLoader.Load("UI/Common/Slot");
		GameObject slot = GameObject.Instantiate(obj) as GameObject;
		slot.transform.parent = m_transform;
		slot.transform.localPosition = m_slotPos.localPosition;
		slot.transform.localScale = m_slotPos.localScale;

		m_slotData = slot.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);

		m_lbInfo = m_transform.FindChild("lb_info").GetComponent<UILabel>();
		m_lbCharName = m_transform.FindChild("lb_charName").GetComponent<UILabel>();
		m_btnDetail = m_transform.FindChild("btn_detail").GetComponent<NoblessButton>();

		m_btnDetail.setMethod(gameObject, "OnDetailMercenary", string.Empty, string.Empty);

		m_transform.gameObject.SetActive(false);
	}

	public void SetData(GarmunMemberRaidData data, bool isBenCharCheck)
	{
		curGarmunMemberRaidData = data;
		m_slotData.SetCharData(data.raidFriendData, false, false, false, isBenCharCheck);
		// The level part is wrapped in NGUI color tags, opened by [FFFF00] and closed by [-].
		m_lbInfo.text = Util.CombineString(new string[]{"[FFFF00]Lv.", data.level.ToString(), "[-] ", data.nickName});
		m_lbCharName.text = data.raidFriendData.tableData.name;

		NoblessButton button = m_transform.GetComponent<NoblessButton>();

		button.IsScaleChange = false;

		// The row click is wired only when the raid team setting exists; otherwise no click target
		// is set here.
		if(null != GarmunRaidReady.instance.m_raidTeamSetting)
			button.setMethod(GarmunRaidReady.instance.m_raidTeamSetting.gameObject, "OnClickGarmunMemberRiadSlot", string.Empty, string.Empty);

		m_transform.gameObject.SetActive(true);
	}

	void OnDetailMercenary()
	{
		CommonMsgBox.instance.HideToast();
		CharData rivalData = curGarmunMemberRaidData.raidFriendData;
		CommonMsgBox.instance.ShowCharInfoPopup(rivalData, null, false);
	}
}
