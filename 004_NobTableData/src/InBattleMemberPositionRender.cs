/*
 * Shows one guild member as a candidate for a battle map area, and on click assigns that member to
 * the area open on the battle map. Init hides the row until SetData supplies a member. The click
 * then edits the shared position list in guild data and marks the map as unsaved.
 */
using UnityEngine;

public class InBattleMemberPositionRender : MonoBehaviour {
	private Transform m_transform = null;
	private UISprite m_spLeaderIcon = null;
	private UILabel m_lbName = null;
	private UILabel m_lbLevel = null;
	private UILabel m_lbTotalPower = null;
	private NoblessButton m_btnRegister = null;

	private GarmunBattlePositionData curData = null;

	public void Init()
	{
		m_transform = transform;
		m_spLeaderIcon = m_transform.FindChild("sp_icon").GetComponent<UISprite>();
		m_lbName = m_transform.FindChild("lb_name").GetComponent<UILabel>();
		m_lbLevel = m_transform.FindChild("lb_level").GetComponent<UILabel>();
		m_lbTotalPower = m_transform.FindChild("lb_totalPower").GetComponent<UILabel>();

		m_btnRegister = m_transform.FindChild("btn_positionRegister").GetComponent<NoblessButton>();
		m_btnRegister.setMethod(this.gameObject, "RegisterBattlePosition", string.Empty, string.Empty);

		m_transform.gameObject.SetActive(false);
	}

	public void SetData(GarmunBattlePositionData data)
	{
		curData = data;
		NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(curData.member_leaderInfo.item_id);
		// A character with no table row falls back to Default_Image.
		m_spLeaderIcon.spriteName = charData == null ? "Default_Image" : charData.basePath;
		m_lbName.text = curData.member_name;
		m_lbLevel.text = Util.CombineString("Lv.", curData.account_level.ToString());
		// A team power of 0 leaves the label blank instead of showing 0.
		m_lbTotalPower.text = curData.battleTeamPower == 0 ? string.Empty : Util.NumToCommaStr(curData.battleTeamPower);
		m_transform.gameObject.SetActive(true);
	}

	/// <summary>
	/// Area numbers are 1-based, and GarmunBattlePositionList is indexed by area minus 1, so area 3
	/// writes index 2. The area's current occupant is unassigned first. Then this member's earlier
	/// slot, found by user_id through IndexOf (first match only), is zeroed before the new slot is
	/// written.
	/// </summary>
	private void RegisterBattlePosition()
	{
		GarmunBattlePositionData data = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattlePosition(windowGarmunBattleMap.instance.m_garmunBattlePosition.AreaPositionNumber);
		if(data != null)
		{
			data.member_position = 0;
		}

		// Flags the map as holding unsaved placement changes.
		windowGarmunBattleMap.instance.isGarmunBattlePositionSave = false;

		// 구역 설정
		// A member already placed elsewhere leaves that area empty.
		int oldIndex = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList.IndexOf(curData.user_id);
		if(oldIndex >= 0)
		{
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList[oldIndex] = 0;
		}
		this.curData.member_position = windowGarmunBattleMap.instance.m_garmunBattlePosition.AreaPositionNumber;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList[windowGarmunBattleMap.instance.m_garmunBattlePosition.AreaPositionNumber - 1] = curData.user_id;
		windowGarmunBattleMap.instance.m_garmunBattlePosition.SetData(curData, curData.member_position);
	}
}
