/*
 * Renders one wave-ranking row and lets the player visit that user's home. draw keeps the entry
 * for the click, and OnClickVisit refuses the player's own entry. Init must run first to cache the
 * labels and wire the home button.
 */
using UnityEngine;
using noblesse;

public class WaveRankItemRenderer : MonoBehaviour 
{
	UILabel lbRank = null;
	UISprite spCharIcon = null;
	UILabel lbLevel = null;
	UILabel lbName = null;
	UILabel lbTime = null;
	UILabel lbWave = null;
	NoblessButton btnHome = null;
	WaveRankInfo m_info = null;
	
	public void Init()
	{
		lbRank = transform.FindChild("SpriteRank/LabelRank").GetComponent<UILabel>();
		spCharIcon = transform.FindChild("SpriteCharIcon").GetComponent<UISprite>();
		lbLevel = transform.FindChild("LabelLevel").GetComponent<UILabel>();
		lbName = transform.FindChild("LabelName").GetComponent<UILabel>();
		lbTime = transform.FindChild("LabelTime").GetComponent<UILabel>();
		lbWave = transform.FindChild("LabelWave").GetComponent<UILabel>();
		btnHome = transform.FindChild("btnHome").GetComponent<NoblessButton>();
		btnHome.setMethod(gameObject, "OnClickVisit", string.Empty, string.Empty);
	}
	
	public void draw(WaveRankInfo info)
	{
		m_info = info;
		NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_info.leaderInfo.item_id);
		
		// If the leader's character row is missing, the icon keeps its previous sprite.
		if ( tableData != null )
		{
			spCharIcon.spriteName = tableData.basePath;
		}
		
		lbLevel.text = "Lv." + m_info.level;
		lbName.text = m_info.charName;
		lbTime.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(m_info.waveInfo.wave_score) );
		// A score of 0 shows a dash instead of a rank.
		lbRank.text = m_info.waveInfo.wave_score == 0 ? "-" : string.Format(LanguageManager.GetText("UiText_159"), m_info.rank);
		lbWave.text = string.Format(LanguageManager.GetText("UiText_358"), m_info.waveInfo.wave_stage);
	}
	
	void OnClickVisit()
	{
		// The player's own entry is detected by matching the nickname, and a toast shows instead
		// of a visit.
		if ( m_info.charName.Equals(Singleton<WorldData>.Instance.m_playerData.NickName) )
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_359"));
		}
		else
		{
			VisitUser();
		}
	}

	void VisitUser()
	{
        FriendVisit.Instance.OnVisit(m_info.charName, m_info.level, m_info.accountUid);
	}
}
