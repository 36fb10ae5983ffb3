/*
 * Renders one reward row in two forms. One is a ranking reward, with rank-range text built from
 * type, minRank and maxRank and a ruby amount. The other is a raid reward taken from its table
 * entry, with guild points. Init must run first to find the labels.
 */
using UnityEngine;

public class RaidRewardRender : MonoBehaviour {
	private Transform m_transform;

	private UILabel m_lbRate;						// 등급
	private UILabel m_lbRewardAmount;				// 보상량
	private UISprite m_spRewardIcon;				// 보상 아이콘


	public void Init(){
		this.m_transform = this.transform;

		this.m_lbRate 				= this.m_transform.FindChild("LabelRank").GetComponent< UILabel >();
		this.m_lbRewardAmount 		= this.m_transform.FindChild("LabelReward").GetComponent< UILabel >();
		this.m_spRewardIcon 		= this.m_transform.FindChild("SpriteRewardIcon").GetComponent< UISprite >();
	}

	// 보상 데이터 세팅
	public void SetData( NobTableData.RewardRankingData data , NobDefine.RankRewardType type = NobDefine.RankRewardType.None )
	{
		// Types 1 and 2 pick a suffix string that follows each rank number, type 3 looks up a
		// league name keyed by minRank, and any other type gets a fixed fallback text.
		string strRank = string.Empty;
		if( data.type == 1 )
			strRank = "위 ";
		else if( data.type == 2 )
			strRank = "% ";
		else if (data.type == 3)
			strRank = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[(ushort)data.minRank].leagueName;
		else
			strRank = "미정의";

		string str = string.Empty;
		// Equal bounds give one value: 3 to 3 with type 1 gives "3" plus the suffix, while type 3
		// shows the league name alone. Unequal bounds give "min suffix ~ max suffix".
		if (data.minRank.Equals(data.maxRank))
			if (data.type.Equals(3))
				str = Util.CombineString(strRank);
			else
				str = Util.CombineString(data.minRank.ToString() ,strRank.ToString() );
		else
			str = Util.CombineString(data.minRank.ToString() ,strRank.ToString() , " ~ " , data.maxRank.ToString() , strRank.ToString() );

		m_lbRate.text 				= str;
		m_lbRewardAmount.text 		= string.Format( LanguageManager.GetText("UiText_572") , data.RubyAmount.ToString());
	}

	// 보상 데이터 세팅
	public void SetData( NobTableData.GuildRaidRewardTableData data)
	{
		// Entry 1 shows the needDamage of table entry 2 as its threshold, not its own; every other
		// entry shows its own needDamage.
		if( data.tableIndex == 1 )					// 참여보상
		{
			m_lbRate.text 		= string.Format( LanguageManager.GetText("UiText_573") , Util.NumToCommaStr( Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidRewardTableData( 2 ).needDamage ));
		}else{																				// MVP 보상
			m_lbRate.text 		= string.Format( LanguageManager.GetText("UiText_574") , Util.NumToCommaStr( data.needDamage ));
		}

		m_lbRewardAmount.text 		= string.Format( LanguageManager.GetText("UiText_572") , data.rewardGuildPoint.ToString());

		// Only this overload activates the row.
		this.m_transform.gameObject.SetActive( true );
	}
}
