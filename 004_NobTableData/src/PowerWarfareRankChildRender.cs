/*
 * Fills one row of the power-warfare ranking list. Init caches the row's background, icon and
 * labels, then hides the row. SetData shows another player's entry on a grey background, and
 * SetMyData builds the local player's entry from player data on a yellow background. Both end by
 * activating the row, and a rank of 0 prints a dash instead of a number.
 */
using static noblesse.Response;

public class PowerWarfareRankChildRender : UnityEngine.MonoBehaviour
{
	private UISprite m_spBack;

	private UISprite m_spIcon;

	private UILabel m_lbLevel;

	private UILabel m_lbName;

	private UILabel m_lbScore;

	private UILabel m_lbRank;

	public void Init()
	{
		this.m_spBack = base.transform.FindChild("sp_Back").GetComponent<UISprite>();
		this.m_spIcon = base.transform.FindChild("sp_Icon").GetComponent<UISprite>();
		this.m_lbLevel = base.transform.FindChild("lb_Level").GetComponent<UILabel>();
		this.m_lbName = base.transform.FindChild("lb_Name").GetComponent<UILabel>();
		this.m_lbScore = base.transform.FindChild("lb_Score").GetComponent<UILabel>();
		this.m_lbRank = base.transform.FindChild("lb_Rank").GetComponent<UILabel>();
		base.transform.gameObject.SetActive(false);
	}

	public void SetData(PowerWarfareRank.PowerWarfareZoneRank rankData)
	{
		// A null entry hides the row, so unused rows in a list stay invisible.
		if (rankData == null)
		{
			base.transform.gameObject.SetActive(false);
			return;
		}
		NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(rankData.leader_info.item_id);
		// With no character table entry the method returns early, leaving the row's earlier
		// content and visibility as they were.
		if (charData == null)
		{
			return;
		}
		this.m_spBack.color = UnityEngine.Color.gray;
		this.m_spIcon.spriteName = charData.basePath;
		this.m_lbLevel.text = Util.CombineString(new string[]
		{
			"Lv.",
			rankData.user_level.ToString()
		});
		this.m_lbName.text = rankData.nick_name;
		this.m_lbScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_62"), rankData.power_warfare_score);
		this.m_lbRank.text = ((rankData.user_rank != 0) ? string.Format(LanguageManager.GetText("UiText_159"), rankData.user_rank) : "-");
		base.transform.gameObject.SetActive(true);
	}

	public void SetMyData(int rank, int power_warfare_score, int powerwarfare)
	{
		// The icon comes from the player's main leader character; if there is none, nothing is
		// drawn.
		CharData charByDataIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader());
		if (charByDataIndex == null)
		{
			return;
		}
		this.m_spBack.color = UnityEngine.Color.yellow;
		this.m_spIcon.spriteName = charByDataIndex.tableData.basePath;
		this.m_lbLevel.text = Util.CombineString(new string[]
		{
			"Lv.",
			Singleton<WorldData>.Instance.m_playerData.Level.ToString()
		});
		this.m_lbName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
		// The score appears only when the requested power is 0 or equals the player's own power
		// type. For example, powerwarfare 2 while the player's type is 1 shows the AreaWarTxt_63
		// text instead of a number.
		if (powerwarfare == (int)Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType || powerwarfare == 0)
		{
			this.m_lbScore.text = string.Format(LanguageManager.GetText("AreaWarTxt_62"), power_warfare_score);
		}
		else
		{
			this.m_lbScore.text = LanguageManager.GetText("AreaWarTxt_63");
		}
		this.m_lbRank.text = ((rank != 0) ? string.Format(LanguageManager.GetText("UiText_159"), rank) : "-");
		base.transform.gameObject.SetActive(true);
	}
}
