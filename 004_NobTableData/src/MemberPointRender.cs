/*
 * Fills one row of a guild member contribution list with a leader slot, rank, level, nickname,
 * daily and season points, and a joined marker. Init creates the slot at the sp_icon placeholder,
 * caches the labels and hides the row, and SetData later fills the row and shows it.
 */
using UnityEngine;

public class MemberPointRender : MonoBehaviour {

	private Transform m_transform			= null;

	private SlotData m_slotData				= null;
	private UISprite m_spJoin				= null;
	private UILabel m_lbRank				= null;
	private UILabel m_lbLevel				= null;
	private UILabel m_lbName				= null;
	private UILabel m_lbDailyPoint			= null;
	private UILabel m_lbSeasonPoint			= null;
	private UILabel m_lbJoin				= null;

	public void Init() {

		m_transform		= transform;


		UnityEngine.Object resources = ResourcesLoader.Load("UI/Common/Slot");
		GameObject slot					= Instantiate(resources) as GameObject;
		slot.transform.parent			= m_transform;
		// The slot copies the placeholder's position and scale, so the prefab sets its layout.
		slot.transform.localPosition	= m_transform.FindChild("sp_icon").transform.localPosition;
		slot.transform.localScale		= m_transform.FindChild("sp_icon").transform.localScale;
		m_slotData						= slot.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty");

		m_spJoin				= m_transform.FindChild("sp_join").GetComponent<UISprite>();
		m_lbRank				= m_transform.FindChild("lb_rank").GetComponent<UILabel>();
		m_lbLevel				= m_transform.FindChild("lb_level").GetComponent<UILabel>();
		m_lbName				= m_transform.FindChild("lb_nickname").GetComponent<UILabel>();
		m_lbDailyPoint			= m_transform.FindChild("lb_dailyPoint").GetComponent<UILabel>();
		m_lbSeasonPoint			= m_transform.FindChild("lb_seasonPoint").GetComponent<UILabel>();
		m_lbJoin				= m_transform.FindChild("sp_join/lb_join").GetComponent<UILabel>();

		m_transform.gameObject.SetActive(false);
	}

	
	public void SetData(GarmunBattleMemberContribute info) {

		CharData data	= new CharData(info.m_leaderInfo);
		m_slotData.SetCharData(data, false, false);
		// The slot's own level label is blanked because lb_level shows the level.
		m_slotData.GetCharLevelLabel().text	= string.Empty;

		// A daily point total of 0 counts as not joined and gives the unchecked sprite and
		// GuildTxt.04; any other value gives the checked sprite and GuildTxt.05.
		m_spJoin.spriteName			= info.m_dailyPoint == 0 ? "Special_Not_Check" : "Special_Check";
		m_lbRank.text				= string.Format(LanguageManager.GetText("UiText_159"), info.m_rank);
		m_lbLevel.text				= Util.CombineString("Lv ", info.m_level.ToString());
		m_lbName.text				= info.m_nickName.ToString();
		m_lbDailyPoint.text			= Util.NumToCommaStr(info.m_dailyPoint);
		m_lbSeasonPoint.text		= Util.NumToCommaStr(info.m_seasonPoint);

		m_lbJoin.text				= info.m_dailyPoint == 0 ? LanguageManager.GetText("GuildTxt.04") : LanguageManager.GetText("GuildTxt.05");

		m_transform.gameObject.SetActive(true);
	}

}
