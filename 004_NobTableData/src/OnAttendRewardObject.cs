/*
 * Shows one guild attendance reward tier from its table row and marks whether the guild reached
 * it. Init stores the row and fills in the energy, gold and required member count once. Set needs
 * Init to have run first and only toggles the check mark.
 */
using UnityEngine;


public class OnAttendRewardObject : MonoBehaviour {
	private Transform m_transform			= null;

	private UISprite m_spEnergy				= null;
	private UILabel m_lbEnergy				= null;
	private UISprite m_spGold				= null;
	private UILabel m_lbGold				= null;
	private UILabel m_lbPepoleCount			= null;

	private Transform m_attendCheck			= null;

	NobTableData.GuildAttendData tableData		= null;

	public void Init(NobTableData.GuildAttendData data) {

		tableData		= data;
		m_transform		= transform;

		m_attendCheck	= m_transform.FindChild("AttendCheck").transform;

		m_spEnergy			= m_transform.FindChild("sp_energy").GetComponent<UISprite>();
		m_lbEnergy			= m_transform.FindChild("lb_energy").GetComponent<UILabel>();
		m_spGold			= m_transform.FindChild("sp_gold").GetComponent<UISprite>();
		m_lbGold			= m_transform.FindChild("lb_gold").GetComponent<UILabel>();
		m_lbPepoleCount		= m_transform.FindChild("lb_memberCnt").GetComponent<UILabel>();

		// Both icon sprite names come from fixed numbers rather than from the table row.
		int useEnergy		= 11;
		m_spEnergy.spriteName		= useEnergy.ToString();
		m_lbEnergy.text				= Util.CombineString("x", data.rewardEnergy.ToString());
		int useGold					= 2;
		m_spGold.spriteName			= useGold.ToString();
		m_lbGold.text				= Util.NumToCommaStr(data.rewardGold);
		m_lbPepoleCount.text		= string.Format(LanguageManager.GetText("UiText_523"), data.attendCount);
		
	}

	public void Set() {
		// The check shows only when the guild attendance flag is set and yesterday's count is at
		// least this tier's count; against a count of 10, 12 shows it and 9 hides it.
		if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend) {
			if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().yesterdayCount >= tableData.attendCount) {
				m_attendCheck.gameObject.SetActive(true);
			}
			else {
				m_attendCheck.gameObject.SetActive(false);
			}
		}
		else {
			m_attendCheck.gameObject.SetActive(false);
		}
	}

}
