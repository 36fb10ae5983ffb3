using UnityEngine;

/// <summary>
/// One row of the hall of fame list: rank, level, name and score of an entry, with the leader's
/// face when the entry has one. The window reads RankInfo back when the row is tapped.
/// </summary>
public class RankSlot : MonoBehaviour
{
	private Transform m_transform;

	private UILabel m_lbRank;

	private UILabel m_lbLevel;

	private UILabel m_lbName;

	private UILabel m_lbScore;

	private UISprite m_spIcon;

	public RankData.RankInfo RankInfo { get; private set; }

	public void Init()
	{
		this.m_transform = base.transform;
		this.m_lbRank = this.m_transform.FindChild("SpriteRank/LabelRank").GetComponent<UILabel>();
		this.m_lbLevel = this.m_transform.FindChild("LabelLevel").GetComponent<UILabel>();
		this.m_lbName = this.m_transform.FindChild("LabelName").GetComponent<UILabel>();
		this.m_lbScore = this.m_transform.FindChild("LabelScore").GetComponent<UILabel>();
		this.m_spIcon = this.m_transform.FindChild("SpriteCharIcon").GetComponent<UISprite>();
	}

	public void SetActive(bool b)
	{
		NGUITools.SetActive(this.m_transform.gameObject, b);
	}

	public void SetData(RankData.RankInfo info)
	{
		this.RankInfo = info;
		this.m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), info.season_rank);
		this.m_lbLevel.text = Util.CombineString(new string[]
		{
			"Lv.",
			info.level.ToString()
		});
		this.m_lbName.text = info.nick_name;
		this.m_lbScore.text = Util.NumToCommaStr(info.season_score);
		// Guild entries carry no leader, so their face stays empty, as does one whose leader has no table entry.
		NobTableData.CharTableData charData = info.leader_info == null ? null : Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.leader_info.item_id);
		this.m_spIcon.spriteName = charData == null ? string.Empty : charData.basePath;
	}
}
