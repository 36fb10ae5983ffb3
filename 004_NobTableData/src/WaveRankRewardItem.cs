/*
 * Fills one ranking-reward row from a reward ranking entry. The entry's type chooses the rank text
 * and emblem, the min and max ranks choose single or range text, and the reward index chooses ruby
 * or item display. The row is activated at the end.
 */
using UnityEngine;
using noblesse;

public class WaveRankRewardItem : MonoBehaviour
{
	
	UILabel lbRank = null;
	UILabel lbReward = null;
	UISprite spRankIcon = null;
	UISprite spRewardIcon = null;

	public void Init()
	{
		lbRank = transform.FindChild("LabelRank").GetComponent<UILabel>();
		lbReward = transform.FindChild("LabelReward").GetComponent<UILabel>();
		spRankIcon = transform.FindChild("SpriteRankIcon").GetComponent<UISprite>();
		spRewardIcon = transform.FindChild("SpriteRewardIcon").GetComponent<UISprite>();
	}

	public void SetData(NobTableData.RewardRankingData data, NobDefine.RankRewardType type = NobDefine.RankRewardType.None)
	{
		string LabelRankText = string.Empty;
		string RankImageName = string.Empty;
		switch (data.type)
		{
		case 1:
			LabelRankText = LanguageManager.GetText("UiText_159");
			RankImageName = string.Empty;
			break;
		case 2:
			LabelRankText = LanguageManager.GetText("UiText_5544");
			RankImageName = string.Empty;
			break;
		case 3:
			// League rows read the league name keyed by minRank and an emblem numbered down from
			// the league count, e.g. 5 leagues and minRank 2 give the prefix plus 3.
			LabelRankText = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[data.minRank].leagueName;
			RankImageName = NobDefine.CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + (Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic.Count - data.minRank);
			break;
		default:
			LabelRankText = "미정의";
			RankImageName = string.Empty;
			break;
		}
		
		spRankIcon.spriteName = RankImageName;
		string labelRankText = string.Empty;
		
		// Equal min and max ranks give one rank: a league name is used as is, and other texts get
		// minRank filled in. Unequal ranks format the text twice, joined by ~.
		if (data.minRank.Equals(data.maxRank) == true)
		{
			if (data.type.Equals(3) == true)
			{
				labelRankText = LabelRankText;
			}
			else
			{
				labelRankText = string.Format(LabelRankText, data.minRank);
			}
		}
		else
		{
			labelRankText = string.Format(LabelRankText, data.minRank) + " ~ " + string.Format(LabelRankText, data.maxRank);
		}
		
		NobTableData.ItemTableData toolTable = null;
		lbRank.text = labelRankText;
		// The icon is forced to 48 by 48 whatever sprite follows.
		spRewardIcon.width = 48;
		spRewardIcon.height = 48;
		
		// Reward index 0 shows sprite 1 with the ruby amount. Otherwise the first reward row's
		// item supplies the icon and name, and a missing item leaves both unchanged.
		if (data.rewardIndex == 0)
		{
			spRewardIcon.spriteName = "1";
			lbReward.text = string.Format(LanguageManager.GetText("UiText_969"), data.RubyAmount);
		}
		else
		{
			toolTable = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.rewardIndex)[0].itemIndex);

			if (toolTable != null)
			{
				spRewardIcon.spriteName = toolTable.iconName;
				lbReward.text = toolTable.name + " " + data.RubyAmount + "개 지급";	
			}
		}
		
		transform.gameObject.SetActive(true);
	}
}
