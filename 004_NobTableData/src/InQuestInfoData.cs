/*
 * Drives one quest row in a list. Init caches the row's child widgets by hierarchy path and must
 * run first. setData, or setClearData for quests shown as already finished, fills the title,
 * progress, description and up to two reward slots. Both also set the single button's sprite,
 * label key and click handler, which is a method name on this GameObject: GetQuestReward,
 * OnMoveContent, OnEmptyEventCoin or none. GetQuestReward sends the claim request, and
 * OnQuestReward then changes the shared QuestInfoData and player quest data before refreshing the
 * lobby UI.
 */
using UnityEngine;
using System.Collections.Generic;

public class InQuestInfoData : MonoBehaviour
{
	// Use this for initialization

	public void Init()
	{
		// Init looks up every child by a fixed path under this transform, so these strings must
		// match the row's hierarchy exactly. If FindChild finds no child it returns null, and the
		// chained GetComponent then throws a NullReferenceException.
		m_transform = base.transform;
		m_lbTitle = m_transform.FindChild("lb_Title").GetComponent<UILabel>();
		m_lbText = m_transform.FindChild("lb_Text").GetComponent<UILabel>();
		m_lbCount = m_transform.FindChild("slider/lb_IngCount").GetComponent<UILabel>();
		m_spTitleIcon = m_transform.FindChild("sp_titleIcon").GetComponent<UISprite>();
		m_spClear = m_transform.FindChild("sp_IsClear").GetComponent<UISprite>();
		m_slider = m_transform.FindChild("slider").GetComponent<UISlider>();

		// The two reward slots are kept in display order, and index i here is index i in the
		// reward list filled by setData, so a quest can show at most two rewards.
		m_spIcons = new List<UISprite>();
		m_spIcons.Add(m_transform.FindChild("BG_Reward/sp_Icon").GetComponent<UISprite>());
		m_spIcons.Add(m_transform.FindChild("BG_Reward (1)/sp_Icon").GetComponent<UISprite>());

		m_lbRewardCounts = new List<UILabel>();
		m_lbRewardCounts.Add(m_transform.FindChild("BG_Reward/lb_RewCount").GetComponent<UILabel>());
		m_lbRewardCounts.Add(m_transform.FindChild("BG_Reward (1)/lb_RewCount").GetComponent<UILabel>());

		m_btnReceive = m_transform.FindChild("Btn_Complete").GetComponent<NoblessButton>();
		// The default click handler is GetQuestReward, and setData and setClearData rebind it for
		// each quest.
		m_btnReceive.IsColorChange = false;
		m_btnReceive.setMethod(gameObject, "GetQuestReward", string.Empty, string.Empty);
	}

	UILabel m_lbTitle;
	UILabel m_lbText;
	UILabel m_lbCount;
	List<UILabel> m_lbRewardCounts;
	UISprite m_spTitleIcon;    // 아이콘
	List<UISprite> m_spIcons;        // 보상 스프라이트
	UISprite m_spClear;        // 완료표시
	UISlider m_slider;         // 각 미션 도달량 표시
	NoblessButton m_btnReceive;    // 받기
	/// <summary>
	/// This is the quest the row currently shows. GetQuestReward, OnMoveContent and OnQuestReward
	/// read it without a null check, so they need setData or setClearData first and must not run
	/// after reset.
	/// </summary>
	QuestInfoData m_questInfoData;

	UnityEngine.Transform m_transform;

	/// <summary>
	/// Fills the row from data. With useMoveContents false, incomplete quests get no jump button,
	/// and event quests get the empty-coin toast handler instead.
	/// </summary>
	public void setData(QuestInfoData data, bool useMoveContents = true)
	{
		m_questInfoData = data;

		m_lbTitle.text = data.tableData.title;
		// Progress is capped at the target so the bar never passes full. For example, ingCount 7
		// with termsNumber 5 gives 5/5 = 1.0, and ingCount 3 with termsNumber 4 gives 0.75.
		// Because this is float division, termsNumber 0 yields NaN and does not throw.
		int ingCount = Mathf.Min(data.ingCount, data.tableData.termsNumber);
		float fSlideValue = (float)ingCount / (float)data.tableData.termsNumber;
		// "N0" rounds to a whole number with group separators, so 2/3 shows as "67% (2/3)".
		m_lbCount.text = (fSlideValue * 100f).ToString("N0") + "% (" + ingCount.ToString() + "/" + data.tableData.termsNumber.ToString() + ")";

		m_slider.value = fSlideValue;
		if (data.tableData.text != null)
		{
			// The target count is substituted only when the table text contains "{0}"; any other
			// text is shown unchanged.
			int intIdx = data.tableData.text.IndexOf("{0}");
			if (intIdx == -1)
			{
				m_lbText.text = data.tableData.text;
			}
			else
			{
				m_lbText.text = string.Format(data.tableData.text, data.tableData.termsNumber);
			}
		}
		else
			m_lbText.text = "ERROR";


		m_spTitleIcon.spriteName = data.tableData.icon;
		// The reward id from the quest table is resolved to its list of reward entries.
		List<NobTableData.RewardTableData> rewardDatas = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.tableData.reward);

		// All slots are hidden first, so a reused row shown for a quest with fewer rewards keeps
		// no stale icons.
		for (int i = 0; i < m_spIcons.Count; ++i)
			m_spIcons[i].transform.parent.gameObject.SetActive(false);


		for (int i = 0; i < rewardDatas.Count; i++)
		{
			// Character rewards take their sprite from the hero atlas using the character's
			// basePath. Every other category uses the item's iconName in the BloodStone atlas.
			if (rewardDatas[i].category == NobDefine.ITEM_CATEGORY.Character)
			{
				m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
				m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(rewardDatas[i].itemIndex).basePath;
				// MakePixelPerfect resets the sprite to its native size before scaling. Sprites
				// taller than 96 px shrink to 0.5, for example 128 px to 64 px, and shorter ones
				// use 0.75.
				m_spIcons[i].MakePixelPerfect();
				m_spIcons[i].transform.localScale = (m_spIcons[i].height > 96) ? Vector3.one * 0.5f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardDatas[i].maxAmount);
			}
			else
			{
				// Item icons follow the same rule as character icons, except that tall icons scale
				// to 0.6 instead of 0.5.
				m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
				m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardDatas[i].itemIndex).iconName;
				m_spIcons[i].MakePixelPerfect();
				m_spIcons[i].transform.localScale = (m_spIcons[i].height > 96) ? Vector3.one * 0.6f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardDatas[i].maxAmount);
			}
			m_spIcons[i].transform.parent.gameObject.SetActive(true);
		}

		// The button is set in two passes: completion state first, then a claimed reward overrides
		// whatever that pass set.
		if (data.isComplete)
		{
			m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_032";
			// The handler is rebound here because a reused row may still hold OnMoveContent or no
			// handler from an earlier quest.
			m_btnReceive.setMethod(gameObject, "GetQuestReward", string.Empty, string.Empty);

			if (data.tableData.type == NobDefine.Quest_Type.Quest_Event)
				m_btnReceive.SetLabelKey("EventText_07");
			else
				m_btnReceive.SetLabelKey("UiText_599");
		}
		else
		{
			// An incomplete quest gets a jump-to-content button. OnMoveContent has no case for the
			// daily or weekly quest-clear terms, so for those quests the button only logs, and it
			// shows the BTN_034 sprite instead.
			if (useMoveContents == true)
			{
				// 연속되는 매일퀘스트와 주간퀘스트는 바로이동되지않도록 합니다.
				if (data.tableData.terms == NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR || data.tableData.terms == NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR)
				{
					m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_034";
				}
				else
				{
					m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";
				}

				m_btnReceive.setMethod(gameObject, "OnMoveContent", string.Empty, string.Empty);
				m_btnReceive.SetLabelKey("UiText_600");     // 이동
			}
			else
			{
				m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";
				// The handler is cleared first, and only event quests then get the empty-coin
				// toast.
				m_btnReceive.setMethod(gameObject, string.Empty, string.Empty, string.Empty);
				if (data.tableData.type == NobDefine.Quest_Type.Quest_Event)
				{
					m_btnReceive.SetLabelKey("EventText_07");
					m_btnReceive.setMethod(gameObject, "OnEmptyEventCoin", string.Empty, string.Empty);
				}
				else
					m_btnReceive.SetLabelKey("UiText_599");
			}
		}

		// This runs after the completion branch, so a claimed quest loses its handler and cannot
		// be claimed twice, whatever was bound above.
		if (data.isReward)      // 보상을 받았을때를 체크합니다.
		{
			m_btnReceive.setMethod(gameObject, string.Empty, string.Empty, string.Empty);
			if (useMoveContents == true)
			{
				m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_032";
				// 이동
				m_btnReceive.SetLabelKey("UiText_600");
			}
			else
			{
				m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";
				// 이미받음
				m_btnReceive.SetLabelKey("UiText_601");
			}
		}

		// The clear mark follows isReward only, not isComplete.
		NGUITools.SetActive(m_spClear.gameObject, data.isReward);

		// The row is made visible here because reset hides it.
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	/// <summary>
	/// Renders a quest as finished regardless of its data. Progress is forced to the target
	/// (termsNumber 5 shows "100% (5/5)"), the button is inert with the already-received label, and
	/// the clear mark is always on.
	/// </summary>
	public void setClearData(QuestInfoData data)
	{
		m_questInfoData = data;

		m_lbTitle.text = data.tableData.title;
		int ingCount = data.tableData.termsNumber;
		float fSlideValue = (float)ingCount / (float)data.tableData.termsNumber;
		m_lbCount.text = (fSlideValue * 100f).ToString("N0") + "% (" + ingCount.ToString() + "/" + data.tableData.termsNumber.ToString() + ")";

		m_slider.value = fSlideValue;
		if (data.tableData.text != null)
		{
			int intIdx = data.tableData.text.IndexOf("{0}");
			if (intIdx == -1)
			{
				m_lbText.text = data.tableData.text;
			}
			else
			{
				m_lbText.text = string.Format(data.tableData.text, data.tableData.termsNumber);
			}
		}
		else
			m_lbText.text = "ERROR";


		m_spTitleIcon.spriteName = data.tableData.icon;
		List<NobTableData.RewardTableData> rewardDatas = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.tableData.reward);

		for (int i = 0; i < m_spIcons.Count; ++i)
			m_spIcons[i].transform.parent.gameObject.SetActive(false);


		for (int i = 0; i < rewardDatas.Count; i++)
		{
			if (rewardDatas[i].category == NobDefine.ITEM_CATEGORY.Character)
			{
				m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
				m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(rewardDatas[i].itemIndex).basePath;
				m_spIcons[i].MakePixelPerfect();
				m_spIcons[i].transform.localScale = (m_spIcons[i].height > 96) ? Vector3.one * 0.5f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardDatas[i].maxAmount);
			}
			else
			{
				m_spIcons[i].atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
				m_spIcons[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardDatas[i].itemIndex).iconName;
				m_spIcons[i].MakePixelPerfect();
				m_spIcons[i].transform.localScale = (m_spIcons[i].height > 96) ? Vector3.one * 0.6f : Vector3.one * 0.75f;
				m_lbRewardCounts[i].text = Util.NumToCommaStr(rewardDatas[i].maxAmount);
			}
			m_spIcons[i].transform.parent.gameObject.SetActive(true);
		}

		// The handler is cleared so a finished row never sends a claim.
		m_btnReceive.setMethod(gameObject, string.Empty, string.Empty, string.Empty);
		m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_031";
		m_btnReceive.SetLabelKey("UiText_601");

		NGUITools.SetActive(m_spClear.gameObject, true);

		NGUITools.SetActive(m_transform.gameObject, true);
	}

	/// <summary>
	/// Jumps to the screen where the quest's action can be done, chosen by its terms. Most cases
	/// close the current UI, set the dungeon mode where one applies, open the mode selector without
	/// dimming, select the stage, open the target window, and then clear the dimming data. Terms
	/// with no case only log.
	/// </summary>
	public void OnMoveContent()
	{
		switch (m_questInfoData.tableData.terms)
		{
			case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_IN:
			case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR:
			case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET:
			case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER:
			case NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL:
			case NobDefine.Quest_ActionType.QUEST_TYPE_ACCOUNT_LV_UP:
			case NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_SUMMON:
				// 스토리
				LobbyUIManager.Instance.ClearUI();
				// CurMode is written before any window opens in this sequence.
				Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.STORY;
				LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectAct);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.StoryStageInfo);
				LobbyUIManager.Instance.ClearDarkData();
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA:
			case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET:
				// 뽑기
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.Shop);
				LobbyUIManager.Instance.ClearDarkData();
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_CHAOS_DUNGEON_IN:
				// 혼돈의 신전
				LobbyUIManager.Instance.ClearUI();
				Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.CHAOS;
				LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
				WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattle);
				LobbyUIManager.Instance.ClearDarkData();
				break;
			// PvP and wave dungeon are gated by a cleared content stage. If the gate fails, only a
			// toast is shown and the current UI stays open.
			case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_IN:
			case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_WIN:
			case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_LOSE:
				// PVP
				if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_PVP))
				{
					LobbyUIManager.Instance.ClearUI();
					Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.PVP;
					LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
					WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.PVP);
					LobbyUIManager.Instance.Open(NobDefine.UI_Type.PVP);
					LobbyUIManager.Instance.ClearDarkData();
				}
				else
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_602")); // 컨텐츠 미활성화
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_IN:
			case NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE:
				// 내성의 도전
				if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE))
				{
					LobbyUIManager.Instance.ClearUI();
					Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.WAVE;
					LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
					WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.WaveDungon);
					LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
					LobbyUIManager.Instance.ClearDarkData();
				}
				else
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_603")); // 컨텐츠 미활성화
				break;
			// The daily, secret and tower dungeons are gated by player level instead; a level
			// equal to the threshold passes.
			case NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_IN:
			case NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_CLEAR:
				// 시련의 늪
				if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_604")); // 컨텐츠 미활성화
				else
				{
					LobbyUIManager.Instance.ClearUI();
					Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.DAILY;
					LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
					WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.Daily);
					LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
					LobbyUIManager.Instance.ClearDarkData();
				}
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_IN:
			case NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_CLEAR:
				// 사념의 허물판
				if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_SECRET)
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_605")); // 컨텐츠 미활성화
				else
				{
					LobbyUIManager.Instance.ClearUI();
					Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.SECRETDUNGEON;
					LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
					WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.SecretDungeon);
					LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
					LobbyUIManager.Instance.ClearDarkData();
				}
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_IN:
			case NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_CLEAR:
				// 외탑
				if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_606")); // 컨텐츠 미활성화
				else
				{
					LobbyUIManager.Instance.ClearUI();
					Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.TOWER;
					LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
					// The tower jump selects the cleanDungeon stage type.
					WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.cleanDungeon);
					LobbyUIManager.Instance.Open(NobDefine.UI_Type.TowerDungeonInfo);
					LobbyUIManager.Instance.ClearDarkData();
				}
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_DECOMPOSITION:
			case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_ENCHANT:
			case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_COMPOSE:
			case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND:
			case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_EVOLUTION:
			case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT:
			case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_EVOLUTION:
				// 영웅 강화
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
				LobbyUIManager.Instance.ClearDarkData();
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT:
			case NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_ACCEPT_COUNT:
				// 우정 포인트
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.Friend);
				LobbyUIManager.Instance.ClearDarkData();
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_RAID_IN:
				// The guild raid is entered through the bottom menu's own click path, and
				// ClearDarkData is not called.
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.underMenu.OnClickRaid();
				break;
			case NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_WAR:
				LobbyUIManager.Instance.ClearUI();
				// The guild-battle flag is set before the Guild window opens.
				EventLobbyGarmun.IsGuildBattleMove = true;
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
				break;

			default:
				// This catches every unlisted terms value, including the daily and weekly
				// quest-clear terms, and only logs the quest title.
				Debuger.Log("Not found :: " + m_questInfoData.tableData.title);
				break;
		}
	}

	/// <summary>
	/// Detaches the quest and hides the row. The handlers read m_questInfoData, so clicks after
	/// reset need a new setData.
	/// </summary>
	public void reset()
	{
		m_questInfoData = null;
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	public QuestInfoData GetQuestInfoData()
	{
		return m_questInfoData;
	}

	/// <summary>
	/// Claims only a quest that is complete and not yet rewarded; any other state makes this a
	/// no-op. Daily and weekly quests also attach the event-quest clear list for their clear
	/// action, and the server's reply goes to OnQuestReward.
	/// </summary>
	public void GetQuestReward()
	{
		if (m_questInfoData.isComplete && m_questInfoData.isReward == false)
		{
			noblesse.Request req = new noblesse.Request();
			req.command = noblesse.Request.Command.QUEST_REWARD;
			req.quest_reward = new noblesse.Request.QuestReward();
			req.quest_reward.quest_id = m_questInfoData.tableIndex;

			req.quest_reward.event_info = new noblesse.Common.EventQuestAction();

			// The list starts empty, so quests that are neither daily nor weekly always send
			// event_update false.
			List<noblesse.Common.EventQuestAction.UpdateAction> update = new List<noblesse.Common.EventQuestAction.UpdateAction>();
			if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Daily)
			{
				update = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR);
			}
			else if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
			{
				update = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR);
			}
			// event_update is true only when there are entries to send along with the claim.
			if (update.Count == 0) req.quest_reward.event_info.event_update = false;
			else
			{
				req.quest_reward.event_info.event_update = true;
				req.quest_reward.event_info.update_list.AddRange(update);
			}

			Singleton<NetWork.NetworkManager>.Instance.Send(req, new System.Action<noblesse.Response>(OnQuestReward), null, true);
		}
	}

	/// <summary>
	/// Applies a claim reply. Only SUCCESS is handled; any other result leaves every flag
	/// unchanged, so the quest stays claimable.
	/// </summary>
	void OnQuestReward(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			// The present list is marked for refresh and reloaded, and the top menu's post icon is
			// set from that same flag.
			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
			EventLobbyPresent.instance.UpdatePresentList();

			// isComplete is cleared for every quest type before the type-specific updates run.
			m_questInfoData.isComplete = false;
			// After a claim, an achievement's count depends on formatType. Type 0 restarts at 0,
			// type 3 carries the surplus (ingCount 12 with termsNumber 5 leaves 7), and other
			// types keep the count.
			if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Achievement)
			{
				// 업적퀘스트 업,다운에 따른 초기화
				if (m_questInfoData.tableData.formatType == 0)
					m_questInfoData.ingCount = 0;
				else if (m_questInfoData.tableData.formatType == 3)
					m_questInfoData.ingCount = m_questInfoData.ingCount - m_questInfoData.tableData.termsNumber;

				// The player's stored quest entry is looked up by table index and marked clear. It
				// may be a different object from m_questInfoData.
				Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(m_questInfoData.tableIndex).isClear = true;

				// 현재 퀘스트를 보상받고 다음퀘스트로 넘어 갈수 있는 퀘스트가 있다면...
				if (m_questInfoData.tableData.nextIndex != 0)
				{
					// The follow-up quest is built only when nextIndex is not 0.
					QuestInfoData nextQuestInfoData = new QuestInfoData(m_questInfoData.tableData.nextIndex);

					// For formatType 2, this same quest restarts: its count and flags are reset
					// and it is marked not clear again. The follow-up object built above is then
					// dropped without being added.
					if (m_questInfoData.tableData.formatType == 2)      // 누적일때
					{
						m_questInfoData.ingCount = 0;
						m_questInfoData.isReward = false;
						m_questInfoData.isComplete = false;
						Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(m_questInfoData.tableIndex).isClear = false;
					}
					else
					{
						// Otherwise the follow-up inherits the current count and is complete once
						// that count reaches its target. For example, a count of 7 against a
						// target of 10 gives not complete, and it is added to the player's quests.
						nextQuestInfoData.ingCount = m_questInfoData.ingCount;
						nextQuestInfoData.isComplete = (nextQuestInfoData.tableData.termsNumber > nextQuestInfoData.ingCount) ? false : true;
						Singleton<WorldData>.Instance.m_playerData.m_questData.Add(nextQuestInfoData);
					}
				}
			}
			else
			{
				// Non-achievement quests stay claimed. For daily and weekly quests, one is added
				// to the matching quest-clear counter, which the QUEST_TYPE_*_QUEST_CLEAR quests
				// track.
				m_questInfoData.isReward = true;
				m_questInfoData.isClear = true;

				Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

				if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Daily)
				{
					Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR, 1, false);
				}
				else if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
				{
					Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR, 1, false);
				}

				// 완료됐을때 다시 들어왔을을때 네비 표시 안되는 오류떄문에
				if (Singleton<NaviManager>.Instance.IsCompleteQuest())
				{
					// When the navigation manager reports a complete quest, the quest UI is shown
					// again.
					Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
				}
			}

			// Event quests credit the first reward entry's maxAmount as event mileage, so the
			// reward list must have at least one entry. The step quests from Quest_Step_1 to
			// Quest_Step_7 skip all follow-up UI.
			if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Event)
			{
				List<NobTableData.RewardTableData> rewardDatas = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_questInfoData.tableData.reward);
				Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Special_Event_Mileage, rewardDatas[0].maxAmount);

				// 보상 이미지 연출
				WindowSpecialEvent spEvent = (WindowSpecialEvent)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.SpecialEvent);
				// The special event window may not be open, so it is refreshed only when it
				// exists.
				if (null != spEvent)
				{
					spEvent.UpdateUI();
				}

				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_607"));
			}
			else if (m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_1 ||
					 m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_2 ||
					 m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_3 ||
					 m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_4 ||
					 m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_5 ||
					 m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_6 ||
					 m_questInfoData.tableData.type == NobDefine.Quest_Type.Quest_Step_7)
			{
				// 초보자 가이드 라서 패스
			}
			else
			{
				// Every remaining type refreshes the quest window and shows the reward toast.
				WindowQuest.instance.UpdateUI(false);
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_608"));
			}
		}
	}

	/// <summary>
	/// This is the click handler bound for incomplete event quests when jumping is disabled; it
	/// only shows a toast.
	/// </summary>
	void OnEmptyEventCoin()
	{
		CommonMsgBox.ShowToastMessageByStringKey("EventText_12");
	}


}
