using noblesse;
using NobTableData;
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Daily Dungeon Manager
/// </summary>
public class DungeonManager_Daily : DungeonManager
{
	/// <summary>
	/// Send, View 객체와 상호작용하기
	/// </summary>
	protected override void SendEnd()
	{
		// The dungeon id is read before the request is built, from the mode's most recent index,
		// so it names the run being ended.
		int dungeonId = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx;

		// Send
		// {@ Send
		Request req = new Request();
		req.command = noblesse.Request.Command.END_DAILY_DUNGEON;
		req.end_daily_dungeon = new noblesse.Request.EndDailyDungeon();

		// Set Event Info
		{
			req.end_daily_dungeon.event_info = new Common.EventQuestAction();

			List<Common.EventQuestAction.UpdateAction> listEvent =
				Singleton<EventQuestManager>.Instance.GetEventQuestClearList(
					NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_CLEAR);

			// An empty clear list sends event_update false and no entries; otherwise every pending
			// clear action goes in the request.
			if(listEvent.Count == 0)
			{
				req.end_daily_dungeon.event_info.event_update = false;
			}
			else
			{
				req.end_daily_dungeon.event_info.event_update = true;
				req.end_daily_dungeon.event_info.update_list.AddRange(listEvent);
			}
		}

		req.end_daily_dungeon.dungeon_id		= dungeonId;
		req.end_daily_dungeon.team_index		= (int) Singleton<WorldData>.Instance.m_playerData.CurDeckNum();

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);

		// }@
	}
	protected override void OnReciveEnd(Response res)
	{
		// Base handling runs first; the local ticket, clear and reward updates below happen only
		// once the server has answered.
		base.OnReciveEnd(res);

		// Event Update
		Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

		// Update Quest
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(
				NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_CLEAR, 1, false);
		}

		SetFreeze(false);

		Response.EndDailyDungeon		msgObj				= res.end_daily_dungeon;
		MapInfoData						mapData				= MapManager.GetMapInfo();
		PlayerData						playerData			= Singleton<WorldData>.Instance.m_playerData;

		// Use Action Point
		playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily, -msgObj.use_ticket);

		// Set Cleared Flag
		playerData.m_StageData.AddClearDailyIdx((NobDefine.DAY_DUNGEON_FLAG)mapData.groupIndex, mapData.tableIndex);

		// Reward Update 
		ProcessResultReward(msgObj.reward_list);

		// UI
		UIManager.ShowResultDaily((bool)m_isWin, msgObj);

		// DungeonEnd
		base.Invoke("OnFinish", 3.0f);
	}

	protected override string GetStageMainStr()
	{
		MapInfoData mapData = MapManager.GetMapInfo();
		// For a map name such as "3-2" the main label is "3" and the sub label "2". With no "-",
		// LastIndexOf gives -1 and the main label is empty.
		int idx = mapData.mapName.LastIndexOf ("-");

		return mapData.mapName.Substring (0, Math.Max (idx, 0));
	}
	
	protected override string GetStageSubStr()
	{
		MapInfoData mapData = MapManager.GetMapInfo();

		// The +1 skips the dash; with no dash it becomes 0 and the whole name is returned.
		int idx = mapData.mapName.LastIndexOf ("-")+1;

		return mapData.mapName.Substring (idx);
	}
}
