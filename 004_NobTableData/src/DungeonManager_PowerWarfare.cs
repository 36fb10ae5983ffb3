/*
 * Runs a power warfare zone battle on the shared DungeonManager flow with a 120-second limit. Test
 * mode plays with the main deck and the power warfare deck is used otherwise. Map start goes
 * straight to the follow camera and the wait state. The timer label turns red in the last 30
 * seconds. At the result, test mode shows the result window locally. Otherwise the win flag and
 * zone are sent to the server, and the reply's scores and reward are shown, with the reward count
 * added to the player's Ruby.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using noblesse;
using static noblesse.Define;
using NobDefine;
using NobTableData;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class DungeonManager_PowerWarfare : DungeonManager
{
    private ObscuredFloat MAX_PLAY_TIME = 120f;
    /// <summary>
    /// Keeps the red timer color from being set again on every frame after the first time.
    /// </summary>
    private bool m_isTimeColorChange = false;

    public DungeonManager_PowerWarfare() : base()
    {

    }

    /// <summary>
    /// Fills the deck only from the player's own characters, with no friend lookup. Slots with
    /// index 0 or below, or whose character is not found, are skipped.
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        if (WorldData.isDungeonTest == true)
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum(DECK_NUM.DECK_MAIN, false);
        else
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum(DECK_NUM.DECK_POWERWARFARE, false);


        DeckInfo curDeck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
        for (int deckPos = 1; deckPos <= Constant.MAX_DECK_COUNT; deckPos++)
        {
            int charDataIndex = curDeck.CharacterList[(DECK_POS)deckPos];
            if (charDataIndex <= 0)
                continue;
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charDataIndex);
            if (charData == null)
                continue;

            GameObject p = LoadChar(charData);
            p.tag = "Player";
            CharacterBase cb = p.gameObject.AddComponent<CharacterBase>();

            Vector3 v1 = MapManager.GetWayPosition(0, 0);
            Vector3 v2 = MapManager.GetStartDirection();

            cb.Init(charData, TEAM_TYPE.MYTEAM, this, false);
            cb.Transform.forward = v2;
            cb.DeckPos = (DECK_POS)deckPos;
            cb.Position = GetDeckPosition(v1, v2, cb.DeckPos, 2f);
            cb.Transform.forward = v2;
            m_myCharList.Add(cb);
        }
    }

    /// <summary>
    /// Sets acceleration and forces the camera into follow before switching the dungeon to WAIT.
    /// </summary>
    protected override void SetMapStartState()
    {
        SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);
        CamManager.UpdateFollowGap();
        CamManager.SetFollowStateForced();
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        SetState(DUNGEON_STATE.WAIT);
    }

    /// <summary>
    /// Camera intro coroutine. It saves the follow gaps, sets the Y gap to 3, reduces the X gap by
    /// 20 and sets the field of view to 10. After one second it restores the saved gaps. Each
    /// character then appears 0.1 seconds apart in its WIN pose, and a second later the dungeon
    /// enters APPEAR.
    /// </summary>
    IEnumerator StartEffect()
    {
        SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);
        CamManager.UpdateFollowGap();

        float oldY = CamManager.m_followGapY;
        float oldX = CamManager.m_followGapX;

        CamManager.m_followGapY = 3.0f;
        CamManager.m_followGapX -= 20.0f;
        CamManager.GetCurCamera().fieldOfView = 10;
        CamManager.SetFollowStateForced();
        yield return new WaitForSeconds(1);

        CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        CamManager.m_followGapY = oldY;
        CamManager.m_followGapX = oldX;
        yield return new WaitForSeconds(1);

        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
            m_myCharList[i].SetActive(true, false);
            yield return new WaitForSeconds(0.1f);
            m_myCharList[i].SetState(CHAR_STATE.WIN, true);
        }

        yield return new WaitForSeconds(1);
        SetState(DUNGEON_STATE.APPEAR);
    }

    /// <summary>
    /// Same countdown as the guild raid, plus a color change. For example, m_playTime 90.2 gives
    /// remain 29.8, which turns the label red once.
    /// </summary>
    public override void UpdateTimer(float deltaTime)
    {
        if (m_isTimer && !m_isFreeze)
        {
            m_playTime += deltaTime;
            float remain = MAX_PLAY_TIME - m_playTime;
            if (remain <= 0)
            {
                UIManager.UpdateTimer(0);
                SetState(DUNGEON_STATE.END);
            }
            else
            {
                if (remain <= 30 && m_isTimeColorChange == false)
                {
                    m_isTimeColorChange = true;
                    UIManager.GetTimerLabel().color = Color.red;
                }
                UIManager.UpdateTimer(remain);

                if (IsHold == true && m_releaseHoldTime > 0 && m_playTime >= m_releaseHoldTime)
                {
                    SetHold(false);
                }
            }
        }
    }

    /// <summary>
    /// Extreme skills pause the owner during the cut scene and restore time scale 1 afterwards.
    /// Other skills get the rip effect. The bubble shows only when successUseBubble is set.
    /// </summary>
    public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
    {
        CharacterBase skillOwner = skillData.owner;
        SetDark(skillData);
        SetFreeze(true, skillOwner);

        m_curSkillData = skillData;
        if (skillData.skillData.tableData.type.Equals(SKILL_TYPE.Extreme))
        {
            List<CharacterBase> ignoreList = new List<CharacterBase>();
            ignoreList.Add(skillOwner);
            skillOwner.SetTimeScale(0);

            if (showCutScene == true)
                yield return UIManager.ShowCutSceneEvent(skillData, skillOwner);

            skillOwner.SetTimeScale(1.0f);
            if (showCamEffect == true)
            {
                UIManager.ShowOutLineEffect(0);
                UIManager.SetActiveSkillUI(true);
                if (skillData.successUseBubble == true)
                {
                    UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString, skillData.skillData.tableData.applyValue, 2f);
                }
            }
        }
        else
        {
            if (showCamEffect == true)
            {
                UIManager.ShowOutLineEffect(0);
                UIManager.ShowSkillRipEffect(skillData);
                if (skillData.successUseBubble == true)
                {
                    UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString, skillData.skillData.tableData.applyValue, 2f);
                }
            }
        }

        SkillManager.StopAutoSkillCheck();
    }

    protected override void ProcessResult()
    {
        if (WorldData.isDungeonTest == true)
        {
            //여기서 통과해버림
            Invoke("OnFinish", 3);
            UIManager.ShowResultWindow(m_isWin);
        }
        else
        {
            SendEnd();
        }
    }

    protected override void SendEnd()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.POWER_WARFARE_COMBAT_END;
        req.power_warfare_combat_end = new noblesse.Request.PowerWarfareCombatEnd();
        req.power_warfare_combat_end.result_flag = m_isWin;
        // The zone index comes from the stage info's most recent index, and the zone number from
        // the currently selected zone.
        req.power_warfare_combat_end.zone_index = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.POWERWARFARE).RecentIdx;
        req.power_warfare_combat_end.zone_number = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
    }

    protected override void OnReciveEnd(noblesse.Response res)
    {
        base.OnReciveEnd(res);

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        PowerWarfareData powerwarfareData = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData;
        int zone = powerwarfareData.m_selectZoneData.m_zoneNumber;
        // Stage points are granted only on a win, from the map's point value; a loss shows 0.
        int stagePoint = m_isWin ? MapManager.GetMapInfo().point : 0;
        int addPoint = res.power_warfare_combat_end.obtain_score;
        int buffRate = powerwarfareData.GetPowerwarfareBuffRate(powerwarfareData.m_powerWarfareType);
        int totalZonePoint = res.power_warfare_combat_end.user_zone_score;
        long totalPoint = res.power_warfare_combat_end.user_power_warfare_score;
        int reward_index = res.power_warfare_combat_end.reward_index;
        int reward_value = res.power_warfare_combat_end.reward_count;

        UIManager.ShowResultPowerWarfare(m_isWin, buffRate, stagePoint, addPoint, zone, totalZonePoint, totalPoint, reward_index, reward_value);

        // The reward count from the reply is applied to the Ruby currency.
        playerData.m_CurrencyData.UpdateCurrency(ITEM_TYPE.Ruby, res.power_warfare_combat_end.reward_count);
    }

    protected override string GetStageMainStr()
    {
        return LanguageManager.GetText("AreaWarTxt_01");
    }

    protected override string GetStageSubStr()
    {
        return MapManager.GetMapInfo().mapName;
    }

    /// <summary>
    /// The sector label is 1-based; sector index 0 on a three-sector map shows "1/3".
    /// </summary>
    protected override string GetSectorLabel()
    {
        MapInfoData mapData = MapManager.GetMapInfo();
        return (MapManager.GetCurSectorIndex() + 1).ToString() + "/" + mapData.sectorDic.Count.ToString();
    }
}
