/*
 * Lobby button for the daily package. Refresh shows remain_day+1 as the remaining count while
 * remain_day is at least SpecialPackageViewDaily.RemainTime (0). Otherwise it shows the
 * "unlimited" text.
 */
using UnityEngine;

public class SpecialPackageLobbyButtonDaily : SpecialPackageLobbyButton {

	UILabel m_lbCount;
	UILabel m_lbName;

	protected override void Init ()
	{
		m_lbCount = transform.FindChild("LabelCount").GetComponent<UILabel>();
		m_lbName = transform.FindChild("Label").GetComponent<UILabel>();
		base.Init();
	}

	public override void Refresh ()
	{
		base.Refresh ();

		var info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(GetPackageInfoKey(m_TableId));
		if(info != null && info.remain_day >= SpecialPackageViewDaily.RemainTime){
			// A remain_day of 0 shows as 1.
			m_lbCount.text = string.Format(LanguageManager.GetText("UiText_778") /*{0}/90 일*/ ,info.remain_day + 1);
		}else{
			m_lbCount.text = LanguageManager.GetText("UiText_777");		//무제한
		}
		m_lbCount.color = new Color(1.0f, 0.8f, 0.0f);
		m_lbName.color = Color.white;

		// The sprite is gray whenever the base has disabled m_btn.
		m_btn.GetComponent<UISprite>().color = m_btn.isEnabled?Color.white:Color.gray;
	}
}
