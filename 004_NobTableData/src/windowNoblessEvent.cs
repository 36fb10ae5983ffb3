/*
 * Event window whose four tabs switch among three panels: play-time event, achievement quests and
 * action points. Init connects each Menu/Toggle_n tab to onClickToggle, hides its new icon and
 * initialises the panels, giving the fourth tab to the action-point panel. Show sets two of the
 * new icons from player data and selects the first tab. The tab with index 2 fetches the event
 * quest list from the server before showing the achievement panel in mode 2, while index 3 shows
 * that panel in mode 1 straight away.
 */
using noblesse;
using static noblesse.Common;
using System.Collections.Generic;
using UnityEngine;

public class windowNoblessEvent : WindowBase
{
    private Transform m_transform;

    /// <summary>
    /// Assigned in Init.
    /// </summary>
    public static windowNoblessEvent Instance = null;

    /** 이벤트 플레이 타임 */
    public EventPlayingGame m_EventPlayingGame = null;
    public EventAchieveQuest m_EventAchieveQuest = null;
    public EventActionPoint m_EventActionPoint = null;
    /// <summary>
    /// Tabs in path order, Toggle_1 to Toggle_4 at list indexes 0 to 3. onClickToggle chooses
    /// panels by UIToggleAddOn.m_Index (1 to 4) rather than by list position.
    /// </summary>
    List<NoblessToggle> toggles = null;

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    private void Init()
    {
        Instance = this;

        m_transform = transform;

        toggles = new List<NoblessToggle>();

        string path = string.Empty;

        for (int i = 0; i < 4; i++)
        {
            path = "Menu/Toggle_" + (i + 1);
            NoblessToggle toggle = m_transform.FindChild(path).GetComponent<NoblessToggle>();
            toggle.transform.FindChild("NewIcon").gameObject.SetActive(false);
            uiToggleOnChange(toggle, toggle.gameObject);

            toggles.Add(toggle);
        }

        m_EventPlayingGame = m_transform.FindChild("EventPlayingGame").GetComponent<EventPlayingGame>();
        m_EventPlayingGame.Init();

        m_EventAchieveQuest = m_transform.FindChild("EventAchieve").GetComponent<EventAchieveQuest>();
        m_EventAchieveQuest.Init();

        m_EventActionPoint = m_transform.FindChild("EventActionPoint").GetComponent<EventActionPoint>();
        m_EventActionPoint.Init(toggles[3]);
    }

    private void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        EventDelegate.Parameter pt = new EventDelegate.Parameter();
        pt.obj = obj;
        EventDelegate dg = new EventDelegate(this, "onClickToggle");
        dg.parameters[0] = pt;
        EventDelegate.Add(toggle.onChange, dg);
    }

    public override void Show()
    {
        base.Show();

        // GetNewIcon takes a list index, so positions 1 and 2 are the second and third tabs.
        GetNewIcon(1).gameObject.SetActive(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward);
        GetNewIcon(2).gameObject.SetActive(Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward);

        toggles[0].NobOnClick(false);
    }

    private void onClickToggle(GameObject obj)
    {
        // A tab turned off (as each other tab is when it starts) opens no page.
        if (!obj.GetComponent<NoblessToggle>().value)
            return;
        for (int i = 0; i < toggles.Count; i++)
        {
            toggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
        }

        if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(1))
        {
            m_EventPlayingGame.Show();
            m_EventAchieveQuest.Close();
            m_EventActionPoint.Close();
        }
        else if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(2))
        {
            // No panel changes until the reply arrives, and a failed reply leaves the panels as
            // they were.
            GetEventQuestList();
        }
        else if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(3))
        {
            m_EventPlayingGame.Close();
            m_EventAchieveQuest.Show(1);
            m_EventActionPoint.Close();
        }
        else if (obj.GetComponent<UIToggleAddOn>().m_Index.Equals(4))
        {
            m_EventPlayingGame.Close();
            m_EventAchieveQuest.Close();
            m_EventActionPoint.Show();
        }
    }

    /// <summary>
    /// Returns the NewIcon child of the tab at list index pos (0 to 3), or null before Init.
    /// </summary>
    public GameObject GetNewIcon(int pos)
    {
        if (toggles == null)
            return null;

        return toggles[pos].transform.FindChild("NewIcon").gameObject;
    }

    /* -----------12030003 GET_EVENT_QUEST_LIST--------------*/
    public void GetEventQuestList()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.EVENT_QUEST_LIST;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEventQuestList, null, true);
    }
    private void OnReciveEventQuestList(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            for (int i = 0; i < res.event_quest_list.quest_info_list.Count; i++)
            {
                noblesse.Common.EventQuestInfo data = res.event_quest_list.quest_info_list[i];
                // Only entries with event_type 2 are written into AchieveInfo; all other entries
                // are ignored.
                if (data.event_type == 2)
                {
                    Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(data);
                }
            }

            // When no reply entry set EventInfo, AchieveInfo falls back to the constant event
            // index, so the panel always has data to show.
            if (Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo == null)
                Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(NobDefine.Constant.EventAchieveIndex);

            m_EventPlayingGame.Close();
            m_EventAchieveQuest.Show(2);
            m_EventActionPoint.Close();
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
            return;
        }
    }
}
