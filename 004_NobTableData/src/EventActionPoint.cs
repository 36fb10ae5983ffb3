/*
 * Shows an eight-step reward ladder for spending story action points, driven by the player's quest
 * progress from the server. When USE_ACTION_POINT_EVENT is off, Init hides the tab and does
 * nothing else. Otherwise it binds cells 1 to 8 to table ids 550101 to 550108 and requests the
 * event quest list. The response sets LastRewardIndex and UsingAmount, and UpdateUI then marks
 * each cell as claimed, claimable or locked and sets the new-reward icons.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventActionPoint : MonoBehaviour
{
	public bool USE_ACTION_POINT_EVENT;

	List<ActionPointRewardData>		rewardList;
	private UILabel		m_lbUseCount;

	public int LastRewardIndex
	{
		get;
		set;
	}

	public int UsingAmount
	{
		get;
		set;
	}

	const int MAX_EVENT_COUNT = 8;

	/// <summary>
	/// Result of the last UpdateUI; IsNewReward reports it.
	/// </summary>
	bool m_isNewReward;

	public void Init(NoblessToggle toggle)
	{
		if (!USE_ACTION_POINT_EVENT)
		{
			toggle.gameObject.SetActive(false);
			return;
		}

		rewardList = new List<ActionPointRewardData>();

		for (int i=0; i<MAX_EVENT_COUNT; i++)
		{
			ActionPointRewardData data = transform.FindChild( (i+1).ToString() ).GetComponent<ActionPointRewardData>();
			data.Init(this);
			data.SetData(550101 + i);
			rewardList.Add(data);
		}
		m_lbUseCount = transform.FindChild("lbRemainTime").GetComponent<UILabel>();

		RequestEventList();
	}
	
	public void RequestEventList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_QUEST_LIST;
		req.get_quest_list = new noblesse.Request.GetQuestList();
		req.get_quest_list.quest_type = (int)NobDefine.Quest_Type.Quest_Event;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveSpecialEventList1, null, false);
	}

	void OnReceiveSpecialEventList1(noblesse.Response res)
	{
		// An empty list means no progress yet, so both values reset to zero.
		if (res.get_quest_list.action_list.Count.Equals(0))
		{
			LastRewardIndex = 0;
			UsingAmount = 0;
		}
		else
		{
			for (int i=0; i<res.get_quest_list.action_list.Count; i++)
			{
				// If several entries match, the last one wins; if none match, the earlier values
				// are kept.
				if (res.get_quest_list.action_list[i].action_id == (int)NobDefine.Quest_ActionType.QUEST_TYPE_USE_STORY_ACTIONPOINT)
				{
					LastRewardIndex = res.get_quest_list.action_list[i].last_reward;
					UsingAmount = res.get_quest_list.action_list[i].action_count;
				}
			}
		}

		UpdateUI();
	}

	public void Show()
	{
		gameObject.SetActive(true);
		RequestEventList();
	}

	public void Close()
	{
		transform.gameObject.SetActive(false);		
	}

	public void UpdateUI()
	{
		m_lbUseCount.text = string.Format(LanguageManager.GetText("UiText_988"), Util.IntToStrBySpecificCulture(UsingAmount));

		m_isNewReward = false;

		// The next index that can be claimed: zero means nothing has been claimed, so the first
		// cell is next; after 550103 the next is 550104.
		int addindex = LastRewardIndex.Equals(0) ? rewardList[0].TableData.tableIndex : LastRewardIndex + 1;

		for (int i=0; i<rewardList.Count; i++)
		{
			ActionPointRewardData subData = rewardList[i];

			if (subData.TableData.tableIndex <= LastRewardIndex)
			{
				subData.OnDarkActive(true, true, true);
				subData.OnBackgroundActiveColor(false, true);
			}
			else if (subData.TableData.termsNumber <= UsingAmount && subData.TableData.tableIndex.Equals(addindex))
			{
				subData.OnDarkActive(true, true, false);
				subData.OnBackgroundActiveColor(false, false);

				m_isNewReward = true;
			}
			else 
			{
				subData.OnDarkActive(true, false, false);
				subData.OnBackgroundActiveColor(true, true);
			}
		}

		if (windowNoblessEvent.Instance.GetNewIcon(3) != null)
			windowNoblessEvent.Instance.GetNewIcon(3).SetActive(m_isNewReward);

		// This only turns the lobby icon on and never clears it.
		if (m_isNewReward)
			LobbyUIManager.Instance.underMenu.SetEventPlayingGameNewIcon(true);
	}

	public bool IsNewReward()
	{
		// Reports no new reward when the feature is off or nothing has been used, regardless of
		// the last UpdateUI.
		if (!USE_ACTION_POINT_EVENT || UsingAmount <= 0 ) return false;
		return m_isNewReward;
	}
}
