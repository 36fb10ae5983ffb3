/*
 * Manages one cell of the play-time reward panel. Init caches the child widgets and must run
 * before SetData, which loads the access-event table row and the reward item's name and icon.
 * EventPlayingGame.UpdateUI drives the cell's look through OnDarkActive and then
 * OnBackgroundActiveColor. The receive button sends an ACCESS_REWARD request that includes any
 * pending access-event quest clears. On success the handler records this row as the last claimed
 * one, animates the complete mark and redraws the parent panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayingGameRewardData : MonoBehaviour {

	private Transform		m_transform;

	private UILabel		m_lbTime;
	private UILabel 	m_lbRewardAmount;
	private UISprite	m_spRewardIcon;
	private NoblessButton 	m_btnReceive;

	private GameObject	m_dark;
	private UISprite	m_spRound;
	private GameObject	m_complete;

	private NobTableData.AccessEventTableData m_tableData;
	public NobTableData.AccessEventTableData TableData
	{
		get
		{
			return m_tableData;
		}
	}

	public void Init()
	{
		m_transform = transform;

		m_lbTime = m_transform.FindChild("lbTime").GetComponent<UILabel>();

		m_lbRewardAmount = m_transform.FindChild("lbRewardAmount").GetComponent<UILabel>();
		m_spRewardIcon = m_transform.FindChild("RewardIcon").GetComponent<UISprite>();
		
		m_btnReceive = m_transform.FindChild("Btn_Receive").GetComponent<NoblessButton>();
		m_btnReceive.setMethod(gameObject, "OnClickRewardReceive", string.Empty, string.Empty);

		m_dark = m_transform.FindChild("SpDark").gameObject;
		m_spRound = m_transform.FindChild("Round").GetComponent<UISprite>();

		m_complete = m_transform.FindChild("Complete").gameObject;
	}

	public void SetData(int table_id)
	{
		m_tableData = Singleton<WorldData>.Instance.m_tableLoader.GetAccessEventTableData(table_id);
		NobTableData.ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_tableData.RewIndex);

		// AccessTime is divided by 60 for display, so 3600 shows as 60.
		m_lbTime.text = string.Format(LanguageManager.GetText("UiText_190"), m_tableData.AccessTime / 60);

		m_lbRewardAmount.text = Util.CombineString( new string[]{itemTableData.name, " ", Util.NumToCommaStr(m_tableData.RewAmount)} );
		m_spRewardIcon.spriteName = m_tableData.RewIcon;
	}

	/// <summary>
	/// isComplete selects the button sprite, and isReceive shows the complete mark and sets the
	/// final ring color.
	/// </summary>
	public void OnDarkActive(bool b, bool isComplete = false, bool isReceive = false)
	{
		m_spRound.color = b ? Color.black : new Color ( 0.039f, 0.69f, 1f );
		m_btnReceive.GetComponent<UISprite>().spriteName = isComplete ? "BTN_012" : "BTN_014";
		m_dark.gameObject.SetActive(b);

		m_spRound.color = isReceive ? new Color ( 0.039f, 0.69f, 1f ): Color.black;
		m_complete.SetActive(isReceive);	
	}

	/// <summary>
	/// isClick selects a white or blue background. Because this runs after OnDarkActive, isDark
	/// decides the final state of the dark overlay.
	/// </summary>
	public void OnBackgroundActiveColor(bool isClick, bool isDark)
	{
		m_transform.GetComponent<UISprite>().color = isClick ? Color.white :  new Color ( 0.039f, 0.69f, 1f );
		m_dark.gameObject.SetActive(isDark);
	}

	public void OnClickRewardReceive()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.ACCESS_REWARD;
		req.access_reward = new noblesse.Request.AccessReward();
		req.access_reward.event_info = new noblesse.Common.EventQuestAction();

		List<noblesse.Common.EventQuestAction.UpdateAction> questList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_ACCESS_EVENT);

		// event_update tells the server whether update_list carries pending access-event clears.
		if (questList.Count.Equals(0))
		{
			req.access_reward.event_info.event_update = false;
		}
		else
		{
			req.access_reward.event_info.event_update = true;
			req.access_reward.event_info.update_list.AddRange(questList);
		}

		// The server is told which row is being claimed.
		req.access_reward.access_index = TableData.tableIndex;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveAccessReward, ReciveAccessReward, true);
	}

	void ReciveAccessReward(noblesse.Response res)
	{
		switch (res.result)
		{
		case noblesse.Response.Result.SUCCESS:
			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
			// Recording this row as the last claimed one makes the parent's redraw show it as
			// claimed and makes the next row eligible.
			Singleton<WorldData>.Instance.m_playerData.PlayingInfo.LastRewardIdx = m_tableData.tableIndex;
			CompleteScale();
			break;

		case noblesse.Response.Result.ACCESS_TIME_ERROR:	// 이벤트 시간대가 아님
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
			break;
			
		// Results not listed here show no message.
		case noblesse.Response.Result.PREVIOUS_INDEX_ERROR:		//이전 보상 수령 하지 않음
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_191"));
			break;
		}
	}	

	void CompleteScale()
	{
		// The mark starts at double size and shrinks to normal size over 0.2 seconds with
		// ease-out.
		m_complete.transform.localScale = Vector3.one * 2f;
		m_complete.SetActive(true);
		Hashtable args = new Hashtable();
		args.Add("scale", Vector3.one);
		args.Add("islocal", true);
		args.Add("time", 0.2f);
		args.Add("easetype", iTween.EaseType.easeOutQuad);
		iTween.ScaleTo(m_complete, args);

		CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
		// Redraws the whole panel through the window's instance, not only this cell.
		windowNoblessEvent.Instance.m_EventPlayingGame.UpdateUI();
	}
}
