/*
 * Fills one row of a wave dungeon's past results: Init caches the five labels, and SetData writes
 * the round, score, stage and ranking into them from one server entry.
 */
using UnityEngine;
using noblesse;

public class WaveBeforeInfoItem : MonoBehaviour 
{

	UILabel lbTime = null;
	UILabel lbScore = null;
	UILabel lbRank = null;
	UILabel lbStage = null;
	UILabel lbRankTitle = null;
	
	public void Init()
	{
		lbTime = transform.FindChild("LabelTitle").GetComponent<UILabel>();
		lbScore = transform.FindChild("LabelScore").GetComponent<UILabel>();
		lbRank = transform.FindChild("LabelRank").GetComponent<UILabel>();
		lbStage = transform.FindChild("LabelStage").GetComponent<UILabel>();
		lbRankTitle = transform.FindChild("LabelRankTitle").GetComponent<UILabel>();
	}

	public void SetData(Response.WaveDungeonInfo.WaveList data)
	{

		lbTime.text = data.wave_inning.ToString();
		lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), data.wave_info.wave_score);
		// The ranking is comma-grouped and written to both the rank label and the rank title
		// label.
		lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), Util.NumToCommaStr(data.ranking));
		lbStage.text = string.Format(LanguageManager.GetText("UiText_358"), data.wave_info.wave_stage);
		lbRankTitle.text = string.Format(LanguageManager.GetText("UiText_159"), Util.NumToCommaStr(data.ranking));
	}
}
