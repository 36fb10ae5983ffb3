/*
 * Runs the end of a story-mode dungeon on top of the shared DungeonManager flow. Init adds monster
 * rewards and draws the account buff buttons. SendEnd builds an END_STORY_STAGE request and
 * collects the cleared event quest actions into m_updateActionList. OnReciveEnd walks that same
 * list to advance the achievement and guide counters, then applies the server's level, experience,
 * rewards and clear records. The list is shared between the two calls, so SendEnd must run first
 * and the list must stay unchanged until the response arrives. Stage titles are split from the map
 * name at its last space.
 */
using noblesse;
using static noblesse.Common;
using static noblesse.Define;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DungeonManager_Story : DungeonManager
{
    public override void Init()
    {
        base.Init();
        //몬스터 리워드 세팅
        SetRewardMonster();

        //계정버프 계산
        UpdateAccountBuffList();
    }

    /// <summary>
    /// Recomputes the player's account buffs and creates one AccountBuffBtn for each buff that has
    /// table data and is not a Guild, PlayerSkill or Package buff. A null result returns before any
    /// UI change. An empty collection still moves the grid but adds no buttons.
    /// </summary>
    public void UpdateAccountBuffList()
    {
        var buffList = Singleton<WorldData>.Instance.m_playerData.UpdateAccountBuffList();
        if (buffList == null) return;

        var grid = UIManager.GetAccountBuffGrid();
        // The grid sits at y 250 when BuffFlag is None, and 54 units lower at y 196 otherwise. x
        // stays at -610 in both cases.
        if(Singleton<WorldData>.Instance.m_playerData.BuffFlag.Equals(NobDefine.Buff_Flag.None))
        {
            grid.localPosition = new Vector3(-610f, 250f, 0f);
        }
        else
        {
            grid.localPosition = new Vector3(-610f, 196f, 0f);
        }
        // count is the slot index passed to Show and advances only for buttons actually created,
        // so skipped buffs leave no gaps. For Guild, A, B, the A button gets slot 0 and the B
        // button slot 1.
        int count = 0;
        foreach (var item in buffList)
        {
            if (item.Value.tableData == null ||
                item.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.Guild) ||
                item.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.PlayerSkill)  ||
                item.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.Package))
                continue;

            // The prefab is loaded and instantiated once per shown buff. Init runs before Show,
            // which receives the buff, the parent grid and the slot index.
            var go = ResourcesLoader.Load("UI/Lobby/AccountBuffBtn") as GameObject;
            var buffBtn = UnityEngine.Object.Instantiate<GameObject>(go).GetComponent<AccountBuffBtn>();
            buffBtn.Init();
            buffBtn.Show(item.Value, grid, count);
            ++count;
        }
    }

    /// <summary>
    /// After the shared failure handling, the main buttons are shown again and any continue in
    /// progress is ended.
    /// </summary>
    protected override void OnFailedStart(Response res)
    {
        base.OnFailedStart(res);

        UIManager.ShowMainButton();
        Singleton<ContinueManager>.Instance.EndContinue();
    }

    /// <summary>
    /// Works only in Story mode. In any other mode it logs an error and sends nothing, so neither
    /// OnReciveEnd nor OnFailedEnd follows that call.
    /// </summary>
    protected override void SendEnd()
    {
        if (Mode != DungeonMode.Story)
        {
            Debuger.LogError("is not storymode");
            return;
        }

        Request req = new Request();
        req.command = Request.Command.END_STORY_STAGE;
        req.end_story_stage = new Request.EndStoryStage();

        req.end_story_stage.event_info = new EventQuestAction();
        // m_updateActionList is cleared here so that it holds only the actions sent with this
        // request. OnReciveEnd later iterates the same list to update counters, so it must not
        // change between the send and the response.
        isAppoint = 0;
        m_updateActionList.Clear();

        //이벤트퀘스트 정보 서버에 전송
        if(!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR).Count.Equals(0))
        {
            // Six quest action types are gathered in a fixed order: story stage clear, monster
            // kill, stage clear number, hero get, equip get and sub item get. Each list is fetched
            // twice, once to test for emptiness and once to append.
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR));
        }

        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET));
        }
        if (!Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_GET).Count.Equals(0))
        {
            m_updateActionList.AddRange(Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_GET));
        }
        // event_update tells the server whether update_list carries entries. With no cleared
        // actions the flag is false and update_list is left as created.
        if (m_updateActionList.Count == 0)
        {
            req.end_story_stage.event_info.event_update = false;
        }
        else
        {
            req.end_story_stage.event_info.event_update = true;
            req.end_story_stage.event_info.update_list.AddRange(m_updateActionList);
        }

        // StarCount is cast to int. stage_id is the story mode's RecentIdx, the stage just played,
        // and team_index is the current deck number.
        req.end_story_stage.star_cnt = (int)StarCount;
        req.end_story_stage.team_index = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        req.end_story_stage.stage_id = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Story).RecentIdx;

        // The request goes out with OnReciveEnd as the success callback and OnFailedEnd as the
        // failure callback.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd);
    }

    protected override void OnReciveEnd(Response res)
    {
        base.OnReciveEnd(res);

        //이벤트 보상 받기 가능 체크
        AchieveEventInfo achieveInfo = Singleton<WorldData>.Instance.m_playerData.AchieveInfo;
        GuideEventInfo guideInfo = Singleton<WorldData>.Instance.m_playerData.GuideInfo;

        // Each sent action is matched to its achieve event table row by goal_index, and actions
        // without a row are skipped. goal_type 2 updates the achievement info, goal_type 1 updates
        // the guide info, and any other goal_type changes nothing.
        for (int i = 0; i < m_updateActionList.Count; i++)
        {
            EventQuestAction.UpdateAction item = m_updateActionList[i];

            //업적 타입 확인
            NobTableData.AchieveEventTableData achieveEventTableData = Singleton<WorldData>.Instance.m_tableLoader.GetAchieveEventTableData(item.goal_index);
            if (achieveEventTableData == null) continue;

            // In each branch, Terms decides how action_cnt advances, and the result is then
            // compared with the table's TermsAmount. Reaching TermsAmount sets isReward, and the
            // navigation popup is shown only when isReward was false before. Falling short resets
            // isReward to false. Example: action_cnt 9, TermsAmount 10, Terms 11 adds 1 to reach
            // 10, so the popup shows once and isReward becomes true.
            if(item.goal_type == 2)
            {
                if (achieveEventTableData.Terms == 11)
                {
                    achieveInfo.EventInfo.action_cnt += 1;
                    if (achieveInfo.EventInfo.action_cnt >= achieveInfo.tableData.TermsAmount)
                    {
                        if (!achieveInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveInfo.tableData);
                        }
                        achieveInfo.isReward = true;
                    }
                    else
                    {
                        achieveInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 105)
                {
                    // Adds the monster amount of the story stage just played, looked up by
                    // RecentIdx. For example, action_cnt 40 plus monsterAmount 12 gives 52.
                    NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Story).RecentIdx);

                    achieveInfo.EventInfo.action_cnt += mapInfo.monsterAmount;
                    if (achieveInfo.EventInfo.action_cnt >= achieveInfo.tableData.TermsAmount)
                    {
                        if (!achieveInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveInfo.tableData);
                        }
                        achieveInfo.isReward = true;
                    }
                    else
                    {
                        achieveInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 104)
                {
                    // This branch assigns rather than adds: the counter becomes the story
                    // RecentIdx, so replaying a lower stage can lower it and turn isReward back to
                    // false.
                    achieveInfo.EventInfo.action_cnt = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Story).RecentIdx;

                    if (achieveInfo.EventInfo.action_cnt >= achieveInfo.tableData.TermsAmount)
                    {
                        if (!achieveInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveInfo.tableData);
                        }
                        achieveInfo.isReward = true;
                    }
                    else
                    {
                        achieveInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 32)
                {
                    // Counts the rewards in this response that are flagged as characters. Three
                    // character rewards add 3 to action_cnt.
                    int count = 0;
                    for (int z = 0; z < res.end_story_stage.reward_list.Count; z++)
                    {
                        if (res.end_story_stage.reward_list[z].is_character)
                        {
                            count++;
                        }
                    }

                    achieveInfo.EventInfo.action_cnt += count;

                    if (achieveInfo.EventInfo.action_cnt >= achieveInfo.tableData.TermsAmount)
                    {
                        if (!achieveInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveInfo.tableData);
                        }
                        achieveInfo.isReward = true;
                    }
                    else
                    {
                        achieveInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 42)
                {
                    // Counts non-character rewards with a nonzero item_uid whose table
                    // inventoryType is Item. Each such reward is wrapped in ItemData to reach its
                    // table data.
                    int count = 0;
                    for (int z = 0; z < res.end_story_stage.reward_list.Count; z++)
                    {
                        if (!res.end_story_stage.reward_list[z].is_character &&
                        res.end_story_stage.reward_list[z].item_uid != 0)
                        {
                            ItemData itemData = new ItemData(res.end_story_stage.reward_list[z]);
                            if (itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
                            {
                                count++;
                            }
                        }
                    }

                    achieveInfo.EventInfo.action_cnt += count;

                    if (achieveInfo.EventInfo.action_cnt >= achieveInfo.tableData.TermsAmount)
                    {
                        if (!achieveInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(achieveInfo.tableData);
                        }
                        achieveInfo.isReward = true;
                    }
                    else
                    {
                        achieveInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 72)
                {
                    // Same count as the Item branch, but only rewards whose inventoryType is
                    // SubItem are counted.
                    int count = 0;
                    for (int z = 0; z < res.end_story_stage.reward_list.Count; z++)
                    {
                        if (!res.end_story_stage.reward_list[z].is_character &&
                        res.end_story_stage.reward_list[z].item_uid != 0)
                        {
                            ItemData itemData = new ItemData(res.end_story_stage.reward_list[z]);
                            if (itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.SubItem)
                            {
                                count++;
                            }
                        }
                    }

                    achieveInfo.EventInfo.action_cnt += count;

                    if (achieveInfo.EventInfo.action_cnt >= achieveInfo.tableData.TermsAmount)
                    {
                        achieveInfo.isReward = true;
                    }
                    else
                    {
                        achieveInfo.isReward = false;
                    }
                }
            }
            else if(item.goal_type == 1)
            {
                // The guide branches apply the same Terms rules as the goal_type 2 branches, with
                // guideInfo's counter, TermsAmount and isReward.
                if (achieveEventTableData.Terms == 11)
                {
                    guideInfo.EventInfo.action_cnt += 1;
                    if (guideInfo.EventInfo.action_cnt >= guideInfo.tableData.TermsAmount)
                    {
                        if (!Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideInfo.tableData);
                        }
                        guideInfo.isReward = true;
                    }
                    else
                    {
                        guideInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 105)
                {
                    NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Story).RecentIdx);

                    guideInfo.EventInfo.action_cnt += mapInfo.monsterAmount;
                    if (guideInfo.EventInfo.action_cnt >= guideInfo.tableData.TermsAmount)
                    {
                        if (!Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideInfo.tableData);
                        }
                        guideInfo.isReward = true;
                    }
                    else
                    {
                        guideInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 104)
                {
                    guideInfo.EventInfo.action_cnt = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Story).RecentIdx;

                    if (guideInfo.EventInfo.action_cnt >= guideInfo.tableData.TermsAmount)
                    {
                        if (!Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideInfo.tableData);
                        }
                        guideInfo.isReward = true;
                    }
                    else
                    {
                        guideInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 32)
                {
                    int count = 0;
                    for (int z = 0; z < res.end_story_stage.reward_list.Count; z++)
                    {
                        if (res.end_story_stage.reward_list[z].is_character)
                        {
                            count++;
                        }
                    }

                    guideInfo.EventInfo.action_cnt += count;

                    if (guideInfo.EventInfo.action_cnt >= guideInfo.tableData.TermsAmount)
                    {
                        if (!Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideInfo.tableData);
                        }
                        guideInfo.isReward = true;
                    }
                    else
                    {
                        guideInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 42)
                {
                    int count = 0;
                    for (int z = 0; z < res.end_story_stage.reward_list.Count; z++)
                    {
                        if (!res.end_story_stage.reward_list[z].is_character &&
                        res.end_story_stage.reward_list[z].item_uid != 0)
                        {
                            ItemData itemData = new ItemData(res.end_story_stage.reward_list[z]);
                            if (itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
                            {
                                count++;
                            }
                        }
                    }

                    guideInfo.EventInfo.action_cnt += count;

                    if (guideInfo.EventInfo.action_cnt >= guideInfo.tableData.TermsAmount)
                    {
                        if (!guideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideInfo.tableData);
                        }
                        guideInfo.isReward = true;
                    }
                    else
                    {
                        guideInfo.isReward = false;
                    }
                }
                else if (achieveEventTableData.Terms == 72)
                {
                    int count = 0;
                    for (int z = 0; z < res.end_story_stage.reward_list.Count; z++)
                    {
                        if (!res.end_story_stage.reward_list[z].is_character &&
                        res.end_story_stage.reward_list[z].item_uid != 0)
                        {
                            ItemData itemData = new ItemData(res.end_story_stage.reward_list[z]);
                            if (itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.SubItem)
                            {
                                count++;
                            }
                        }
                    }

                    guideInfo.EventInfo.action_cnt += count;

                    if (guideInfo.EventInfo.action_cnt >= guideInfo.tableData.TermsAmount)
                    {
                        if (!guideInfo.isReward)
                        {
                            Singleton<NaviManager>.Instance.EventShow(guideInfo.tableData);
                        }
                        guideInfo.isReward = true;
                    }
                    else
                    {
                        guideInfo.isReward = false;
                    }
                }
            }
        }

        //Dungeon Event Quest
        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR, 1);
        // Regular quest counters get one story clear and the monster amount of the recent stage
        // info, separately from the event actions handled above.
        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL, Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.Story).RecentInfo.monsterAmount);

        SetFreeze(false);
        // The current map's info drives the remaining bookkeeping: the contents check, the clear
        // record, the first-clear tests and the logged stage index.
        NobTableData.MapInfoData mapInfoData = MapManager.GetMapInfo();

        // The stage-based contents check for this tableIndex runs only when IsCleared is false.
        if (!IsCleared)
        {
            Singleton<NaviManager>.Instance.CheckContentsByStage(mapInfoData.tableIndex);
        }

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        // stageInfo is read before SetLastInfo below, so its LastIdx still holds the previous
        // furthest stage when the first-clear test runs. With LastIdx 39, clearing stage 40 passes
        // the test, while replaying stage 20 does not.
        DungeonModeInfo stageInfo = playerData.m_StageData.GetInfo(DungeonMode.Story);
        playerData.m_StageData.AddClearStory(mapInfoData.groupIndex, mapInfoData.tableIndex, (int)StarCount);
        // The old Level is compared with act_level before Level is overwritten further down, which
        // detects a level-up. Only then is the story stamina maximum taken from the account table
        // row for the new level and the level event logged.
        if (playerData.Level < res.end_story_stage.act_level)
        {
            int energyCount = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(res.end_story_stage.act_level).maxEnergy;
            playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).maxCount = energyCount;

            Singleton<SDKManager>.Instance.AdbrixLogAppEvent("fb_mobile_level_achieved", res.end_story_stage.act_level.ToString());
        }

        // Milestone achievements and special package types are handled only outside CBT and only
        // when the cleared stage is beyond the previous LastIdx. Table indexes 20, 40, up to 200
        // in steps of 20 map to achievement codes. Any other index leaves achieveCode empty, and
        // nothing is reported.
        if (!ContentsDefine.isCBT && stageInfo.LastIdx < mapInfoData.tableIndex)
        {
            string achieveCode = string.Empty;
            switch (mapInfoData.tableIndex)
            {
                case 20:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_20";
                    break;
                case 40:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_40";
                    break;
                case 60:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_60";
                    break;
                case 80:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_80";
                    break;
                case 100:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_100";
                    break;
                case 120:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_120";
                    break;
                case 140:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_140";
                    break;
                case 160:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_160";
                    break;
                case 180:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_180";
                    break;
                case 200:
                    achieveCode = "ACHIEVEMENT_ID_CLEAR_NORMAL_200";
                    break;
            }

            if (!string.IsNullOrEmpty(achieveCode))
                Singleton<GameServiceManager>.Instance.reportAchievement(achieveCode);

            //SpecialPackageType
            if (mapInfoData.tableIndex == NobDefine.CONTENT_LEVEL.package_pop_6_min)
            {
                // Only the two package_pop thresholds change m_SpecialPackageType, and the first
                // comparison that matches wins.
                playerData.m_SpecialPackageType = WindowSpecialPackage.type.package_6;
            }
            else if (mapInfoData.tableIndex == NobDefine.CONTENT_LEVEL.package_pop_9_min)
            {
                playerData.m_SpecialPackageType = WindowSpecialPackage.type.package_9;
            }
        }
        // LastIdx is updated after the first-clear checks above, because they depend on its older
        // value.
        playerData.m_StageData.SetLastInfo(DungeonMode.Story, mapInfoData.tableIndex);

        Singleton<SDKManager>.Instance.AdbrixLogAppEvent("fb_mobile_clearlevel", mapInfoData.tableIndex.ToString());

        // Level and Exp are replaced by the server's values. This must stay after the level-up
        // comparison above.
        playerData.Level = res.end_story_stage.act_level;
        playerData.Exp = res.end_story_stage.act_exp;

        ProcessResultCharExp(res.end_story_stage.hero_exp_list);

        ProcessResultReward(res.end_story_stage.reward_list);

        // The stamina timer is recalculated after the story stamina maximum may have changed on
        // level-up.
        playerData.m_ActionPointData.CalculateLeftTime(NobDefine.ITEM_TYPE.Stamina_Story);

        // A nonzero secret_dungeon_id shows a toast and stores the id on the player.
        if (!res.end_story_stage.secret_dungeon_id.Equals(0))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_133"));
            playerData.secret_dungeon_id = res.end_story_stage.secret_dungeon_id;
        }
        UIManager.ShowResultStory(m_isWin, (int)StarCount, res.end_story_stage);
        // OnFinish is called by name through Invoke three seconds after the result screen opens,
        // so the method must keep exactly that name.
        Invoke("OnFinish", 3.0f);
    }
    /// <summary>
    /// The reservation type is stored on the shared current UI and passed to GoToMain, so the lobby
    /// can read the same value afterwards.
    /// </summary>
    private void DungeonAndOpenShopGold()
    {
        Singleton<WorldData>.Instance.m_currentUi.reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_GOLD;
        DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_currentUi.reservationType);
    }

    private void DungeonAndOpenShopAP()
    {
        Singleton<WorldData>.Instance.m_currentUi.reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_ACTIONPOINT;
        DungeonManager.Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_currentUi.reservationType);
    }

    /// <summary>
    /// Shows a toast and then waits three seconds. The coroutine does nothing after the wait.
    /// </summary>
    private IEnumerator exitTimer()
    {
        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_134"));
        yield return new WaitForSeconds(3.0f);
    }
    /// <summary>
    /// Returns the map name up to its last space, so "Forest 3" gives "Forest". The name must
    /// contain a space: with none, LastIndexOf returns -1 and Substring(0, -1) throws.
    /// </summary>
    protected override string GetStageMainStr()
    {
        NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
        int index = mapInfo.mapName.LastIndexOf(" ");
        return mapInfo.mapName.Substring(0, index);
    }

    /// <summary>
    /// Returns the text after the last space, so "Forest 3" gives "3". With no space the start
    /// index becomes 0 and the whole name is returned.
    /// </summary>
    protected override string GetStageSubStr()
    {
        NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
        int index = mapInfo.mapName.LastIndexOf(" ") + 1;
        return mapInfo.mapName.Substring(index);
    }
}
