/*
 * Builds the list of goal updates that a player action of a given type should report, and later
 * adds progress counts to the achievement and guide events that matched. GetEventQuestClearList
 * clears and refills one shared list and sets isGoal and isGoalTime. SetEventQuestClearData reads
 * those two flags, so the list call must come first for the counts to reach the right events.
 * Callers get the same list instance back each time, so its contents change on the next call.
 */
using UnityEngine;
using System.Collections.Generic;
using static noblesse.Common;

public class EventQuestManager : Singleton<EventQuestManager>
{
    /// <summary>
    /// Reused across calls and created in Init, so GetEventQuestClearList needs Init to have run
    /// first.
    /// </summary>
    private List<EventQuestAction.UpdateAction> m_updateActionList;

    /// <summary>
    /// Set when the guide event matched the last queried action type; isGoalTime does the same for
    /// the achievement event.
    /// </summary>
    public bool isGoal;
    public bool isGoalTime;

    public override void Init()
    {
        base.Init();
        m_updateActionList = new List<EventQuestAction.UpdateAction> ();
    }

    void OnDestroy()
    {
        m_updateActionList = null;
    }

    public List<EventQuestAction.UpdateAction> GetEventQuestClearList(NobDefine.Quest_ActionType actionType)
    {
        if (actionType.Equals (null))
        {
            Debug.LogError("Not Define Quest_ActionType : " + actionType);
        }
        else
        {
            m_updateActionList.Clear();

            isGoal = false;
            isGoalTime = false;
            PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
            // The achievement entry is added only while its reward is not yet earned; last_index 3
            // gives goal_index 4, the next step.
            if (playerData.AchieveInfo.EventInfo.action_id.Equals((int)actionType) && !playerData.AchieveInfo.isReward)
            {
                EventQuestAction.UpdateAction info = new EventQuestAction.UpdateAction();
                isGoalTime = true;
                info.goal_type = 2;
                info.goal_index = playerData.AchieveInfo.EventInfo.last_index + 1;
                m_updateActionList.Add(info);
            }

            if (playerData.GuideInfo.EventInfo.action_id.Equals((int)actionType) && !playerData.GuideInfo.isReward)
            {
                EventQuestAction.UpdateAction info = new EventQuestAction.UpdateAction();
                isGoal = true;
                info.goal_type = 1;
                info.goal_index = playerData.GuideInfo.EventInfo.last_index + 1;
                m_updateActionList.Add(info);
            }

            // A step quest index of zero means this action type has no requested step quest, so no
            // type 4 entry is added.
            if (!playerData.m_questData.GetRequestStepQuestIndex(actionType).Equals(0))
            {
                EventQuestAction.UpdateAction info = new EventQuestAction.UpdateAction();
                info.goal_type = 4;
                info.goal_index = playerData.m_questData.GetRequestStepQuestIndex(actionType);
                m_updateActionList.Add(info);
            }
        }
        return m_updateActionList;
    }
    
    public void SetEventQuestClearData(int count)
    {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        // These flags come from the most recent GetEventQuestClearList call.
        if (isGoalTime)
        {
            playerData.AchieveInfo.EventInfo.action_cnt += count;
            if (playerData.AchieveInfo.EventInfo.action_cnt < playerData.AchieveInfo.tableData.TermsAmount)
            {
                playerData.AchieveInfo.isReward = false;
            }
            else
            {
                // The navigation event is shown only on the update that first reaches the target.
                // With TermsAmount 10, action_cnt 8 and count 3, the sum 11 passes while isReward
                // is still false, so EventShow runs once and isReward becomes true; later updates
                // skip it.
                if (!playerData.AchieveInfo.isReward)
                {
                    Singleton<NaviManager>.Instance.EventShow(playerData.AchieveInfo.tableData);
                }
                playerData.AchieveInfo.isReward = true;
            }
        }

        if (isGoal)
        {
            // Guide progress follows the same threshold rule as the achievement block above.
            playerData.GuideInfo.EventInfo.action_cnt += count;
            if (playerData.GuideInfo.EventInfo.action_cnt < playerData.GuideInfo.tableData.TermsAmount)
            {
                playerData.GuideInfo.isReward = false;
            }
            else
            {
                if(!playerData.GuideInfo.isReward)
                {
                    Singleton<NaviManager>.Instance.EventShow(playerData.GuideInfo.tableData);
                }
                playerData.GuideInfo.isReward = true;
            }
            playerData.GuideInfo.isReward = playerData.GuideInfo.EventInfo.action_cnt < playerData.GuideInfo.tableData.TermsAmount ? false : true;
        }
    }
}
