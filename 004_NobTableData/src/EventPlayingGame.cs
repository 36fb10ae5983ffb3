/*
 * Shows six play-time reward cells, bound to table ids 1 to 6, and marks each one from the
 * player's accumulated play time and last claimed index. Show activates the panel before calling
 * UpdateUI. UpdateUI skips all work while the panel is inactive, so it only repaints a visible
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventPlayingGame : MonoBehaviour {

	List<PlayingGameRewardData>		rewardList;
	private UILabel		m_lbRemainTime;

	public void Init()
	{
		rewardList = new List<PlayingGameRewardData>();

		for (int i=1; i<7; i++)
		{
			PlayingGameRewardData data = transform.FindChild( i.ToString() ).GetComponent<PlayingGameRewardData>();
			data.Init();
			data.SetData(i);
			rewardList.Add(data);
		}

		m_lbRemainTime = transform.FindChild("lbRemainTime").GetComponent<UILabel>();
	}

	public void Show()
	{
		gameObject.SetActive(true);
		UpdateUI();
	}

	public void Close()
	{
		transform.gameObject.SetActive(false);		
	}

	public void UpdateUI()
	{
		if (!gameObject.activeInHierarchy)
			return;
	
		float remainTime = Singleton<WorldData>.Instance.m_playerData.PlayingInfo.GetRealStackTime();
		// The cast applies before the division, so 150.7 seconds shows as 2 minutes.
		m_lbRemainTime.text = string.Format(LanguageManager.GetText("UiText_190"), (int) remainTime / 60);

		bool isReward = false;

		for (int i=0; i<rewardList.Count; i++)
		{
			PlayingGameRewardData subData = rewardList[i];

			if (subData.TableData.tableIndex <= Singleton<WorldData>.Instance.m_playerData.PlayingInfo.LastRewardIdx)
			{
				subData.OnDarkActive(true, true, true);
				subData.OnBackgroundActiveColor(false, true);
			}
			else if (subData.TableData.AccessTime <= remainTime && subData.TableData.tableIndex.Equals(Singleton<WorldData>.Instance.m_playerData.PlayingInfo.LastRewardIdx+1))
			{
				subData.OnDarkActive(true, true, false);
				subData.OnBackgroundActiveColor(false, false);
				isReward = true;
			}
			else 
			{
				subData.OnDarkActive(true, false, false);
				subData.OnBackgroundActiveColor(true, true);
			}
		}

		// Tab icon 0 follows whether a claimable cell exists.
		if (windowNoblessEvent.Instance.GetNewIcon(0) != null)
			windowNoblessEvent.Instance.GetNewIcon(0).SetActive(isReward);
	}
}
