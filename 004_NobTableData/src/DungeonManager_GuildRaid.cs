/*
 * Runs a timed guild raid boss fight on top of the shared DungeonManager flow. The wait state
 * plays an intro movie, and the movie's end callback moves to the boss-appear state. There the
 * boss HP comes from the raid monster table: a full bar in test or practice runs, and otherwise
 * the guild's current remaining boss HP. AddHpDamage keeps m_totalDamage as the HP removed since
 * that start. At the result, test and practice runs show it locally, while real runs send the
 * damage to the server, whose reply updates the guild raid data. Leaving early sends the same end
 * request before returning to the lobby.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using static noblesse.Define;
using NobDefine;
using NobTableData;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DungeonManager_GuildRaid : DungeonManager
{
    /// <summary>
    /// UpdateTimer ends the fight once the accumulated m_playTime reaches this many seconds.
    /// </summary>
    private ObscuredFloat MAX_PLAY_TIME = 120f;
    /// <summary>
    /// Boss HP at the moment it appears; damage is measured from here, so HP the guild removed in
    /// earlier runs is not counted again.
    /// </summary>
    private ObscuredDouble m_startBossHP = 0;
    /// <summary>
    /// Damage dealt in this run only; it is truncated to int wherever it is sent or shown.
    /// </summary>
    private ObscuredDouble m_totalDamage = 0;

    public DungeonManager_GuildRaid() : base()
    {

    }

    public override void Init()
    {
        base.Init();
        UIManager.SetActiveModeUI(DungeonMode.GUILDRAID, true);
        CamManager.SetTargetGapY(0);
        // Cleared on Init so a previous run's damage never leaks into the new one.
        m_totalDamage = 0;
    }

    /// <summary>
    /// Time only advances while the timer is on and the dungeon is not frozen, as during skill
    /// events. For example, m_playTime 119.5 plus a 0.6 frame gives remain -0.1, so the UI shows 0
    /// and the state becomes END. Otherwise the remaining time is shown, and a hold is released
    /// once play time reaches a release time above 0.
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
                UIManager.UpdateTimer(remain);

                if (IsHold == true && m_releaseHoldTime > 0 && m_playTime >= m_releaseHoldTime)
                {
                    SetHold(false);
                }
            }
        }
    }

    protected override void SetWaitState()
    {
        SetNextWave();
        UIManager.SetActiveUiCamera(true);
        UIManager.EndOutLineEffect();
        UIManager.ShowMoveLabel(false);
        UpdateStageLabel();

        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].CharUI.SetActive(true);
            m_myCharList[i].Effect.SetActiveBottomEffect(true);
        }
        CamManager.UpdateFollowGap();

        // Passive display only runs on the first sector (index 0 or below).
        if (MapManager.GetCurSectorIndex() <= 0)
        {
            StartCoroutine(ShowPassiveState());
        }

        // The intro movie is picked by the last decimal digit of the map's table index; for
        // example, table index 1023 plays "Raid3.mp4".
        int tableIndex = MapManager.GetMapInfo().tableIndex % 10;
        string script = "Raid" + tableIndex.ToString() + ".mp4";
        // The boss-appear state is reached only through the OnEndAppearMovie callback, so the
        // fight waits for the movie to finish.
        Singleton<MovieManager>.Instance.PlayMovie(script, false, OnEndAppearMovie, true, false); 
    }

    void OnEndAppearMovie()
    {
        SetState(DUNGEON_STATE.BOSSAPPEAR);
    }

    protected override void ShowBossAppearEffect()
    {
        // The boss is activated before the base appear effect runs on it.
        Boss.SetActive(true, true);
        base.ShowBossAppearEffect();

        // Max HP is looked up in the guild raid monster table by the boss's monster table index,
        // replacing whatever the boss was loaded with.
        Boss.Stat.MaxHp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidMonsterTableData(((MonsterBase)Boss).MonsterData.tableIndex).hp;
        if (WorldData.isDungeonTest == true)
        {
            Boss.Stat.Hp = Boss.Stat.MaxHp;
        }
        else if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice == true)
        {
            Boss.Stat.Hp = Boss.Stat.MaxHp;
        }
        else
        {
            // Real runs continue from the guild's shared remaining boss HP.
            Boss.Stat.Hp = Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.curRaidBossHP;
        }
        
        // Taken after the HP is chosen; AddHpDamage subtracts the current HP from this value.
        m_startBossHP = Boss.Stat.Hp;
    }

    /// <summary>
    /// Extreme skills freeze the owner's time scale at 0 while the cut scene coroutine plays, then
    /// restore it to 1 before showing the skill UI. Other skills show the rip effect instead.
    /// Either way, the description bubble appears only when successUseBubble is set, and auto skill
    /// checks are stopped last.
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

    /// <summary>
    /// Uses the raid deck. Each filled slot, with an index above 0, is resolved from the player's
    /// own characters first and then from raid friend characters. Slots that resolve to nothing are
    /// skipped. Characters are placed around the first way point, facing the start direction and
    /// offset by deck position.
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        m_canUseFriend = (Singleton<WorldData>.Instance.m_playerData.DungeonFriend != null);
        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(DECK_NUM.DECK_RAID, false);

        DeckInfo curDeck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
        for (int deckPos = 1; deckPos <= Constant.MAX_DECK_COUNT; deckPos++)
        {
            int charDataIndex = curDeck.CharacterList[(DECK_POS)deckPos];
            if (charDataIndex <= 0)
                continue;

            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charDataIndex);
            if (charData == null)
            {
                charData = Singleton<WorldData>.Instance.m_playerData.GetRaidFriendCharacter(charDataIndex);
            }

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
    /// Only hits from non-enemy senders on monsters count, and damage arrives as a negative
    /// resultDamage. While the boss lives, the total is start HP minus current HP; for example,
    /// 1,000,000 at the start and 940,000 now gives 60,000. Once boss HP is 0 or below, each
    /// further hit's magnitude is added instead.
    /// </summary>
    public override void AddHpDamage(CharacterBase sendChar, CharacterBase hittedChar, double leftHp, double resultDamage)
    {
        if (sendChar.TeamType.Equals(TEAM_TYPE.ENEMY) == true)
            return;

        if (hittedChar.IsMonster == false)
            return;

        if (sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM) == true && resultDamage < 0)
        {
            if (Boss.Stat.Hp > 0)
                m_totalDamage = m_startBossHP - Boss.Stat.Hp;
            else
                m_totalDamage -= resultDamage;

            UIManager.UpdateGuildRaidUI(m_totalDamage);
        }
    }

    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        // A boss death is kept from the base death handling; every other death goes through it.
        if (cb.Equals(Boss))
        {

        }
        else
        {
            base.OnDieCharacter(cb, sender);
        }
    }

    protected override void ProcessResult()
    {
        // A win goes straight to the raid result; a loss first plays the boss win pose.
        if (m_isWin)
        {
            ProcessRaidResult();
        }
        else
        {
            StartBossEndEvent();
        }
    }

    private void StartBossEndEvent()
    {
        CamManager.SetState(DUNGEON_CAM_STATE.BOSSEFFECT);
        Boss.SetState(CHAR_STATE.WIN, true);
        // Invoke finds the method by its name string, so renaming ProcessRaidResult would silently
        // stop this 2.5-second delayed call.
        Invoke("ProcessRaidResult", 2.5f);
    }

    private void ProcessRaidResult()
    {
        // Test and practice runs make no server call. They mark the end as processed and show this
        // run's damage as both run and total damage, with 0 coin.
        if (WorldData.isDungeonTest == true || Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice == true)
        {
            m_processedEnd = true;
            UIManager.ShowResultGuildRaid(m_isWin, (int)m_totalDamage, (int)m_totalDamage, 0);
        }
        else
        {
            SendEnd();
        }
    }

    protected override void SendEnd()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.GUILD_RAID_END;
        req.guild_raid_end = new noblesse.Request.GuildRaidEnd();
        // The damage goes to the server as an int.
        req.guild_raid_end.boss_damage = (int)m_totalDamage;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
    }

    /// <summary>
    /// The server supplies the guild rank and the guild's total damage. The player's cumulative
    /// raid damage is updated locally by adding this run's damage.
    /// </summary>
    protected override void OnReciveEnd(noblesse.Response res)
    {
        base.OnReciveEnd(res);
               
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidRank = res.guild_raid_end.guild_rank;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage = res.guild_raid_end.total_damage;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidMyDamage += (int)m_totalDamage;

        Garmun_Raid.UpdateGarmunRaidPhaseInfo();

        UIManager.ShowResultGuildRaid(m_isWin, (int)m_totalDamage, Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidMyDamage, res.guild_raid_end.reward_guild_coin);
    }

    /// <summary>
    /// If the player leaves before the end is processed outside practice, the leave counts as a
    /// loss. The end request is sent with the damage so far and the lobby target is stored;
    /// OnReceiveCancel then loads the lobby. Otherwise the base handling runs.
    /// </summary>
    public override void GoToMain(LOBBY_RESERVATION_UI_TYPE type)
    {
        if (m_processedEnd == false && Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice == false)
        {
            Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
            m_isWin = false;
            SendCancel();
        }
        else
        {
            base.GoToMain(type);
        }
    }

    private void SendCancel()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.GUILD_RAID_END;
        req.guild_raid_end = new noblesse.Request.GuildRaidEnd();
        req.guild_raid_end.boss_damage = (int)m_totalDamage;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveCancel, OnFailedEnd, true);
    }

    /// <summary>
    /// Does the same guild data bookkeeping as OnReciveEnd but shows no result window. It resets
    /// Time.timeScale to 1 and loads the lobby, with m_loadingLobby making sure it loads at most
    /// once.
    /// </summary>
    protected void OnReceiveCancel(noblesse.Response res)
    {
        // 받아온 리퀘스트 파싱해서 처리
        base.OnReciveEnd(res);
        
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidRank = res.guild_raid_end.guild_rank;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage = res.guild_raid_end.total_damage;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidMyDamage += (int)m_totalDamage;

        Garmun_Raid.UpdateGarmunRaidPhaseInfo();

        Time.timeScale = 1;

        if (m_loadingLobby == false)
        {
            m_loadingLobby = true;
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
        }
    }

    protected override string GetStageMainStr()
    {
        MapInfoData mapData = MapManager.GetMapInfo();
        // Map names follow the pattern "main-sub", split at the last dash, e.g. "3-2-5" gives main
        // "3-2" and sub "5". A name with no dash makes LastIndexOf return -1, and the main label
        // is empty.
        int splitIdx = mapData.mapName.LastIndexOf('-');
        return mapData.mapName.Substring(0, Math.Max(splitIdx, 0));
    }

    /// <summary>
    /// The sub label is the text after the last dash, so "3-2-5" gives "5". With no dash,
    /// LastIndexOf returns -1, the start becomes 0, and the whole name is returned.
    /// </summary>
    protected override string GetStageSubStr()
    {
        MapInfoData mapData = MapManager.GetMapInfo();
        int splitIdx = mapData.mapName.LastIndexOf('-') + 1;
        return mapData.mapName.Substring(splitIdx);
    }

    /// <summary>
    /// Selecting a character sets the time scale rate to 0 and places the selection mark at that
    /// character's position.
    /// </summary>
    protected override void SelectCharacter(CharacterBase cb)
    {
        m_selectedChar = cb;
        SetTimeScaleRate(0);
        m_selectMark.SetActive(true);
        m_selectMark.UpdateMark(m_selectedChar, m_selectedChar.Position);
    }
}
