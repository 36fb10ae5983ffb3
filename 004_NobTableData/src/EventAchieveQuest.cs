/*
 * Shows a progress panel for two event quest tracks, step and cumulative, and lets the player
 * claim the final reward of the selected track. Init must run first: it fills rewardList by
 * reusing the template group of cells and cloning it, and it caches the header widgets.
 * Show(toggleNumber) calls UpdateUI to fill the cells and progress, then sets the rate label and
 * reward icon. Show also stores the track in m_sendSeverGoalType, which OnClickReward and
 * OnReciveReward read, so Show must precede a claim. A successful claim marks the track finished
 * in player data and redraws through UpdateUI.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventAchieveQuest : MonoBehaviour
{
	/// <summary>
	/// Flat list of every cell across all groups, in group order, so cell i shows quest i+1 of the
	/// active track.
	/// </summary>
	List<AchieveRewardData> rewardList;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;

	private UISlider m_slider;
	private UILabel m_lbSliderValue;

	private UISprite m_spRewardIcon;
	private UILabel m_lbRewardValue;
	private UILabel m_lbRate;

	private NoblessButton m_btnReceive;

	/// <summary>
	/// Track chosen by the last Show call, sent as quest_type and used to pick which player data to
	/// update on success.
	/// </summary>
	private int m_sendSeverGoalType;

	public void Init()
	{
		rewardList = new List<AchieveRewardData>();
		m_scrollView = transform.FindChild("ChildList").GetComponent<UIScrollView>();
		m_grid = m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();

		// Sizes the cell pool for the longer of the two tracks so either track fits without
		// rebuilding.
		int questMaxCount = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(1) >= 
							Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(2) 
							? Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(1) 
							:Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(2);
		// Counts groups of six: with 18 quests createCount is 3, and the loop below runs for i=1
		// and 2, adding two clones to the existing template for three groups in all.
		int createCount = questMaxCount / 6;

		Transform groupTransform = transform.FindChild("ChildList/Grid/Group").transform;
		
		for (int i=0; i<groupTransform.childCount; i++)
		{
			// Cells are looked up by child names "0", "1", and so on, so the children must be
			// named by their position.
			AchieveRewardData data = groupTransform.transform.FindChild( i.ToString() ).GetComponent<AchieveRewardData>();
			data.Init();
			rewardList.Add(data);	
		}

		// Starts at 1 because the template group already counts as the first group.
		for (int i=1; i<createCount; i++)
		{
			GameObject clone = (GameObject) Object.Instantiate(groupTransform.gameObject);
			clone.transform.parent = m_grid.transform;
			// Resets the scale after reparenting so the clone is not scaled by the grid's
			// transform.
			clone.transform.localScale = Vector3.one;

			for (int k=0; k<clone.transform.childCount; k++)
			{
				AchieveRewardData data = clone.transform.FindChild( k.ToString() ).GetComponent<AchieveRewardData>();
				data.Init();
				rewardList.Add(data);	
			}
		}
		// Lays out the template and its clones once every clone has been added.
		m_grid.Reposition();

		m_slider = transform.FindChild("BG_Top/Slider").GetComponent<UISlider>();
		m_lbSliderValue = m_slider.transform.FindChild("Label").GetComponent<UILabel>();

		m_spRewardIcon = transform.FindChild("BG_Top/Reward/RewIcon").GetComponent<UISprite>();
		m_lbRewardValue = transform.FindChild("BG_Top/Reward/RewAmount").GetComponent<UILabel>();

		m_btnReceive = transform.FindChild("BG_Top/Btn_Receive").GetComponent<NoblessButton>();
		m_btnReceive.IsScaleChange = false;
		// The button calls OnClickReward on this object by name.
		m_btnReceive.setMethod(gameObject, "OnClickReward", string.Empty, string.Empty);

		m_lbRate = transform.FindChild("BG_Top/Label").GetComponent<UILabel>();
	}

	public void Show(int toggleNumber)
	{
		// UpdateUI runs first; the button state and slider are then computed again below with the
		// same formulas.
		UpdateUI(toggleNumber);
		m_sendSeverGoalType = toggleNumber;

		int progressIndex = 0;
		int questMaxCount = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(toggleNumber);

		NobTableData.AchieveEventTableData rewardTableData = Singleton<WorldData>.Instance.m_tableLoader.GetFinishAchieveEventTalbeData(toggleNumber);

		if (toggleNumber == (int)NobDefine.EventType.EVENTTYPE_STEP)
		{
			GuideEventInfo guideInfo = Singleton<WorldData>.Instance.m_playerData.GuideInfo;
			m_lbRate.text = LanguageManager.GetText("UiText_189");
			// A finished track shows as full; otherwise the progress is last_index minus the track
			// base, so last_index = base + 6 with 12 quests gives 6.
			progressIndex = guideInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventFinishIndex) ? questMaxCount : guideInfo.EventInfo.last_index - NobDefine.Constant.EventGuideIndex;

			// Claimable only when every quest is done but the reward is not yet taken, that is
			// last_index equals base + questMaxCount; the finish marker does not match this, so a
			// claimed track stays disabled.
			m_btnReceive.GetComponent<UISprite>().spriteName = 
				guideInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventGuideIndex + questMaxCount) ? "BTN_012" : "BTN_014";
			m_btnReceive.GetComponent<BoxCollider>().enabled = guideInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventGuideIndex + questMaxCount) ? true : false;
		}
		else if (toggleNumber == (int)NobDefine.EventType.EVENTTYPE_CUMULATIVE)
		{
			// Scrolls the list back to its start when the cumulative track is opened.
			m_scrollView.SetDragAmount(0, 0, false);
			AchieveEventInfo achieveInfo = Singleton<WorldData>.Instance.m_playerData.AchieveInfo;
			m_lbRate.text = LanguageManager.GetText("UiText_188");
			progressIndex = achieveInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventFinishIndex) ? questMaxCount : achieveInfo.EventInfo.last_index - NobDefine.Constant.EventAchieveIndex;

			m_btnReceive.GetComponent<UISprite>().spriteName = 
				achieveInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventAchieveIndex + questMaxCount) ? "BTN_012" : "BTN_014";
			m_btnReceive.GetComponent<BoxCollider>().enabled = achieveInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventAchieveIndex + questMaxCount) ? true : false;
		}

		// Character rewards use the hero atlas at 0.35 scale and every other category uses the
		// BloodStone atlas at 0.5; the scale is applied after MakePixelPerfect resizes the sprite.
		if (rewardTableData.RewCateory == ( int ) NobDefine.ITEM_CATEGORY.Character )
		{
			m_spRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas ( "HeroIcon" );
			m_spRewardIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData ( rewardTableData.RewIndex ).iconName;
			m_spRewardIcon.MakePixelPerfect ();
			m_spRewardIcon.transform.localScale = Vector3.one * 0.35f;
		}
		else
		{
			m_spRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas ( "BloodStone" );
			m_spRewardIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData ( rewardTableData.RewIndex ).iconName;
			m_spRewardIcon.MakePixelPerfect ();
			m_spRewardIcon.transform.localScale = Vector3.one * 0.5f;
		}

		m_lbRewardValue.text = Util.NumToCommaStr(rewardTableData.RewAmount);

		// Rounded to two places before display: 6 of 12 gives 0.5, and the label reads
		// "50%(6/12)".
		float progress = Util.Round((float)progressIndex / (float)questMaxCount, 2);
		m_slider.value = progress;

		m_lbSliderValue.text = Util.CombineString(new string[]{((float)progress * 100).ToString(), "%(", progressIndex.ToString(), "/", questMaxCount.ToString(), ")"});

		transform.gameObject.SetActive(true);
	}

	public void UpdateUI(int toggleNumber)
	{
		// Base of the track's table ids; cell i is given base + i + 1, so the first cell holds
		// base + 1.
		int id = toggleNumber == (int)NobDefine.EventType.EVENTTYPE_CUMULATIVE ? NobDefine.Constant.EventAchieveIndex : NobDefine.Constant.EventGuideIndex;
		int questMaxCount = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(toggleNumber);
		int progressIndex = 0;

		if (toggleNumber == (int)NobDefine.EventType.EVENTTYPE_CUMULATIVE)
		{
			AchieveEventInfo achieveInfo = Singleton<WorldData>.Instance.m_playerData.AchieveInfo;
			progressIndex = achieveInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventFinishIndex) ? questMaxCount : achieveInfo.EventInfo.last_index - NobDefine.Constant.EventAchieveIndex;

			m_btnReceive.GetComponent<UISprite>().spriteName = 
				Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventAchieveIndex + questMaxCount) ? "BTN_012" : "BTN_014";
			m_btnReceive.GetComponent<BoxCollider>().enabled = 
				Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventAchieveIndex + questMaxCount) ? true : false;
			// The cumulative tab's new icon (1) is switched on each time this branch runs.
			windowNoblessEvent.Instance.GetNewIcon(1).SetActive(true);
		}
		else
		{
			GuideEventInfo guideInfo = Singleton<WorldData>.Instance.m_playerData.GuideInfo;
			progressIndex = guideInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventFinishIndex) ? questMaxCount : guideInfo.EventInfo.last_index - NobDefine.Constant.EventGuideIndex;

			m_btnReceive.GetComponent<UISprite>().spriteName = 
				Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventGuideIndex + questMaxCount) ? "BTN_012" : "BTN_014";
			m_btnReceive.GetComponent<BoxCollider>().enabled = 
				Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index.Equals(NobDefine.Constant.EventGuideIndex + questMaxCount) ? true : false;
			// Every non-cumulative value takes this branch and turns on tab icon 2.
			windowNoblessEvent.Instance.GetNewIcon(2).SetActive(true);
		}
		float progress = Util.Round((float)progressIndex / (float)questMaxCount, 2);

		m_slider.value = progress;
		m_lbSliderValue.text = Util.CombineString(new string[]{((float)progress * 100).ToString(), "%(", progressIndex.ToString(), "/", questMaxCount.ToString(), ")"});

		for (int i=0; i<questMaxCount; i++)
			rewardList[i].SetData(id+(i+1), toggleNumber == (int)NobDefine.EventType.EVENTTYPE_CUMULATIVE ? true : false);

		// Hides cells beyond the active track's count, which matters when the other track is
		// longer.
		for (int i=questMaxCount; i<rewardList.Count; i++)
		{
			rewardList[i].gameObject.SetActive(false);
		}
	}

	public void Close()
	{
		transform.gameObject.SetActive(false);		
	}

	void OnClickReward()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.EVENT_QUEST_REWARD;
		req.event_quest_reward = new noblesse.Request.EventQuestReward();

		req.event_quest_reward.quest_type = m_sendSeverGoalType;

		// Claims the entry one past the last quest: with 12 quests the index sent is base + 13.
		int buttonIndex = Singleton<WorldData>.Instance.m_tableLoader.GetEventQuestCount(m_sendSeverGoalType) + 1;
		req.event_quest_reward.quest_index = m_sendSeverGoalType == (int)NobDefine.EventType.EVENTTYPE_STEP ? 
			NobDefine.Constant.EventGuideIndex + buttonIndex : NobDefine.Constant.EventAchieveIndex + buttonIndex;

		// The same handler receives both the success and the failure callback.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveReward, OnReciveReward, true);
	}

	void OnReciveReward(noblesse.Response res)
	{
		switch(res.result)
		{
		case noblesse.Response.Result.SUCCESS:
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
			// Flags the lobby present list for a refresh.
			EventLobbyPresent.instance.IsRefresh = true;
			if (m_sendSeverGoalType == (int)NobDefine.EventType.EVENTTYPE_CUMULATIVE)
			{
				Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward = false;
				// Setting the finish marker makes later progress show as full and keeps the claim
				// button disabled.
				Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index = NobDefine.Constant.EventFinishIndex;
				windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI((int)NobDefine.EventType.EVENTTYPE_CUMULATIVE);
			}
			else if (m_sendSeverGoalType == (int)NobDefine.EventType.EVENTTYPE_STEP)
			{
				Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward = false;
				Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index = NobDefine.Constant.EventFinishIndex;
				windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI((int)NobDefine.EventType.EVENTTYPE_STEP);
			}
			// Set after UpdateUI so the button ends disabled no matter what UpdateUI computed.
			m_btnReceive.GetComponent<UISprite>().spriteName = "BTN_014";
			m_btnReceive.GetComponent<BoxCollider>().enabled = false;
			break;

		// Results not listed below have no handling and show no message.
		case noblesse.Response.Result.QUEST_ACTION_LACK:	//퀘스트 미완료
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_185"));
			break;

		case noblesse.Response.Result.ACCESS_TIME_ERROR:	// 이벤트 시간대가 아님
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
			break;

		case noblesse.Response.Result.DUPLICATION_REWARD:	// 보상 받은 상황
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187"));
			break;
		}
	}
}
