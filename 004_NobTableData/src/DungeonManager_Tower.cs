/*
 * Runs the end of a tower dungeon over the shared DungeonManager flow. Init works out whether the
 * recent stage is at or beyond the furthest recorded tower stage, before the base setup runs.
 * SendEnd reports the stage together with any cleared tower event quest actions. OnReciveEnd
 * applies the rewards, raises the furthest-stage record and shows the result.
 */
using noblesse;
using static noblesse.Common;
using static noblesse.Define;
using System.Collections.Generic;
using UnityEngine;

public class DungeonManager_Tower : DungeonManager
{
    private bool m_isFirst = false;
    public override void Init()
    {
        if (Singleton<DialogueManager>.isInit)
            Singleton<DialogueManager>.Instance.DestroyUI();

        int lastIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Tower).LastIdx;
        // When no tower stage is recorded, LastIdx is 0 and 4000 is used instead. Recent 4000 with
        // LastIdx 0 sets m_isFirst true; recent 4003 with LastIdx 4005 sets it false.
        lastIdx = lastIdx == 0 ? 4000 : lastIdx;
        int recentIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.stageIndex;
        m_isFirst = recentIdx >= lastIdx;

        base.Init();
    }

    protected override void SendEnd()
    {
        int tableIndex = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx;

        Request req = new Request();
        req.command = Request.Command.END_TOWER_DUNGEON;
        req.end_tower_dungeon = new Request.EndTowerDungeon();
        req.end_tower_dungeon.event_info = new EventQuestAction();
        // This local list hides the inherited field of the same name, so the inherited
        // m_updateActionList is not touched here.
        List<EventQuestAction.UpdateAction> m_updateActionList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_CLEAR);
        if (m_updateActionList.Count == 0)
        {
            req.end_tower_dungeon.event_info.event_update = false;
        }
        else
        {
            req.end_tower_dungeon.event_info.event_update = true;
            req.end_tower_dungeon.event_info.update_list.AddRange(m_updateActionList);
        }
        req.end_tower_dungeon.stage_id = tableIndex;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd);
    }

    protected override void OnReciveEnd(Response res)
    {
        base.OnReciveEnd(res);

        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_CLEAR, 1);

        Response.EndTowerDungeon data = res.end_tower_dungeon;
        ProcessResultReward(data.reward_list);
        
        int lastIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Tower).LastIdx;
        int tableIndex = MapManager.GetMapInfo().tableIndex;
        // LastIdx is only ever raised, so replaying an earlier stage keeps the record.
        if(tableIndex > lastIdx)
        {
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetLastInfo(DungeonMode.Tower, tableIndex);
        }

        UIManager.ShowResultTower(m_isWin, data, data.SendPost);

        if(!res.end_tower_dungeon.adventure_index.Equals(0))
        {
            CommonMsgBox.ShowToastMessage("새로운 탐험지역이 발견되었습니다");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_tower_dungeon.adventure_index;
        }
        // OnFinish is called by name through Invoke three seconds after the result screen opens.
        Invoke("OnFinish", 3.0f);
    }
}
