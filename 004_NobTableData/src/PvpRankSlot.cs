/// <summary>
/// Displays one row of a PvP list and lets the user visit that player. Init caches the row's
/// sprite, labels and visit button, then hides the row. SetSlot stores the entry and list type,
/// fills the icon, league, name, level and score, and then calls SetRankLabel and SetVisitBtn. The
/// visit button sends clicks to OnClickVisit on this object, which blocks visiting yourself and
/// otherwise passes the name, level and user id to the friend-visit flow.
/// </summary>
public class PvpRankSlot : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Minimum score shown on a row; SetSlot and SetRankLabel use the same 1000 as a literal.
	/// </summary>
	private const int BASE_PVP_SCORE = 1000;

	private UnityEngine.Transform m_transform;
	private noblesse.Common.PVPListInfo m_info;
	private noblesse.Define.PvpListType m_type;

	private UISprite m_faceSprite;
	private UILabel m_nameLabel;
	private UILabel m_rankLabel;
	private UILabel m_levelLabel;
	private UILabel m_leagueLabel;
	private UILabel m_scoreLabel;
	private NoblessButton m_visitBtn;
	private UILabel m_visitBtnLabel;

	public PvpRankSlot()
	{
	}

	public void Init()
	{
		this.m_transform = base.transform;
		this.m_faceSprite = this.m_transform.FindChild("SpriteCharIcon").GetComponent<UISprite>();
		this.m_nameLabel = this.m_transform.FindChild("LabelName").GetComponent<UILabel>();
		this.m_rankLabel = this.m_transform.FindChild("SpriteRank/LabelRank").GetComponent<UILabel>();
		this.m_levelLabel = this.m_transform.FindChild("LabelLevel").GetComponent<UILabel>();
		this.m_leagueLabel = this.m_transform.FindChild("LabelLeague").GetComponent<UILabel>();
		this.m_scoreLabel = this.m_transform.FindChild("LabelScore").GetComponent<UILabel>();
		this.m_visitBtn = this.m_transform.FindChild("BtnVisit").GetComponent<NoblessButton>();
		this.m_visitBtnLabel = this.m_visitBtn.transform.FindChild("Label").GetComponent<UILabel>();
		this.SetActive(false);
	}

	public void SetActive(bool b)
	{
		NGUITools.SetActive(this.m_transform.gameObject, b);
	}

	public void SetSlot(noblesse.Common.PVPListInfo info, noblesse.Define.PvpListType type, int index)
	{
		this.m_info = info;
		this.m_type = type;
		NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(this.m_info.leader_info.item_id);
		// A missing character entry keeps the previous face sprite rather than clearing it.
		if (charData != null)
		{
			this.m_faceSprite.spriteName = charData.basePath;
		}
		// The league grade depends on both points and rank. Its integer value is the key into
		// PVPLeagueInfoDic for the league name, and the label colour comes from the same grade.
		NobDefine.PVP_League_Grade pVPLeagueGrade = Util.GetPVPLeagueGrade((uint)this.m_info.pvp_point, this.m_info.rank);
		this.m_leagueLabel.text = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[(int)pVPLeagueGrade].leagueName;
		this.m_leagueLabel.color = Util.GetPVPRankLabelColor(pVPLeagueGrade);
		this.m_nameLabel.text = this.m_info.nick_name;
		this.m_levelLabel.text = Util.CombineString(new string[]
		{
			"Lv.",
			this.m_info.level.ToString()
		});
		// Scores below the base are raised for display: a pvp_point of 850 shows as 1000, and 1200
		// shows as 1200.
		int val = UnityEngine.Mathf.Max(1000, this.m_info.pvp_point);
		this.m_scoreLabel.text = string.Format(LanguageManager.GetText("UiText_426"), Util.IntToStrBySpecificCulture(val));
		this.SetRankLabel(type);
		this.SetVisitBtn();
	}

	private void SetRankLabel(noblesse.Define.PvpListType type)
	{
		// Last-result lists show win or loss text instead of a rank, tinted blue for a win and red
		// for a loss.
		if (this.m_type.Equals(noblesse.Define.PvpListType.PLT_LAST_RESULT))
		{
			if (this.m_info.win_flag)
			{
				this.m_rankLabel.text = LanguageManager.GetText("UiText_749");
				this.m_rankLabel.color = new UnityEngine.Color(0.5f, 0.5f, 1f);
			}
			else
			{
				this.m_rankLabel.text = LanguageManager.GetText("UiText_750");
				this.m_rankLabel.color = new UnityEngine.Color(1f, 0.5f, 0.5f);
			}
		}
		else
		{
			if (type == noblesse.Define.PvpListType.PLT_MYRANK)
			{
				// On the player's own row, points at or below the 1000 base print a dash. An entry
				// with 1000 points shows "-", and one with 1001 shows its rank.
				this.m_rankLabel.text = ((this.m_info.pvp_point <= 1000) ? "-" : string.Format(LanguageManager.GetText("UiText_159"), this.m_info.rank));
			}
			else
			{
				this.m_rankLabel.text = string.Format(LanguageManager.GetText("UiText_159"), this.m_info.rank);
			}
			this.m_rankLabel.color = UnityEngine.Color.white;
		}
	}

	private void SetVisitBtn()
	{
		UISprite component = this.m_visitBtn.GetComponent<UISprite>();
		if (this.m_type.Equals(noblesse.Define.PvpListType.PLT_LAST_RESULT))
		{
			if (this.m_info.win_flag)
			{
				this.m_visitBtnLabel.text = LanguageManager.GetText("UiText_751");
				component.spriteName = "IC_DetailView";
				// setMethod wires the button to call OnClickVisit by name on this row's object, so
				// renaming that method breaks the click.
				this.m_visitBtn.setMethod(this.m_transform.gameObject, "OnClickVisit", string.Empty, string.Empty);
			}
			else
			{
				this.m_visitBtnLabel.text = LanguageManager.GetText("UiText_751");
				component.spriteName = "IC_DetailView";
				this.m_visitBtn.setMethod(this.m_transform.gameObject, "OnClickVisit", string.Empty, string.Empty);
			}
		}
		else
		{
			this.m_visitBtnLabel.text = LanguageManager.GetText("UiText_751");
			component.spriteName = "IC_DetailView";
			this.m_visitBtn.setMethod(this.m_transform.gameObject, "OnClickVisit", string.Empty, string.Empty);
		}
	}

	private void OnClickVisit()
	{
		// The player's own row is detected by comparing nicknames; a match shows a toast and no
		// visit happens.
		if (this.m_info.nick_name.Equals(Singleton<WorldData>.Instance.m_playerData.NickName))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_752"));
			return;
		}
		this.VisitUser();
	}

	private void VisitUser()
	{
		FriendVisit.Instance.OnVisit(this.m_info.nick_name, this.m_info.level, this.m_info.user_id);
	}
}
