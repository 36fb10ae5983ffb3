/*
 * Drives the guild battle info panel, which shows both guilds, today's score split, reward lists
 * and result popups, and opens the battle screens. Init finds every child widget once and binds
 * the buttons by method name. Show then either sends a GUILD_BATTLE_INFO request or makes the
 * panel visible at once, depending on the shared IsGarmunInfoRefresh flag. The info response fills
 * labels from the WorldData guild records, stores the enemy guild uid that gates the start button,
 * and may pop yesterday's result. The ready, position and start buttons open other lobby UIs, and
 * the position and start paths first fetch their data from the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using noblesse;
using NetWork;

public class GarmunBattleInfo : MonoBehaviour
{
	Transform m_transform;

	/// <summary>
	/// isInit makes Init run its lookups only once; isRewardSet does the same for the reward popup,
	/// which SetGarmunBattleReward builds on first open.
	/// </summary>
	bool isInit = false;
	bool isRewardSet = false;

	/// <summary>
	/// Set only from a successful info response. A value of 0 means no opponent, and
	/// ShowBattleStart then refuses to send the enter request.
	/// </summary>
	int m_targetGarmun_UID = 0;

	/// <summary>
	/// Set just before each GarmunBattleMap open: true after a successful battle enter, false on
	/// both battle position paths.
	/// </summary>
	public bool isBattleMap = false;

	// Right top buttons
	NoblessButton m_btnReward;
	NoblessButton m_btnBattleReady;
	NoblessButton m_btnBattlePosition;
	NoblessButton m_btnBattleStart;
	NoblessButton m_btnHelp;
	NoblessButton m_btnRewardClose;

	// Garmun Info
	UILabel m_lbMyGarmunName;
	UILabel m_lbMyGarmunMaster;
	UILabel m_lbMyGarmunMemberCount;
	UILabel m_lbMyGarmunWinRate;
	UILabel m_lbMyGarmunRank;
	UILabel m_lbMyGarmunScore;

	UILabel m_lbEnemyGarmunName;
	UILabel m_lbEnemyGarmunMaster;
	UILabel m_lbEnemyGarmunMemberCount;
	UILabel m_lbEnemyGarmunWinRate;
	UILabel m_lbEnemyGarmunRank;
	UILabel m_lbEnemyGarmunScore;

	UILabel m_lbRemainTime;

	UISprite m_spMyMarkBackground;
	UISprite m_spMyMarkSymbol;
	UISprite m_spEnemyMarkBackground;
	UISprite m_spEnemyMarkSymbol;

	UISprite m_spWarringIcon;

	UISlider m_MySlider;
	UISlider m_EnemySlider;

	// Garmun Battle Reward
	public Transform m_trRewardUI;

	/// <summary>
	/// Looked up lazily in SetGarmunBattleReward, so they stay null until the reward button has
	/// been pressed once.
	/// </summary>
	Transform m_trSeasonRewardUI;
	Transform m_trDailyRewardUI;

	UIToggle m_toggle_season;
	UIToggle m_toggle_daily;

	// Garmun Battle Result
	public GameObject m_battleResult;
	UISprite m_spResult;
	UISprite m_spResultLogo;
	UILabel m_lbResult;
	UILabel m_lbResultMsg;
	UILabel m_lbScore;
	UILabel m_lbGarmunName;
	NoblessButton m_btnOk;

	// Garmun Season Result
	public GameObject m_seasonResult;
	UILabel m_lbSeasonRankMsg;
	UILabel m_lbSeasonRank;
	UILabel m_lbSeasonScore;
	UILabel m_lbSeasonReward;
	UISprite m_spSeasonReward;
	NoblessButton m_btnSeasonOk;

	/// <summary>
	/// Child lookups use fixed hierarchy paths, and buttons are bound by method-name strings.
	/// Renaming a handler or moving a child in the prefab breaks the binding without a compile
	/// error.
	/// </summary>
	void Init()
	{
		if (isInit == false)
		{
			m_transform = transform;

			m_btnReward = m_transform.FindChild("Btn_Reward").GetComponent<NoblessButton>();
			m_btnReward.setMethod(this.gameObject, "ShowGarmunBattleReward", string.Empty, string.Empty);

			m_btnBattleReady = m_transform.FindChild("Btn_BattleReady").GetComponent<NoblessButton>();
			m_btnBattleReady.setMethod(this.gameObject, "ShowBattleReady", string.Empty, string.Empty);

			m_btnBattlePosition = m_transform.FindChild("Btn_BattlePosition").GetComponent<NoblessButton>();
			m_btnBattlePosition.setMethod(this.gameObject, "ShowBattlePosition", string.Empty, string.Empty);

			// The position button is shown only to a member whose grade is Garmun_Grade_Master.
			// The grade is read once, because Init runs only once.
			if (WorldData.Instance.m_playerData.m_guildData.GarmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_Master)
			{
				m_btnBattlePosition.gameObject.SetActive(true);
			}
			else
			{
				m_btnBattlePosition.gameObject.SetActive(false);
			}

			m_btnBattleStart = m_transform.FindChild("Btn_BattleStart").GetComponent<NoblessButton>();
			m_btnBattleStart.setMethod(this.gameObject, "ShowBattleStart", string.Empty, string.Empty);

			m_btnHelp = m_transform.FindChild("Btn_Help").GetComponent<NoblessButton>();
			m_btnHelp.setMethod(this.gameObject, "ShowHelp", string.Empty, string.Empty);

			m_lbMyGarmunName = m_transform.FindChild("MyGarmun/lb_name").GetComponent<UILabel>();
			m_lbMyGarmunMaster = m_transform.FindChild("MyGarmun/lb_master").GetComponent<UILabel>();
			m_lbMyGarmunMemberCount = m_transform.FindChild("MyGarmun/lb_member").GetComponent<UILabel>();
			m_lbMyGarmunWinRate = m_transform.FindChild("MyGarmun/lb_winRate").GetComponent<UILabel>();
			m_lbMyGarmunRank = m_transform.FindChild("MyGarmun/lb_rank").GetComponent<UILabel>();
			m_lbMyGarmunScore = m_transform.FindChild("Slider/My_Slider/Label").GetComponent<UILabel>();

			m_lbEnemyGarmunName = m_transform.FindChild("EnemyGarmun/lb_name").GetComponent<UILabel>();
			m_lbEnemyGarmunMaster = m_transform.FindChild("EnemyGarmun/lb_master").GetComponent<UILabel>();
			m_lbEnemyGarmunMemberCount = m_transform.FindChild("EnemyGarmun/lb_member").GetComponent<UILabel>();
			m_lbEnemyGarmunWinRate = m_transform.FindChild("EnemyGarmun/lb_winRate").GetComponent<UILabel>();
			m_lbEnemyGarmunRank = m_transform.FindChild("EnemyGarmun/lb_rank").GetComponent<UILabel>();
			m_lbEnemyGarmunScore = m_transform.FindChild("Slider/Enemy_Slider/Label").GetComponent<UILabel>();

			m_lbRemainTime = m_transform.FindChild("lb_remainTime").GetComponent<UILabel>();
			m_lbRemainTime.text = "--:--";

			m_spMyMarkBackground = m_transform.FindChild("MyGarmun/sp_back").GetComponent<UISprite>();
			m_spMyMarkSymbol = m_transform.FindChild("MyGarmun/sp_symbol").GetComponent<UISprite>();
			m_spEnemyMarkBackground = m_transform.FindChild("EnemyGarmun/sp_back").GetComponent<UISprite>();
			m_spEnemyMarkSymbol = m_transform.FindChild("EnemyGarmun/sp_symbol").GetComponent<UISprite>();

			m_spWarringIcon = m_transform.FindChild("Btn_BattleReady/Warring").GetComponent<UISprite>();
			m_spWarringIcon.gameObject.SetActive(false);

			m_MySlider = m_transform.FindChild("Slider/My_Slider").GetComponent<UISlider>();
			m_MySlider.value = 0.5f;
			m_EnemySlider = m_transform.FindChild("Slider/Enemy_Slider").GetComponent<UISlider>();
			m_EnemySlider.value = 0.5f;

			m_trRewardUI = m_transform.FindChild("RewardInfo").transform;

			m_battleResult = m_transform.FindChild("BattleResult").gameObject;
			m_spResult = m_transform.FindChild("BattleResult/sp_result").GetComponent<UISprite>();
			m_spResultLogo = m_transform.FindChild("BattleResult/sp_resultLogo").GetComponent<UISprite>();
			m_lbResult = m_transform.FindChild("BattleResult/lb_result").GetComponent<UILabel>();
			m_lbResultMsg = m_transform.FindChild("BattleResult/lb_resultMsg").GetComponent<UILabel>();
			m_lbScore = m_transform.FindChild("BattleResult/lb_score").GetComponent<UILabel>();
			m_lbGarmunName = m_transform.FindChild("BattleResult/lb_garmunName").GetComponent<UILabel>();
			m_btnOk = m_transform.FindChild("BattleResult/btn_ok").GetComponent<NoblessButton>();
			m_btnOk.setMethod(this.gameObject, "OnResultClose", string.Empty, string.Empty);
			m_battleResult.SetActive(false);

			m_seasonResult = m_transform.FindChild("SeasonResult").gameObject;
			m_lbSeasonRankMsg = m_seasonResult.transform.FindChild("lb_result").GetComponent<UILabel>();
			m_lbSeasonRank = m_seasonResult.transform.FindChild("lb_rank").GetComponent<UILabel>();
			m_lbSeasonScore = m_seasonResult.transform.FindChild("lb_score").GetComponent<UILabel>();
			m_lbSeasonReward = m_seasonResult.transform.FindChild("lb_reward").GetComponent<UILabel>();
			m_spSeasonReward = m_seasonResult.transform.FindChild("sp_reward").GetComponent<UISprite>();
			m_btnSeasonOk = m_seasonResult.transform.FindChild("btn_ok").GetComponent<NoblessButton>();
			m_btnSeasonOk.setMethod(this.gameObject, "OnSeasonResultClose", string.Empty, string.Empty);
			m_seasonResult.SetActive(false);

			// The root is hidden at the end of Init. Show, or the info response, makes it visible
			// only after data is in place.
			m_transform.gameObject.SetActive(false);
			isInit = true;
		}
	}

	/// <summary>
	/// Init must run first, because every later step uses the cached widgets. When a refresh is
	/// pending, the panel becomes visible only in ReceiveGuildBattleInfo, on SUCCESS or
	/// JOIN_GUILD_INVALID. For other results it stays hidden and only a toast is shown.
	/// </summary>
	public void Show()
	{
		Init();

		if (m_trRewardUI != null)
		{
			OnCloseReward();
		}

		// Warring
		if (isEmptyGarmunBattleDeck())
		{
			m_spWarringIcon.gameObject.SetActive(true);
		}
		else
		{
			m_spWarringIcon.gameObject.SetActive(false);
		}

		// In this class the flag is cleared only by ReceiveGetGuildBattlePosition, so every Show
		// sends the info request again until that happens.
		if (WorldData.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh)
		{
			SendGuildBattleInfo();
		}
		else
		{
			m_transform.gameObject.SetActive(true);	
		}
	}

	/// <summary>
	/// Returns true as soon as either guild battle deck has a slot with a DECK_POS value below 5
	/// that holds 0. Deck 2 is checked only if deck 1 has no such slot. Slots with key 5 or higher
	/// are ignored.
	/// </summary>
	bool isEmptyGarmunBattleDeck()
	{
		DeckInfo d1 = WorldData.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1);
		Dictionary<NobDefine.DECK_POS, int>.Enumerator etr1 = d1.CharacterList.GetEnumerator();

		while (etr1.MoveNext())
		{
			if ((int)etr1.Current.Key < 5)
			{
				if (etr1.Current.Value == 0)
				{
					return true;
				}
			}
		}

		DeckInfo d2 = WorldData.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);
		Dictionary<NobDefine.DECK_POS, int>.Enumerator etr2 = d2.CharacterList.GetEnumerator();

		while (etr2.MoveNext())
		{
			if ((int)etr2.Current.Key < 5)
			{
				if (etr2.Current.Value == 0)
				{
					return true;
				}
			}
		}

		return false;
	}

	void SendGuildBattleInfo()
	{
		Request request = new Request();
		request.command = Request.Command.GUILD_BATTLE_INFO;

		// The same handler is passed for both callbacks, so ReceiveGuildBattleInfo has to branch
		// on res.result for failures as well.
		NetworkManager.Instance.Send(request, ReceiveGuildBattleInfo, ReceiveGuildBattleInfo, true);
	}

	/// <summary>
	/// On success the response records are stored in both player and enemy WorldData before being
	/// read back for display. The score share is each guild's daily point over the sum of both. For
	/// example, daily points 30 and 70 give refreshPoint 100, so my label shows 30% and my slider
	/// 0.3, and the enemy shows 70% and 0.7.
	/// </summary>
	void ReceiveGuildBattleInfo(Response res)
	{
		if (res.result == Response.Result.SUCCESS)
		{
			// My Garmun
			GarmunData m_myData = WorldData.Instance.m_playerData.m_guildData.GetGarmunData();

			m_spMyMarkBackground.spriteName = "Background_" + m_myData.markBackground;
			m_spMyMarkSymbol.spriteName = "Symbol_" + m_myData.markSymbol;

			// Set
			WorldData.Instance.m_playerData.m_guildData.GarmunBattleRecord = res.guild_battle_info.user_guild_info;
			WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord = res.guild_battle_info.target_guild_info;

			noblesse.Common.GuildBattleRecord m_myBattleData = WorldData.Instance.m_playerData.m_guildData.GarmunBattleRecord;
			noblesse.Common.GuildBattleRecord m_enemyBattleData = WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord;

			// Define refresh point
			float refreshPoint = m_myBattleData.guild_daily_point + m_enemyBattleData.guild_daily_point;

			m_lbMyGarmunName.text = m_myData.garmunName;
			m_lbMyGarmunMaster.text = m_myData.masterNickname;
			m_lbMyGarmunMemberCount.text = System.String.Format(LanguageManager.GetText("UiText_407"), m_myData.memberCount);

			System.String winrate = System.String.Format(LanguageManager.GetText("UiText_408"), m_myBattleData.guild_win, m_myBattleData.guild_draw, m_myBattleData.guild_lose);
			m_lbMyGarmunWinRate.text = winrate;
			m_lbMyGarmunRank.text = System.String.Format(LanguageManager.GetText("UiText_409"), Util.NumToCommaStr(m_myBattleData.guild_rank), Util.NumToCommaStr(m_myBattleData.guild_point));
			// A sum of 0 would divide by zero, so both sides show 50%. A negative own daily point
			// shows 0%. Only the label is clamped at 100: own 120 and enemy -20 give a ratio of
			// 1.2, so the label shows 100% while the slider receives 1.2.
			if (refreshPoint == 0.0f)
			{
				m_lbMyGarmunScore.text = "50%";
				m_MySlider.value = 0.5f;
			}
			else if (m_myBattleData.guild_daily_point < 0)
			{
				m_lbMyGarmunScore.text = "0%";
				m_MySlider.value = 0f;
			}
			else
			{
				float score = Util.Round((m_myBattleData.guild_daily_point / refreshPoint) * 100f, 1);
				if (score > 100f)
				{
					score = 100;
				}
				m_lbMyGarmunScore.text = score.ToString() + "%";
				m_MySlider.value = m_myBattleData.guild_daily_point / refreshPoint;
			}

			m_targetGarmun_UID = m_enemyBattleData.guild_uid;
			// With no opponent (uid 0), the enemy side gets placeholder marks with index 1 and
			// dashes. My score is forced to 100%, overriding the share computed above.
			if (m_targetGarmun_UID == 0)
			{
				m_spEnemyMarkBackground.spriteName = "Background_" + 1;
				m_spEnemyMarkSymbol.spriteName = "Symbol_" + 1;

				m_lbEnemyGarmunName.text = LanguageManager.GetText("UiText_410");
				m_lbEnemyGarmunMaster.text = "-";
				m_lbEnemyGarmunMemberCount.text = "-";
				m_lbEnemyGarmunWinRate.text = "-";
				m_lbEnemyGarmunRank.text = "-";
				m_lbMyGarmunScore.text = "100%";
				m_MySlider.value = 1.0f;

				m_lbEnemyGarmunScore.text = "0%";
				m_EnemySlider.value = 0;
			}
			else
			{
				m_spEnemyMarkBackground.spriteName = "Background_" + m_enemyBattleData.mark_id;
				m_spEnemyMarkSymbol.spriteName = "Symbol_" + m_enemyBattleData.symbol_id;

				m_lbEnemyGarmunName.text = m_enemyBattleData.guild_name;
				m_lbEnemyGarmunMaster.text = m_enemyBattleData.master_nick;
				m_lbEnemyGarmunMemberCount.text = System.String.Format(LanguageManager.GetText("UiText_407"), m_enemyBattleData.guild_member_count);

				winrate = System.String.Format(LanguageManager.GetText("UiText_408"), m_enemyBattleData.guild_win, m_enemyBattleData.guild_draw, m_enemyBattleData.guild_lose);
				m_lbEnemyGarmunWinRate.text = winrate;
				m_lbEnemyGarmunRank.text = System.String.Format(LanguageManager.GetText("UiText_409"), Util.NumToCommaStr(m_enemyBattleData.guild_rank), Util.NumToCommaStr(m_enemyBattleData.guild_point));
				if (refreshPoint == 0.0f)
				{
					m_lbEnemyGarmunScore.text = "50%";
					m_EnemySlider.value = 0.5f;
				}
				else if (m_enemyBattleData.guild_daily_point < 0)
				{
					m_lbEnemyGarmunScore.text = "0%";
					m_EnemySlider.value = 0f;
				}
				else
				{
					float score = Util.Round((m_enemyBattleData.guild_daily_point / refreshPoint) * 100f, 1);
					if (score > 100f)
					{
						score = 100;
					}
					m_lbEnemyGarmunScore.text = score.ToString() + "%";
					m_EnemySlider.value = m_enemyBattleData.guild_daily_point / refreshPoint;
				}
			}

			// The result popup is checked only after both guilds are filled.
			// ShowGarmunBattleResult clears m_isShowResult, so the popup appears only once per
			// loaded result.
			if (WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_isShowResult)
			{
				ShowGarmunBattleResult();
			}

			m_transform.gameObject.SetActive(true);
		}
		else if (res.result == Response.Result.GUILD_CONTENTS_TIME_ERROR)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_411"));
		}
		else if (res.result == Response.Result.JOIN_GUILD_INVALID)
		{
			// A toast is shown, and the panel is still filled and shown with my guild's basic
			// data. Battle stats are dashes and both sliders are at 50%. m_targetGarmun_UID is not
			// updated on this path.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_412"));

			// My Garmun
			GarmunData m_myData = WorldData.Instance.m_playerData.m_guildData.GetGarmunData();

			m_spMyMarkBackground.spriteName = "Background_" + m_myData.markBackground;
			m_spMyMarkSymbol.spriteName = "Symbol_" + m_myData.markSymbol;

			m_lbMyGarmunName.text = m_myData.garmunName;
			m_lbMyGarmunMaster.text = m_myData.masterNickname;
			m_lbMyGarmunMemberCount.text = System.String.Format(LanguageManager.GetText("UiText_407"), m_myData.memberCount);
			m_lbMyGarmunWinRate.text = "-";
			m_lbMyGarmunRank.text = "-";

			m_spEnemyMarkBackground.spriteName = "Background_" + 1;
			m_spEnemyMarkSymbol.spriteName = "Symbol_" + 1;

			m_lbEnemyGarmunName.text = LanguageManager.GetText("UiText_413");
			m_lbEnemyGarmunMaster.text = "-";
			m_lbEnemyGarmunMemberCount.text = "-";
			m_lbEnemyGarmunWinRate.text = "-";
			m_lbEnemyGarmunRank.text = "-";
			m_lbMyGarmunScore.text = "50%";
			m_MySlider.value = 0.5f;

			m_lbEnemyGarmunScore.text = "50%";
			m_EnemySlider.value = 0.5f;

			m_transform.gameObject.SetActive(true);
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	// hour, minute, second refresh
	public void CalculateLeftTime()
	{
		// Shows the time left until 23:59:59 today by local clock, with each part zero-padded to
		// two digits. For example, at 22:05:30 the label reads 01:54:29. Nothing in this class
		// calls it, so the label stays at "--:--" unless it is called from outside.
		DateTime time_now = DateTime.Now;
		DateTime refreshTime = new DateTime(time_now.Year, time_now.Month, time_now.Day, 23, 59, 59);
		TimeSpan leftTime = refreshTime - time_now;

		string h = (leftTime.Hours < 10) ? string.Concat("0", leftTime.Hours.ToString()) : leftTime.Hours.ToString();
		string m = (leftTime.Minutes < 10) ? string.Concat("0", leftTime.Minutes.ToString()) : leftTime.Minutes.ToString();
		string s = (leftTime.Seconds < 10) ? string.Concat("0", leftTime.Seconds.ToString()) : leftTime.Seconds.ToString();

		m_lbRemainTime.text = Util.CombineString(h, ":", m, ":", s);
	}

	// Reward List
	void ShowGarmunBattleReward()
	{
		// The first press builds and shows the popup. Later presses reset the tabs to the season
		// view before showing it again.
		if (isRewardSet == false)
		{
			SetGarmunBattleReward();
		}
		else
		{
			m_toggle_daily.Set(false);
			m_toggle_season.Set(true);

			OnSeasonReward();

			m_trRewardUI.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Both toggle label colors are invalidated on each tab switch, because each tab's look depends
	/// on the state of the other.
	/// </summary>
	void OnSeasonReward()
	{
		m_toggle_daily.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_season.GetComponent<UIToggleChangeLabelColor>().invalidate();

		m_trDailyRewardUI.gameObject.SetActive(false);
		m_trSeasonRewardUI.gameObject.SetActive(true);
	}

	void OnDailyReward()
	{
		m_toggle_daily.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_season.GetComponent<UIToggleChangeLabelColor>().invalidate();

		m_trSeasonRewardUI.gameObject.SetActive(false);
		m_trDailyRewardUI.gameObject.SetActive(true);
	}

	/// <summary>
	/// isRewardSet is set first so a second press takes the reopen branch. The toggle onChange
	/// delegates are added here, so they are registered once.
	/// </summary>
	void SetGarmunBattleReward()
	{
		isRewardSet = true;

		m_trSeasonRewardUI = m_transform.FindChild("RewardInfo/SeasonReward").transform;
		m_trDailyRewardUI = m_transform.FindChild("RewardInfo/DailyReward").transform;

		m_btnRewardClose = m_transform.FindChild("RewardInfo/btnClose").GetComponent<NoblessButton>();
		m_btnRewardClose.IsScaleChange = false;
		m_btnRewardClose.setMethod(this.gameObject, "OnCloseReward", string.Empty, string.Empty);

		m_toggle_season = m_transform.FindChild("RewardInfo/btnTab (1)").GetComponent<UIToggle>();
		m_toggle_season.Set(true);
		EventDelegate delegate_season = new EventDelegate(this, "OnSeasonReward");
		EventDelegate.Add(m_toggle_season.onChange, delegate_season);

		m_toggle_daily = m_transform.FindChild("RewardInfo/btnTab (2)").GetComponent<UIToggle>();
		m_toggle_daily.Set(false);
		EventDelegate delegate_daily = new EventDelegate(this, "OnDailyReward");
		EventDelegate.Add(m_toggle_daily.onChange, delegate_daily);

		// Season Reward
		Transform grid = m_transform.FindChild("RewardInfo/SeasonReward/Grid").transform;
		List<NobTableData.RewardRankingData> rewardList = WorldData.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.GARMUNBATTLE_MODE);
		// Grid children must be named item_0 to item_(childCount-1). Each found item is
		// initialised. Items beyond the ranking list length are hidden, and ranking entries beyond
		// the grid's child count are not shown.
		for (int i = 0; i < grid.childCount; i++)
		{
			WaveRankRewardItem item = grid.transform.FindChild("item_" + i).GetComponent<WaveRankRewardItem>();
			if (null != item)
			{
				item.Init();

				if (i < rewardList.Count)
				{
					item.SetData(rewardList[i], NobDefine.RankRewardType.None);
				}
				else
				{
					item.gameObject.SetActive(false);
				}
			}
		}

		OnSeasonReward();

		m_trRewardUI.gameObject.SetActive(true);
	}

	public void OnCloseReward()
	{
		m_trRewardUI.gameObject.SetActive(false);
	}
        
	// Garmun Battle Ready
	void ShowBattleReady()
	{
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleParty);
	}

	// Garmun Battle Position
	void ShowBattlePosition()
	{
		// Fetches positions from the server while the refresh flag is set. Otherwise it opens the
		// map directly with the cached position data.
		if (WorldData.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh)
		{
			SendGetGuildBattlePosition();
		}
		else
		{
			isBattleMap = false;
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleMap);
		}
	}

	// Garmun Battle Start
	void ShowBattleStart()
	{
		// m_targetGarmun_UID is 0 until a successful info response names an opponent, so starting
		// a battle before that only shows a toast.
		if (m_targetGarmun_UID == 0)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_414"));
		}
		else
		{
			SendGarmunBattleEnter();
		}
	}

	void SendGarmunBattleEnter()
	{
		Request request = new Request();
		request.command = Request.Command.GUILD_BATTLE_ENTER;

		NetworkManager.Instance.Send(request, ReceiveGarmunBattleEnter, ReceiveGarmunBattleEnter, false);
	}

	void ReceiveGarmunBattleEnter(Response res)
	{
		if (res.result == Response.Result.SUCCESS)
		{
			// Both member lists are cleared before refilling, so entries from an earlier enter do
			// not pile up. The player list is filled from user_guild_member_info and the enemy
			// list from target_guild_member_info.
			WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Clear();
			WorldData.Instance.m_enemyData.m_guildData.GarmunBattleMember.Clear();

			for (int i = 0; i < res.guild_battle_enter.user_guild_member_info.Count; i++)
			{
				GarmunBattleMemberInfo member = new GarmunBattleMemberInfo(res.guild_battle_enter.user_guild_member_info[i]);
				WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Add(member);
			}

			for (int i = 0; i < res.guild_battle_enter.target_guild_member_info.Count; i++)
			{
				GarmunBattleMemberInfo member = new GarmunBattleMemberInfo(res.guild_battle_enter.target_guild_member_info[i]);
				WorldData.Instance.m_enemyData.m_guildData.GarmunBattleMember.Add(member);
			}

			// isBattleMap must be set before Open so the map screen is opened in battle mode
			// rather than position mode.
			isBattleMap = true;
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleMap);			
		}
		else if (res.result == Response.Result.GUILD_CONTENTS_TIME_ERROR)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_414"));
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}
		
	void ShowHelp()
	{
		Util.CafeLinkHelp(6, 3);
	}

	void ShowGarmunBattleResult()
	{
		// The season popup appears only when the season rank is nonzero and the stored month
		// differs from the current month. Only the month number (1 to 12) is saved and compared,
		// not the year.
		int seasonMonth = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixGarmunBattleSeasonMonth, 0);
		if (WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank != 0)
		{
			if (seasonMonth != DateTime.Now.Month)
			{
				BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixGarmunBattleSeasonMonth, DateTime.Now.Month);

				m_lbSeasonRankMsg.text = String.Format(LanguageManager.GetText("UiText_5503"), WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank);
				m_lbSeasonRank.text = String.Format(LanguageManager.GetText("UiText_159"), WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank);
				m_lbSeasonScore.text = String.Format(LanguageManager.GetText("UiText_423"), WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore);

				m_spSeasonReward.spriteName = "1";
				m_lbSeasonReward.text = String.Format(LanguageManager.GetText("UiText_5508"), Util.NumToCommaStr(WorldData.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward));

				m_seasonResult.SetActive(true);
			}
		}

		// The date is stored and the show flag is cleared before the win-state branch. A win state
		// outside 0 to 3 is therefore still marked as shown, even though it only logs an error and
		// shows no popup.
		BetterPlayerPrefs.SetString(PlayerPrefsDefine.prefixGarmunBattleResult, DateTime.Now.ToShortDateString());
		WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_isShowResult = false;

		m_lbGarmunName.text = WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName;
		m_lbScore.text = Util.NumToCommaStr(WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_garmunBattlePoint);
		// Win states 0 and 3 both use the win background with the draw logo and white text, and
		// differ only in their text keys. State 2 is the only one that uses the lose background.
		if (WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 0) // draw
		{
			m_spResult.spriteName = "Dun_Result_Win";
			m_spResultLogo.spriteName = "Logo_Draw";
			m_lbResult.color = Color.white;
			m_lbResult.text = LanguageManager.GetText("UiText_410");
			m_lbResultMsg.text = LanguageManager.GetText("UiText_415");
		}
		else if (WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 1)// win
		{
			m_spResult.spriteName = "Dun_Result_Win";
			m_spResultLogo.spriteName = "Logo_Victory";
			m_lbResult.color = new Color(0f, 1f, 0.955f);
			m_lbResult.text = LanguageManager.GetText("UiText_416");
			m_lbResultMsg.text = String.Format(LanguageManager.GetText("UiText_417"), WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName);
		}
		else if (WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 2)// lose
		{
			m_spResult.spriteName = "Dun_Result_Lose";
			m_spResultLogo.spriteName = "Logo_Lose";
			m_lbResult.color = Color.red;
			m_lbResult.text = LanguageManager.GetText("UiText_419");
			m_lbResultMsg.text = String.Format(LanguageManager.GetText("UiText_418"), WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName);
		}
		else if (WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 3)// incomplete draw
		{
			m_spResult.spriteName = "Dun_Result_Win";
			m_spResultLogo.spriteName = "Logo_Draw";
			m_lbResult.color = Color.white;
			m_lbResult.text = LanguageManager.GetText("UiText_420");
			m_lbResultMsg.text = String.Format(LanguageManager.GetText("UiText_421"), WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName);
		}
		else
		{
			Debuger.LogError("flag error " + WorldData.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState);
			return;
		}

		m_battleResult.gameObject.SetActive(true);
	}

	public void OnResultClose()
	{
		m_battleResult.gameObject.SetActive(false);
	}

	public void OnSeasonResultClose()
	{
		m_seasonResult.gameObject.SetActive(false);
	}

	void SendGetGuildBattlePosition()
	{
		Request request = new Request();
		request.command = Request.Command.GET_GUILD_BATTLE_POSITION;

		// No failure callback is passed, so ReceiveGetGuildBattlePosition runs only on responses
		// that reach the success callback, and it does not check res.result.
		NetworkManager.Instance.Send(request, ReceiveGetGuildBattlePosition, null, true);
	}

	void ReceiveGetGuildBattlePosition(Response res)
	{
		// Clearing the refresh flag here makes later ShowBattlePosition and Show calls use cached
		// data and skip their requests.
		WorldData.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = false;

		WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic.Clear();
		// The dictionary is rebuilt from member_info and keyed by user_id. A repeated user_id in
		// the response would make Dictionary.Add throw.
		for (int i = 0; i < res.get_guild_battle_position.member_info.Count; ++i)
		{
			GarmunBattlePositionData positionData = new GarmunBattlePositionData(res.get_guild_battle_position.member_info[i]);
			WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic.Add(positionData.user_id, positionData);
		}

		WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList = res.get_guild_battle_position.position_list;
		// member_position is the 1-based index of the uid in position_list. Zero entries stay in
		// the list as empty slots. A non-zero uid with no member entry is removed from the stored
		// list, and i is stepped back so indexing stays aligned after the removal. For example,
		// [5, 0, 9] with members 5 and 9 gives positions 1 and 3.
		for (int i = 0; i < res.get_guild_battle_position.position_list.Count; ++i)
		{
			int uid = res.get_guild_battle_position.position_list[i];
			if (WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic.ContainsKey(uid))
			{
				WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic[uid].member_position = i + 1;
			}
			else
			{
				if (uid != 0)
				{
					WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList.Remove(uid);
					--i;
				}
			}
		}

		isBattleMap = false;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleMap);
	}
}
