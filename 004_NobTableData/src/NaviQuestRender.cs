/*
 * Draws a single banner from a NaviData: a label on a tinted button that fades in and out. A click
 * opens the UI tied to the banner type, directly in the lobby or through a return to main from the
 * dungeon. SetData is the yellow path used by NaviManager's queue; it also removes the entry from
 * the manager's list and the player's completed quests. EventSetData only draws, in red. The fade
 * is chained with Invoke: fade to visible over one second, start fading away two seconds later,
 * then Close two seconds after that.
 */
using UnityEngine;

public class NaviQuestRender : MonoBehaviour
{
	Transform			m_transform;

	UILabel		 		m_lbMsg;
	NoblessButton		m_btnNavi;

	NobDefine.NavigationType m_naviType;

	/// <summary>
	/// Stops DarkAniPlay from restarting the fade while a banner is up; only Close and Init reset
	/// it.
	/// </summary>
	bool				isPlaying = false;

	public void Init()
	{
		m_transform = this.transform;
		
		m_lbMsg = m_transform.FindChild("msg").GetComponent<UILabel>();
		m_btnNavi = m_transform.FindChild("background").GetComponent<NoblessButton>();
		m_btnNavi.setMethod(this.gameObject, "OnClickNavigation");
		isPlaying = false;
		
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	public void SetData(NaviData naviData)
	{
		// This removal is what lets NaviManager.ShowCoroutine move on to the next entry.
		Singleton<NaviManager>.Instance.m_naviDataList.Remove(naviData);
		m_btnNavi.GetComponent<UISprite>().gradientTop = new Color(1f, 0.847f, 0f);
		m_btnNavi.GetComponent<UISprite>().gradientBottom= new Color(1f, 1f, 1f);
		m_btnNavi.GetComponent<UISprite>().color = new Color(1f, 0.807f, 0f);
		
		if (naviData.naviQuest != null)
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.CompleteQuestList.Remove(naviData.naviQuest);
		}
		m_naviType = naviData.naviType;
		m_lbMsg.text = naviData.naviMsg;
		// If a fade is already running, only the text and colours change, and the scheduled Close
		// still ends it.
		DarkAniPlay();
	}

	public void EventSetData(NaviData naviData)
	{
		m_btnNavi.GetComponent<UISprite>().gradientTop = new Color(1f,0f,0f);
		m_btnNavi.GetComponent<UISprite>().gradientBottom= new Color(1f, 1f, 1f);
		m_btnNavi.GetComponent<UISprite>().color = new Color(1f, 0f, 0f);
		m_naviType = naviData.naviType;
		m_lbMsg.text = naviData.naviMsg;
		NGUITools.SetActive(m_transform.gameObject, true);
		OnFadeOut();
	}

	void OnClickNavigation()
	{
		// Clicks are ignored during a continue, for level-up banners, and while the gacha popup is
		// open.
		if (Singleton<ContinueManager>.Instance.IsContinue) return;

		if (m_naviType == NobDefine.NavigationType.Account_Level_Up) return;

		if (PopupGacha.instance != null && PopupGacha.instance.gameObject.activeSelf) return;
		
		StopCoroutine("ShowCoroutine");
		// Hiding here neither resets isPlaying nor cancels the pending Invoke calls, so the
		// scheduled Close still runs later.
		NGUITools.SetActive(m_transform.gameObject, false);
        if (Singleton<WorldData>.Instance.curScene == "Lobby")
		{
			if (m_naviType == NobDefine.NavigationType.Quest_Complete)
			{
                LobbyUIManager.Instance.ClearUI();
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.Quest);
			}
            else if (m_naviType == NobDefine.NavigationType.Meet_Challenge_Mode)
			{
				LobbyUIManager.Instance.ClearUI();
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.SelectExtraMode);
			}
            else if (m_naviType == NobDefine.NavigationType.Meet_Account_Skill)
			{
                LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.AccountSkill);
			}
            else if (m_naviType == NobDefine.NavigationType.Nobless_Event)
			{
                LobbyUIManager.Instance.ClearUI();
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.EventUI);
			}
            else if (m_naviType == NobDefine.NavigationType.Special_Event_Quest)
			{
                LobbyUIManager.Instance.ClearUI();
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.SpecialEvent);
			}
		}
        else
		{
			// Outside the lobby, the target UI is passed as a reservation to GoToMain instead of
			// being opened directly.
			if (m_naviType == NobDefine.NavigationType.Quest_Complete)
			{
                DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.Quest);
			}
            else if (m_naviType == NobDefine.NavigationType.Meet_Challenge_Mode)
			{
                DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.SelectExtraMode);
			}
            else if (m_naviType == NobDefine.NavigationType.Meet_Account_Skill)
			{
                DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.AccountSkill);
			}
            else if (m_naviType == NobDefine.NavigationType.Nobless_Event)
			{
				DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.Event);
			}
            else if (m_naviType == NobDefine.NavigationType.Special_Event_Quest)
			{
				DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.SpecialEvent);
			}
		}
	}

	public void Close()
	{
		isPlaying = false;
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	public void DarkAniPlay()
	{
		if (isPlaying == false)
		{
			isPlaying = true;
			NGUITools.SetActive(m_transform.gameObject, true);
			OnFadeOut();
		}
	}

	void OnFadeOut()
	{
		// Starts at alpha 0 and tweens to fully visible over one second; OnFadeIn follows two
		// seconds later.
		m_transform.GetComponent<UIPanel>().alpha = 0;
		TweenAlpha.Begin(m_transform.gameObject, 1f, 1f);
		this.Invoke("OnFadeIn", 2f);
	}
	
	void OnFadeIn()
	{
		// Tweens back to alpha 0 over one second and calls Close two seconds later, about four
		// seconds after the fade began, within NaviManager's five-second wait.
		TweenAlpha.Begin(m_transform.gameObject, 1f, 0f);
		this.Invoke("Close", 2f);
	}
}
