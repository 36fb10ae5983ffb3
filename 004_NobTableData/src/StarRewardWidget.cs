/*
 * Drives a star-progress bar with reward slots for the current story act. Init builds one reward
 * slot under each button, SetSlider fills the slots from the act's star table and the player's
 * clear record, and clicks come back through OnClickRewardAccept. Each slot's StarRewardData holds
 * a claim state (0 enough stars, 1 claimed, 2 not enough stars), a star threshold and a reward id,
 * and all three steps read or write it. A successful claim records the reward id locally and
 * reruns SetSlider, so Init must run before anything else.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class StarRewardWidget : MonoBehaviour 
{
	UILabel m_lbTotalStar = null;
	UISprite m_spGuage = null;

	/// <summary>
	/// Button i owns slot i, DarkImg i and Complete i; the three per-button arrays are sized for
	/// four entries.
	/// </summary>
	NoblessButton[] m_btns = null;
	SlotData[] m_slots = new SlotData[4];

	Transform[] m_trDark = new Transform[4];
	Transform[] m_trComplete = new Transform[4];

	public void Init ()
	{
		m_lbTotalStar = transform.FindChild("Label").GetComponent<UILabel>();
		m_spGuage = transform.FindChild("SliderGroup/Guage").GetComponent<UISprite>();

		// The order GetComponentsInChildren returns decides which table column each button shows,
		// since SetSlider pairs button i with SST_StarReward[i] and SST_StarCount[i].
		m_btns = transform.FindChild("SliderGroup").GetComponentsInChildren<NoblessButton>();
		for(int i = 0; i < m_btns.Length; ++i)
		{
			GameObject slot = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
			
			slot.transform.parent = m_btns[i].transform;
			slot.transform.localPosition = Vector3.zero;
			slot.transform.localScale = Vector3.one * 0.5f;
			// StarRewardData is added to the slot object so the GameObject passed back on click
			// carries the claim state.
			slot.AddComponent<StarRewardData>();

			SlotData slotData = slot.GetComponent<SlotData>();
			// Registers this widget and the method name OnClickRewardAccept as the slot's click
			// target.
			slotData.Init(true, gameObject, "OnClickRewardAccept", false);

			m_slots[i] = slotData;

			m_trDark[i] = m_btns[i].transform.FindChild("DarkImg").transform;
			m_trComplete[i] = m_btns[i].transform.FindChild("Complete").transform;
		}
	}

	/// <summary>
	/// Finds the slot whose reward id matches a claimed reward id and returns its first match, or
	/// null when no slot matches.
	/// </summary>
	StarRewardData AlreadyStarReward(int checkIndex)
	{
		for( int i = 0; i < m_slots.Length; ++i)
		{
			if ( m_slots[i].GetComponent<StarRewardData>().Reward_Star_Index == checkIndex)
			{
				return m_slots[i].GetComponent<StarRewardData>();
			}
		}
		return null;
	}

	/// <summary>
	/// Redraws every slot in three passes: reset from the act's table, mark rewards already
	/// claimed, then set the rest from the star total.
	/// </summary>
	public void SetSlider(ClearStageList clearStage)
	{
		for( int i = 0; i < m_btns.Length; ++i)
		{
			m_btns[i].transform.FindChild("StarBox_Effect").gameObject.SetActive(false);

            // An act page below 1 falls back to act 1's star table.
            int actIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
            NobTableData.StoryStarTable data = actIdx < 1 ? Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(1) : Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(actIdx);
			
			
			// Only the first reward row is shown in the slot; the popup opened on click shows the
			// full list.
			List<NobTableData.RewardTableData> itemTables = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.SST_StarReward[i]);
			
			if ( itemTables[0].category.Equals(NobDefine.ITEM_CATEGORY.Character) == true )
			{
				CharData charData = new CharData(itemTables[0].itemIndex);
				m_slots[i].SetCharData(charData, false, false, false, false);
			}
			else
			{
				ItemData itemData = new ItemData(itemTables[0].itemIndex);
				itemData.amount = 0;
				m_slots[i].SetItemData(itemData, false, false, true);
			}
			
			m_slots[i].GetComponent<StarRewardData>().isReceiveAble = 2; // 2: Before Reaction Star, 1: Already Reward Receive
			m_slots[i].GetComponent<StarRewardData>().Reward_Star_Count = data.SST_StarCount[i];
			m_slots[i].GetComponent<StarRewardData>().Reward_Star_Index = data.SST_StarReward[i];

			// Reset look is dark and not complete until the passes below decide otherwise.
			m_trDark[i].gameObject.SetActive(true);
			m_trComplete[i].gameObject.SetActive(false);
		}
		
		// With no clear record nothing is claimed and the total is 0, shown as 0/60 with an empty
		// gauge.
		if ( clearStage == null )
		{
			float cnt = 0;
			m_lbTotalStar.text = Util.CombineString(new string[]{ cnt.ToString(), "/60"});
			m_spGuage.fillAmount = cnt / 60;
			return;
		}

		float star_cnt = (float)clearStage.Story_total_star;

        // More claimed rewards than slots stops the redraw after logging, so every slot keeps its
        // reset state of 2.
        if (clearStage.Star_Reward_List.Count > m_slots.Length)
        {
            Debuger.LogError("data miss match");
            return;
        }

		// Claimed rewards are marked first so the next pass skips them; state 1 shows Complete
		// over the dark image.
		for( int j = 0; j < clearStage.Star_Reward_List.Count; ++j)
		{
			StarRewardData starData = AlreadyStarReward(clearStage.Star_Reward_List[j]);
			if (starData != null)
			{
				starData.transform.parent.transform.FindChild("StarBox_Effect").gameObject.SetActive(false);
				starData.isReceiveAble = 1;
				starData.transform.parent.transform.FindChild("Complete").gameObject.SetActive(true);
				starData.transform.parent.transform.FindChild("DarkImg").gameObject.SetActive(true);
			}
		}
		
		// Each unclaimed slot becomes 0, with the box effect on and no dark image, once the total
		// reaches its threshold, otherwise 2 and dark; e.g. 25 stars against a threshold of 20
		// gives 0, against 30 gives 2.
		for( int j = 0; j < m_slots.Length; ++j)
		{
			StarRewardData starData = m_slots[j].GetComponent<StarRewardData>();
			
			if (starData.isReceiveAble != 1)
			{
				starData.isReceiveAble = star_cnt >= starData.Reward_Star_Count ? 0 : 2;
				starData.transform.parent.transform.FindChild("StarBox_Effect").gameObject.SetActive(star_cnt >= starData.Reward_Star_Count ? true : false);
                starData.transform.parent.transform.FindChild("Complete").gameObject.SetActive(false);
				starData.transform.parent.transform.FindChild("DarkImg").gameObject.SetActive(star_cnt >= starData.Reward_Star_Count ? false : true);
    		}
		}
		
		// Gauge fill is the total over 60, e.g. 45 stars gives 45/60 and 0.75.
		m_lbTotalStar.text = Util.CombineString(new string[]{ star_cnt.ToString(), "/60"});
		m_spGuage.fillAmount = star_cnt / 60;
	}

	/// <summary>
	/// The clicked slot's claim state picks the action: 1 shows a toast, 2 previews the reward
	/// list, and any other value asks the server to grant the reward.
	/// </summary>
	void OnClickRewardAccept(GameObject obj)
	{
        int isRepeat = obj.GetComponent<StarRewardData>().isReceiveAble;

		if (isRepeat == 1)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_352"));		
		}
		else if (isRepeat ==2)
		{
            
            int actIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
            NobTableData.StoryStarTable storyStarTbl = actIdx < 1 ? Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(1) : Singleton<WorldData>.Instance.m_tableLoader.GetStoryStarData(actIdx);

			// The table column is found by matching the slot's star threshold rather than its
			// position; the first equal count wins.
			for (int j = 0; j < storyStarTbl.SST_StarCount.Length; ++j)
			{
				if ( storyStarTbl.SST_StarCount[j] == obj.GetComponent<StarRewardData>().Reward_Star_Count)
				{
					
					List<NobTableData.RewardTableData> storyRewardTbl = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(storyStarTbl.SST_StarReward[j]);
					
					LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, storyRewardTbl, LanguageManager.GetText("UiText_353"), string.Empty, "UiText_631");
                    break;
				}
			}
		}
		else
		{
			// The request carries the star threshold, not the reward id; the reply supplies the
			// reward id.
			Request request = new Request();
			
			request.command = Request.Command.STORY_STAR_REWARD;
			request.story_star_reward = new Request.StoryStartReward();
            request.story_star_reward.act_num = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
			request.story_star_reward.reward_star = obj.GetComponent<StarRewardData>().Reward_Star_Count;
			// The same handler is given for success and failure, so ReceiveStoryStarReward sorts
			// out the result code.
			Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveStoryStarReward, ReceiveStoryStarReward, true);
		}
	}

	/// <summary>
	/// Handles the claim reply; result codes other than the four checked do nothing.
	/// </summary>
	void ReceiveStoryStarReward(Response res)
	{
		if (res.result == Response.Result.SUCCESS)
		{		
            ClearStageList stageList = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage);

            // The reward id is appended to the cached clear list before SetSlider runs, so the
            // redraw finds it through AlreadyStarReward and marks that slot claimed.
            stageList.Star_Reward_List.Add(res.story_star_reward.reward_id);
            List<NobTableData.RewardTableData> itemTables = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(res.story_star_reward.reward_id);
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, itemTables, LanguageManager.GetText("UiText_354"), string.Empty, "UiText_631");
            // Flags the present box for refresh and updates the top-menu post icon from that flag.
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            SetSlider(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage));
		}
		else if (res.result == Response.Result.STORY_STAR_LACK)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_355"));	
		}
		else if (res.result == Response.Result.FIELD_MISSING)
		{
			Debug.LogError("invalid res");
		}
		else if (res.result == Response.Result.DUPLICATION_REWARD)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_356"));	
		}
	}
}
