/*
 * Runs a guild PVP fight in which each side starts with its first deck and may bring in a second
 * deck after the first one is wiped out. Init collects area buffs for both teams, fills the UI
 * groups and picks which team may use skills first. Skill turns then alternate between the teams
 * through ChangeSkillTeam, which runs after each skill event and once on a 4-second delay when the
 * wait state begins. When the last living member of a team dies, OnDieCharacter ends the round,
 * and SetEndState either starts LoadDeck2 for a new round or moves to the final result. SendEnd
 * reports the result to the server, and OnReciveEnd rebuilds the expected score locally and checks
 * it against the points the server returns.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using NobTableData;
using noblesse;
using static noblesse.Define;

public class DungeonManager_GarmunPVP : DungeonManager
{
    /// <summary>
    /// Deck now on the field for each team. LoadMyChar and LoadEnemyChar set it, and SetEndState
    /// compares it with GARMUN_DECK_1, so each team can swap to its second deck only once.
    /// </summary>
    NobDefine.DECK_NUM m_curMyDeckNum;
    NobDefine.DECK_NUM m_curEnemyDeckNum;

    /// <summary>
    /// Parents of the buff icon sprites. Init finds them by child name on the guild PVP UI, and it
    /// has to do that before ShowBuffSlot reads them.
    /// </summary>
    Transform m_tMyBuff;
    Transform m_tEnemyBuff;

    /// <summary>
    /// Buff groups gathered by LoadBuff, one list per team. LoadBuff only appends to these lists,
    /// and ShowBuffSlot gives out sprites by list position.
    /// </summary>
    public List<GuildWarBuffData.DataGroup> m_MyBuffData = new List<GuildWarBuffData.DataGroup>();
    public List<GuildWarBuffData.DataGroup> m_EnemyBuffData = new List<GuildWarBuffData.DataGroup>();

    /// <summary>
    /// Result of the round that just ended. OnDieCharacter sets win or lose, and SetEndState reads
    /// it and resets it to none. SetEndState logs an error and returns early on any other value.
    /// </summary>
    enum ROUND_STATE
    {
        none,
        win,
        lose,
        max
    }

    ROUND_STATE m_CurRoundState;

    /// <summary>
    /// Team whose skills are allowed right now. CanUseSkill checks against it, and ChangeSkillTeam
    /// flips it between the two teams.
    /// </summary>
    TEAM_TYPE m_curSkillTeamType;

    /// <summary>
    /// Play time when the current team got its skill turn. CanUseSkill needs more than 2 seconds to
    /// pass after this before that team may use a skill.
    /// </summary>
    float m_startUsableSkillTime;

    /// <summary>
    /// Set when the player leaves before the end, either by Escape while a message box is open or
    /// by GoToMain. OnReciveEnd then skips the result window and loads the lobby, and OnFailedEnd
    /// goes to main without asking.
    /// </summary>
    bool m_IsForceCancel;
    
    /// <summary>
    /// Holds every character that LoadMyChar and LoadEnemyChar create, from both teams. The
    /// per-team lists are cleared on each load, but this list is not, so LoadDeck2 uses it to find
    /// and destroy the objects of the outgoing team.
    /// </summary>
    List<CharacterBase> m_removeCharList = new List<CharacterBase>();

    /// <summary>
    /// Round counter. It starts at 1, goes up in LoadDeck2, and is shown in the stage label and the
    /// round banner.
    /// </summary>
    int m_CurRound = 1;

    /// <summary>
    /// Last time step applied by UpdateTimeOverStep, and the play time at which the current round
    /// began. SetEndState resets m_RoundTime, so the step is measured per round.
    /// </summary>
    ObscuredInt m_timeOverStep = 0;
    ObscuredFloat m_RoundTime = 0;

    /// <summary>
    /// Point values used only in OnReciveEnd, to write the result lines and rebuild the expected
    /// total. The amount added to the guild record comes from the server.
    /// </summary>
    readonly int score_kill_master = 100;
    readonly int score_kill_member = 20;
    readonly int score_win = 2;
    readonly int score_lose = -2;

    /// <summary>
    /// Buff lists are filled first, then base setup runs, and then the separate enemy skill manager
    /// and the UI groups are built from the current character lists.
    /// </summary>
    public override void Init()
    {        
        LoadBuff(TEAM_TYPE.MYTEAM);
        LoadBuff(TEAM_TYPE.ENEMY);
        base.Init();

        // A second DungeonSkillManager serves the enemy team, so SetActiveSkillManager can start
        // and stop each team's automatic skill checks separately.
        m_enemySkillManager = gameObject.AddComponent<DungeonSkillManager>();
        m_enemySkillManager.Init(this, TEAM_TYPE.ENEMY);
        SetAutoType(AUTO_TYPE.MOVE_SKILL);        

        UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.POP_GUILD_PVP, true);
        UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.WAVE, true);
        UIManager.LoadWaveLoadingUI();

        UIManager.GetGuildPVPUI().SetMainGroup(TEAM_TYPE.ENEMY, m_enemyList);
        UIManager.GetGuildPVPUI().SetMainGroup(TEAM_TYPE.MYTEAM, m_myCharList);
       
        // The second deck is shown as a sub group only when isLoadable finds at least one nonzero
        // character index in it. Otherwise that team's group is hidden.
        if (isLoadable(TEAM_TYPE.MYTEAM, NobDefine.DECK_NUM.GARMUN_DECK_2))
        {
            DeckInfo deckinfo = Singleton<WorldData>.Instance.m_playerData.
                GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);

            List<CharData> charList = new List<CharData>();
            foreach (KeyValuePair<NobDefine.DECK_POS, int> charData in deckinfo.CharacterList)
            {
                charList.Add(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charData.Value));
            }            
            UIManager.GetGuildPVPUI().SetSubGroup(TEAM_TYPE.MYTEAM, charList);
        }
        else
        {
            UIManager.GetGuildPVPUI().ActiveGroup(TEAM_TYPE.MYTEAM, false);
        }

        if (isLoadable(TEAM_TYPE.ENEMY, NobDefine.DECK_NUM.GARMUN_DECK_2))
        {
            DeckInfo deckinfo = Singleton<WorldData>.Instance.m_enemyData.
                GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);

            List<CharData> charList = new List<CharData>();
            foreach (KeyValuePair<NobDefine.DECK_POS, int> charData in deckinfo.CharacterList)
            {
                charList.Add(Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(charData.Value));
            }
            UIManager.GetGuildPVPUI().SetSubGroup(TEAM_TYPE.ENEMY, charList);
        }
        else
        {
            UIManager.GetGuildPVPUI().ActiveGroup(TEAM_TYPE.ENEMY, false);
        }

        // Looked up by child name. ShowBuffSlot below reads these, so both children must exist
        // under the guild PVP UI.
        m_tMyBuff = UIManager.GetGuildPVPUI().transform.FindChild("BuffMy");
        m_tEnemyBuff = UIManager.GetGuildPVPUI().transform.FindChild("BuffEnemy");
        

        UIManager.UpdateStageLabel(GetStageMainStr(), GetStageSubStr(), m_CurRound + "Round");
                
        // Picks the first skill team from average attack speed and stops both teams' automatic
        // skill checks until ChangeSkillTeam starts one of them.
        CalculateSkillTeamOrder();

        // All characters stay hidden until StartEffect plays their appear effects one by one.
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].SetActive(false, false);
        }
        for (int i = 0; i < m_enemyList.Count; i++)
        {
            m_enemyList[i].SetActive(false, false);
        }

        ShowBuffSlot(TEAM_TYPE.MYTEAM);
        ShowBuffSlot(TEAM_TYPE.ENEMY);
    }

    /// <summary>
    /// Sets the player's current deck to deckNum and builds a CharacterBase for each deck slot,
    /// placed from the slot position relative to the player waypoint and start direction. Slots
    /// with no character data are skipped silently, and a model that fails to load is logged and
    /// skipped, so the list can end up shorter than the deck.
    /// </summary>
    void LoadMyChar(NobDefine.DECK_NUM deckNum)
    {
        m_curMyDeckNum = deckNum;
        m_myCharList.Clear();
        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(m_curMyDeckNum);

        DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();

        foreach (KeyValuePair<NobDefine.DECK_POS, int> charData in deckInfo.CharacterList)
        {
            CharData cd = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charData.Value);
            if (cd == null)
                continue;
            GameObject charObject = LoadChar(cd);

            if (charObject == null)
                Debug.LogError("obj Not found : " + cd.tableData.modelPath);
            else
            {
                charObject.tag = "Player";

                CharacterBase characterBase = charObject.gameObject.AddComponent<CharacterBase>();

                // Each character is placed by GetDeckPosition from the shared waypoint and its own
                // DeckPos, so characters in different slots get different spots.
                Vector3 startPos = MapManager.GetWayPosition();
                Vector3 forward = MapManager.GetStartDirection();

                characterBase.Init(cd, TEAM_TYPE.MYTEAM, this);

                characterBase.DeckPos = charData.Key;
                characterBase.Position = GetDeckPosition(startPos, forward, characterBase.DeckPos);
                characterBase.Transform.forward = forward;

                m_myCharList.Add(characterBase);
                // Also recorded for LoadDeck2, which destroys characters by team from this list.
                m_removeCharList.Add(characterBase);
            }
        }
    }

    /// <summary>
    /// Works like LoadMyChar for the enemy data, but uses the enemy waypoint and start direction
    /// and logs slots whose character data is missing.
    /// </summary>
    void LoadEnemyChar(NobDefine.DECK_NUM deckNum)
    {
        m_curEnemyDeckNum = deckNum;
        m_enemyList.Clear();
        Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(m_curEnemyDeckNum);
        DeckInfo deckInfo = Singleton<WorldData>.Instance.m_enemyData.GetCurDeck();

        foreach (KeyValuePair<NobDefine.DECK_POS, int> charData in deckInfo.CharacterList)
        {
            CharData cd = Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(charData.Value);
            if (cd == null)
            {
                Debuger.Log("charData is null!" + charData.Value);
                continue;
            }
            GameObject charObject = LoadChar(cd);

            if (charObject == null)
                Debug.LogError("obj Not found : " + cd.tableData.modelPath);
            else
            {
                // Enemy characters get the same tag as the player's characters. The team is told
                // apart by the TEAM_TYPE given to Init.
                charObject.tag = "Player";
                CharacterBase characterBase = charObject.gameObject.AddComponent<CharacterBase>();
                Vector3 startPos = MapManager.GetEnemyWayPosition();
                Vector3 forward = MapManager.GetEnemyStartDirection();

                characterBase.Init(cd, TEAM_TYPE.ENEMY, this);
                characterBase.DeckPos = charData.Key;
                characterBase.Position = GetDeckPosition(startPos, forward, characterBase.DeckPos);
                characterBase.Transform.forward = forward;

                m_enemyList.Add(characterBase);
                m_removeCharList.Add(characterBase);
            }
        }
    }

    /// <summary>
    /// Builds a flag set of area positions, then copies the buff groups of every table row for this
    /// team whose area is in that set. For MYTEAM the areas are those of the opponent guild's
    /// members whose userHP is 0. For ENEMY it is the area of the single member being fought. For
    /// example, if members at areas 2 and 5 have 0 HP, a MYTEAM row with area 5 adds its groups and
    /// a row with area 3 does not.
    /// </summary>
    void LoadBuff(TEAM_TYPE team)
    {
        int targetPosFlag = 0;
        if (team == TEAM_TYPE.MYTEAM)
        {
            List<GarmunBattleMemberInfo> memberInfo = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember;
            for (int i = 0; i < memberInfo.Count; i++)
            {
                if (memberInfo[i].userHP == 0)
                {
                    Util.OnFlag(ref targetPosFlag, memberInfo[i].AreaPosition);
                }
            }
        }
        else
        {
            Util.OnFlag(ref targetPosFlag, Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition);
        }

        // The field list itself is chosen, so AddRange below fills m_MyBuffData or m_EnemyBuffData
        // directly.
        List<GuildWarBuffData.DataGroup> buffData = team == TEAM_TYPE.MYTEAM ? m_MyBuffData : m_EnemyBuffData;

        List<GuildWarBuffData> dataList = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
        for (int i = 0; i < dataList.Count; i++)
        {
            GuildWarBuffData data = dataList[i];

            if (data.team != team)
                continue;

            uint area = (uint)data.area;
            if (Util.IsFlag(targetPosFlag, area) == true)
            {
                buffData.AddRange(data.dataGroup);
            }
        }
    }

    /// <summary>
    /// Gives each buff group's icon to the child sprites in order and hides the sprites left over.
    /// For example, with 2 buffs and 5 sprites, sprites 0 and 1 get icons and sprites 2 to 4 are
    /// hidden. The buff list must not be longer than the sprite array, or the index runs out of
    /// range.
    /// </summary>
    void ShowBuffSlot(TEAM_TYPE team)
    {
        Transform buffTran = team == TEAM_TYPE.MYTEAM ? m_tMyBuff : m_tEnemyBuff;
        UISprite[] buffSpriteList = buffTran.GetComponentsInChildren<UISprite>();
        List<GuildWarBuffData.DataGroup> buffData = team == TEAM_TYPE.MYTEAM ? m_MyBuffData : m_EnemyBuffData;

        for (int i = 0; i < buffData.Count; i++)
        {
            GuildWarBuffData.DataGroup data = buffData[i];
            buffSpriteList[i].spriteName = data.iconName;
        }

        for (int i = buffData.Count; i < buffSpriteList.Length; i++)
        {
            buffSpriteList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Both teams open with GARMUN_DECK_1. Here ProcessConditionPassiveSkill gets null, while
    /// LoadDeck2 passes only the list of the team that stayed on the field.
    /// </summary>
    protected override void LoadPlayCharacters()
    {        
        LoadTeam(TEAM_TYPE.MYTEAM, NobDefine.DECK_NUM.GARMUN_DECK_1);        
        LoadTeam(TEAM_TYPE.ENEMY, NobDefine.DECK_NUM.GARMUN_DECK_1);
        ProcessConditionPassiveSkill(null);
    }

    /// <summary>
    /// Averages buffed attack speed per team and gives the first turn to the faster team. For
    /// example, my speeds 1.2 and 0.8 average 1.0, and enemy speeds 0.9 and 1.3 average 1.1, so the
    /// enemy goes first. Ties also go to the enemy. If a list is empty, its average is NaN, the
    /// comparison is false, and the enemy is chosen.
    /// </summary>
    void CalculateSkillTeamOrder()
    {
        float myWeight = 0, enemyWeight = 0;

        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            myWeight += m_myCharList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
        }
        myWeight /= m_myCharList.Count;

        for (int i = 0; i < m_enemyList.Count; i++)
        {
            m_enemyList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            enemyWeight += m_enemyList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
        }
        enemyWeight /= m_enemyList.Count;
                
        SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
        SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);

        if (enemyWeight < myWeight)
            m_curSkillTeamType = TEAM_TYPE.MYTEAM;
        else
            m_curSkillTeamType = TEAM_TYPE.ENEMY;
    }

    /// <summary>
    /// Uses EnemySkillManager for ENEMY and SkillManager otherwise. It does nothing if that manager
    /// is null.
    /// </summary>
    void SetActiveSkillManager(TEAM_TYPE teamType, bool b)
    {
        DungeonSkillManager skillMng = teamType.Equals(TEAM_TYPE.ENEMY) ? EnemySkillManager : SkillManager;
        if (skillMng == null)
            return;

        if (b)
        {
            skillMng.StartAutoSkillCheck();
        }
        else
        {
            skillMng.StopAutoSkillCheck();
        }
    }

    /// <summary>
    /// 현재 Skill 팀에 대한 check
    /// </summary>    
    public override bool CanUseSkill(CharacterBase useChar)
    {
        bool team = useChar.TeamType.Equals(m_curSkillTeamType);
        bool wait = m_playTime - m_startUsableSkillTime > 2;

        return (team && wait);
    }

    /// <summary>
    /// Cancels any pending delayed call to itself, so a turn switch that a finished skill already
    /// caused is not followed by the one SetWaitState scheduled. It then starts the new team's
    /// automatic skill checks, stops the other team's, and restarts the 2-second wait in
    /// CanUseSkill.
    /// </summary>
    void ChangeSkillTeam()
    {
        CancelInvoke("ChangeSkillTeam");
        if (m_curSkillTeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            SetActiveSkillManager(TEAM_TYPE.ENEMY, true);
            SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);

            m_curSkillTeamType = TEAM_TYPE.ENEMY;
            m_startUsableSkillTime = m_playTime;
        }
        else
        {
            SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
            SetActiveSkillManager(TEAM_TYPE.MYTEAM, true);

            m_curSkillTeamType = TEAM_TYPE.MYTEAM;
            m_startUsableSkillTime = m_playTime;
        }
    }

    /// <summary>
    /// Removes the team's passive effects before replacing its characters with the given deck.
    /// </summary>
    void LoadTeam(TEAM_TYPE team, NobDefine.DECK_NUM decknum)
    {
        RemoveTeamPassive(team);

        if (team == TEAM_TYPE.MYTEAM)
            LoadMyChar(decknum);
        else
            LoadEnemyChar(decknum);
    }

    /// <summary>
    /// Returns true when the deck exists and at least one slot holds a nonzero character index. A
    /// null deck or an all-zero deck returns false.
    /// </summary>
    bool isLoadable(TEAM_TYPE team, NobDefine.DECK_NUM decknum)
    {
        DeckInfo info = null;
        if (team == TEAM_TYPE.MYTEAM)
        {
            info = Singleton<WorldData>.Instance.m_playerData.GetDeck(decknum);
        }
        else
        {
            info = Singleton<WorldData>.Instance.m_enemyData.GetDeck(decknum);
        }   

        if (info != null)
        {
            foreach (var pair in info.CharacterList)
            {
                if (pair.Value != 0)
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    ///  팀이동 비활성화
    /// </summary>
    protected override void CheckTeamMove()
    {
        return;
    }

    /// <summary>
    /// After the base timer runs, the time step is checked on every tick.
    /// </summary>
    public override void UpdateTimer(float deltaTime)
    {
        base.UpdateTimer(deltaTime);

        CheckTimeOverStep();
    }

    /// <summary>
    /// Time is counted from the start of the current round. A buff is applied only when the step
    /// differs from the last one applied.
    /// </summary>
    void CheckTimeOverStep()
    {
        int curStep = 0;
        float buffRate = 0;
        float pvpPass = m_playTime - m_RoundTime;

        Util.GetPvpAttackRateByTime(pvpPass, ref curStep, ref buffRate);

        if (curStep != m_timeOverStep)
        {
            UpdateTimeOverStep(curStep, buffRate);
        }
    }

    /// <summary>
    /// Gives every living character on both teams an attack increase of buffRate. It lasts 15
    /// seconds, or 9999 at step 6. Dead characters are skipped, and all the buffs share one empty
    /// DamageInfo.
    /// </summary>
    void UpdateTimeOverStep(int curStep, float buffRate)
    {
        Debuger.Log("suddendeath : " + curStep);
        m_timeOverStep = curStep;
        float duration = curStep.Equals(6) ? 9999 : 15;
        DamageInfo dmgInfo = new DamageInfo();
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            if (m_myCharList[i].IsDead(false))
                continue;
            m_myCharList[i].Buff.AddBuff(m_myCharList[i].Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk,
                NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, duration, m_myCharList[i].transform.gameObject, buffRate, dmgInfo, 1f, false, true);
        }

        for (int i = 0; i < m_enemyList.Count; i++)
        {
            if (m_enemyList[i].IsDead(false))
                continue;
            m_enemyList[i].Buff.AddBuff(m_enemyList[i].Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk,
                NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, duration, m_enemyList[i].transform.gameObject, buffRate, dmgInfo, 1f, false, true);
        }

        if (buffRate != 0)
        {
            // The rate is shown as a whole percentage. For example, a buffRate of 0.25 gives "25"
            // in the toast.
            string msg = string.Format(LanguageManager.GetText("ToastMsg.0101"), (buffRate * 100).ToString("N0"));
            CommonMsgBox.ShowToastMessage(msg);
        }
    }

    protected override void SetMapStartState()
    {
        StartCoroutine(StartEffect());
    }

    /// <summary>
    /// Camera intro, then the teams appear one by one. The follow gaps are saved, moved for a close
    /// start, and put back after one second. Each player character appears 0.1 seconds apart, then
    /// the enemies follow after a one-second pause, and after one more second the dungeon moves to
    /// APPEAR.
    /// </summary>
    IEnumerator StartEffect()
    {
        SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);            

        CamManager.UpdateFollowGap();

        float oldY = CamManager.m_followGapY;
        float oldX = CamManager.m_followGapX;

        CamManager.m_followGapY = 3;
        CamManager.m_followGapX -= 20;

        // Only the follow gaps are put back below. The field of view is left to the camera state
        // changes.
        CamManager.GetCurCamera().fieldOfView = 10;
        CamManager.SetFollowStateForced();
                
        yield return new WaitForSeconds(1f);
        CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);

        CamManager.m_followGapY = oldY;
        CamManager.m_followGapX = oldX;
        yield return new WaitForSeconds(1f);

        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
            m_myCharList[i].SetActive(true, false);
            yield return new WaitForSeconds(0.1f);
            m_myCharList[i].SetState(CHAR_STATE.WIN, true);
        }
        
        yield return new WaitForSeconds(1f);

        for (int i = 0; i < m_enemyList.Count; i++)
        {
            m_enemyList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
            m_enemyList[i].SetActive(true, false);
            yield return new WaitForSeconds(0.1f);
            m_enemyList[i].SetState(CHAR_STATE.WIN, true);
        }

        yield return new WaitForSeconds(1f);

        SetState(DUNGEON_STATE.APPEAR);
    }

    /// <summary>
    /// AppearEffect is also started by LoadDeck2, so each later round shows its banner without
    /// replaying StartEffect.
    /// </summary>
    protected override void SetAppearState()
    {
        base.SetAppearState();

        StartCoroutine(AppearEffect());
    }

    /// <summary>
    /// Waits 2 seconds, shows the current round number, then waits 3 seconds before moving to PLAY.
    /// </summary>
    IEnumerator AppearEffect()
    {
        yield return new WaitForSeconds(2f);

        UIManager.GetGuildPVPUI().ShowRound(m_CurRound);

        yield return new WaitForSeconds(3f);
        SetState(DUNGEON_STATE.PLAY);
    }

    /// <summary>
    /// The largest passive count across both teams decides how many label steps run, but labels are
    /// shown only for the player's characters. For example, a maximum of 3 shows labels 0, 1 and 2
    /// with a 0.8-second wait after the first two only.
    /// </summary>
    protected override IEnumerator ShowPassiveState()
    {
        for (int c = 0; c < m_myCharList.Count; c++)
        {
            m_myCharList[c].CharUI.SetActive(true);
            m_myCharList[c].Effect.SetActiveBottomEffect(true);
        }        

        List<CharacterBase> playerList = new List<CharacterBase>();
        playerList.AddRange(m_myCharList);
        playerList.AddRange(m_enemyList);

        int maxPassiveCount = 0;
        for (int i = 0; i < playerList.Count; i++)
        {
            int curCount = playerList[i].Stat.GetPassiveCount();
            if (maxPassiveCount < curCount)
                maxPassiveCount = curCount;
        }

        for (int passiveIdx = 0; passiveIdx < maxPassiveCount; passiveIdx++)
        {
            for (int playerIdx = 0; playerIdx < m_myCharList.Count; playerIdx++)
            {
                m_myCharList[playerIdx].ShowPassiveLabel(passiveIdx, 0.3f, 0.5f);
            }

            if (passiveIdx < maxPassiveCount - 1)
                yield return new WaitForSeconds(0.8f);
        }
    }

    /// <summary>
    /// Turns on all character UI and the passive display, then schedules the first skill turn
    /// switch in 4 seconds. ChangeSkillTeam cancels this call if a skill event switches turns
    /// first.
    /// </summary>
    protected override void SetWaitState()
    {
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        UIManager.SetActiveUiCamera(true);
        UIManager.EndOutLineEffect();
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].CharUI.SetActive(true);
        }
        for (int i = 0; i < m_enemyList.Count; i++)
        {
            m_enemyList[i].CharUI.SetActive(true);
        }

        StartCoroutine(ShowPassiveState());
        
        Invoke("ChangeSkillTeam", 4);
    }

    /// <summary>
    /// Escape while a message box is shown counts as giving up: the fight is reported as a loss
    /// with the force-cancel flag set. Otherwise the key goes to the UI for this mode.
    /// </summary>
    protected override void CheckInput()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (CommonMsgBox.instance.GetIsShow())
            {
                m_isWin = false;
                m_IsForceCancel = true;
                SendEnd();
            }
            else
                UIManager.OnClickEscape(Mode);
        }
    }

    /// <summary>
    /// An Extreme skill needs full SP. Any other skill needs its remaining cooldown to be 0. A
    /// refused skill only shows a toast and never reaches the base handler.
    /// </summary>
    public override void OnClickSkill(DungeonSkillData skillData)
    {
        bool usable = true;
        if (skillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme))
        {
            if ((float)skillData.owner.Stat.Sp < (float)skillData.owner.Stat.MaxSp)
                usable = false;
        }
        else if ((float)skillData.leftUseTime > 0)
            usable = false;

        if (usable)
        {
            base.OnClickSkill(skillData);
        }
        else
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0801");
    }

    /// <summary>
    /// Only the player's skill manager checks SP here, whatever team the character is on.
    /// </summary>
    public override void CheckSkillSP(CharacterBase charBase)
    {
        SkillManager.CheckSkillSP(charBase);
    }

    /// <summary>
    /// The enemy's automatic skill check stops while a skill event runs. EndSkillEvent starts it
    /// again through ChangeSkillTeam if the turn goes to the enemy.
    /// </summary>
    public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
    {
        EnemySkillManager.StopAutoSkillCheck();
        return base.StartSkillEvent(skillData, showCutScene, showCamEffect);
    }

    /// <summary>
    /// Acts only while a skill is active. Ending a skill unfreezes the fight, returns the camera to
    /// follow, and passes the skill turn to the other team.
    /// </summary>
    public override void EndSkillEvent()
    {
        if (m_curSkillData != null)
        {
            EndFreeze();
            CamManager.SetFollowStateForced();

            ChangeSkillTeam();

            UIManager.EndOutLineEffect();
            m_curSkillData = null;
        }
    }

    /// <summary>
    /// A character that dies while using a skill ends that skill event, so the turn passes. A
    /// successful revive stops here. Otherwise the living members of the dying character's team are
    /// counted. The check expects the dying character to still count as alive here: if it is the
    /// only one, the round ends. For example, with enemies A, B and C where B and C are already
    /// dead, A's death ends the round as a win.
    /// </summary>
    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        if (null != sender)
            cb.Transform.LookAt(sender.Transform);
        if (!cb.IsMonster && (cb.State.Equals(CHAR_STATE.SKILL1) || cb.State.Equals(CHAR_STATE.EXSKILL) || cb.State.Equals(CHAR_STATE.SKILL2)
                || cb.State.Equals(CHAR_STATE.SKILL3) || cb.State.Equals(CHAR_STATE.SKILL4)))
        {
            EndSkillEvent();
        }

        if (TryRevive(cb))
        {
            return;
        }
        else
        {
            if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
            {
                //적캐릭터가 전부 죽은 경우
                int aliveCount = 0;
                CharacterBase lastAliveChar = null;
                for (int i = 0; i < m_enemyList.Count; i++)
                {
                    if (!m_enemyList[i].IsDead(false))
                    {
                        aliveCount++;
                        lastAliveChar = m_enemyList[i];
                    }
                }

                if (aliveCount.Equals(1) && lastAliveChar.Equals(cb))
                {
                    m_CurRoundState = ROUND_STATE.win;
                    SetState(DUNGEON_STATE.END);
                }
                cb.SetState(CHAR_STATE.DIE, true);
            }
            else
            {
                int aliveCount = 0;
                CharacterBase lastAliveChar = null;
                //아군 캐릭터가 전부 죽은 경우
                for (int i = 0; i < m_myCharList.Count; i++)
                {
                    if (!m_myCharList[i].IsDead(false))
                    {
                        aliveCount++;
                        lastAliveChar = m_myCharList[i];
                    }
                }

                if (aliveCount.Equals(1) && lastAliveChar.Equals(cb))
                {
                    m_CurRoundState = ROUND_STATE.lose;
                    SetState(DUNGEON_STATE.END);
                }
            }
            cb.SetState(CHAR_STATE.DIE, true);

            // The skill bubbles are refreshed after every death that is not revived.
            UpdateSkillBubbleUI();
        }
    }

    /// <summary>
    /// Stops the timer and any active skill, then decides whether the round's loser still has an
    /// unused second deck. If it does, LoadDeck2 brings that deck in. If not, the fight is over and
    /// the result follows.
    /// </summary>
    protected override void SetEndState()
    {
        m_isTimer = false;
        EndSkillEvent();
        UIManager.HideSkillBubbleEffect();
        
        ReleaseSelectCharacter();

        bool isTeamChange = true;

        switch (m_CurRoundState)
        {
            case ROUND_STATE.win:
                isTeamChange = isLoadable(TEAM_TYPE.ENEMY, NobDefine.DECK_NUM.GARMUN_DECK_2);
                if (m_curEnemyDeckNum == NobDefine.DECK_NUM.GARMUN_DECK_1 && isTeamChange)
                {
                    StartCoroutine(LoadDeck2(TEAM_TYPE.ENEMY));
                }
                else
                {
                    m_isWin = true;
                    isTeamChange = false;
                }

                UIManager.GetGuildPVPUI().ShowRoundEnd(true, m_curMyDeckNum);
                break;
            case ROUND_STATE.lose:
                isTeamChange = isLoadable(TEAM_TYPE.MYTEAM, NobDefine.DECK_NUM.GARMUN_DECK_2);
                if (m_curMyDeckNum == NobDefine.DECK_NUM.GARMUN_DECK_1 && isTeamChange)
                {
                    StartCoroutine(LoadDeck2(TEAM_TYPE.MYTEAM));
                }
                else
                {
                    m_isWin = false;
                    isTeamChange = false;
                }

                UIManager.GetGuildPVPUI().ShowRoundEnd(false, m_curMyDeckNum);
                break;
            default:
                Debug.LogError("undefind type : " + m_CurRoundState);
                return;
        }       

        // Set before the round state is reset. After a win the turn is set to MYTEAM, and
        // LoadDeck2 for ENEMY then finds a different team and calls ChangeSkillTeam, so the
        // freshly loaded deck always acts first.
        m_curSkillTeamType = m_CurRoundState == ROUND_STATE.win ? TEAM_TYPE.MYTEAM : TEAM_TYPE.ENEMY;
        m_CurRoundState = ROUND_STATE.none;
        // The time step restarts from this point, because CheckTimeOverStep measures time from
        // m_RoundTime.
        m_RoundTime = m_playTime;

        // When the fight is over, surviving losers are forced to die, the fight is unfrozen, and
        // RESULT follows after 3 seconds. When a deck swap is coming, the timer starts again
        // instead.
        if (!isTeamChange)
        {
            if (m_isWin)
            {
                for (int i = 0; i < m_enemyList.Count; i++)
                {
                    if (!m_enemyList[i].IsDead(true))
                        m_enemyList[i].SetDieForced();
                }
            }
            else
            {
                for (int i = 0; i < m_myCharList.Count; i++)
                {
                    if (!m_myCharList[i].IsDead(true))
                        m_myCharList[i].SetDieForced();
                }
            }

            SetFreeze(false);
            StartCoroutine(SetStateWithDelay(DUNGEON_STATE.RESULT, 3f));
        }
        else
        {
            m_isTimer = true;
        }
    }

    /// <summary>
    /// Waits 4 seconds, shows the loading screen, and moves to the next round. It destroys the
    /// outgoing team, frees unused assets, and loads that team's second deck. It gives the skill
    /// turn to the new deck, updates the UI group, resets the other team's positions, targets and
    /// timed buffs, and plays the round appear sequence.
    /// </summary>
    IEnumerator LoadDeck2(TEAM_TYPE team)
    {
        yield return new WaitForSeconds(4f);
        UIManager.StartLoadingUI(string.Empty, "ScreenAction_GuildBattle");
        yield return new WaitForSeconds(0.5f);

        m_CurRound++;
        UIManager.UpdateStageLabel(GetStageMainStr(), GetStageSubStr(), m_CurRound + "Round");

        // The index moves on only when nothing is removed. For example, with [M1, E1, M2, E2] and
        // team ENEMY, E1 is removed while i stays 1, then M2 is kept and E2 is removed.
        for (int i = 0; i < m_removeCharList.Count;)
        {
            if (m_removeCharList[i].TeamType.Equals(team))
            {
                DeatroyCharacterForced(m_removeCharList[i]);
                m_removeCharList.RemoveAt(i);
            }
            else
                i++;
        }

        if (team.Equals(TEAM_TYPE.MYTEAM))
        {
            m_myCharList.Clear();
        }
        else
        {
            m_enemyList.Clear();
        }

        UIDrawCall.ReleaseInactive();
        // The loop yields until unloading finishes, so the garbage collection and bundle release
        // below run only after assets are freed.
        AsyncOperation ao = Resources.UnloadUnusedAssets();
        while (!ao.isDone)
            yield return null;
        GC.Collect();

        ResourcesLoader.ReleaseBundleMemory();

        LoadTeam(team, NobDefine.DECK_NUM.GARMUN_DECK_2);

        if (team == TEAM_TYPE.MYTEAM)
        {
            // Only the player's new deck needs its skill slots rebuilt. The enemy has no skill UI.
            UIManager.ClearSkillSlot();
            UIManager.LoadSkillUI();
        }

        SkillManager.RemoveAllReservationSkill();
        EnemySkillManager.RemoveAllReservationSkill();

        if (!m_curSkillTeamType.Equals(team))
        {
            ChangeSkillTeam();
        }

        List<CharacterBase> charList = team == TEAM_TYPE.MYTEAM ? m_myCharList : m_enemyList;
        UIManager.GetGuildPVPUI().SetMainGroup(team, charList);
        UILabel teamName = UIManager.GetGuildPVPUI().GetGroup(team).transform.FindChild("LabelName").GetComponent<UILabel>();
        teamName.text = LanguageManager.GetText(team == TEAM_TYPE.ENEMY ? "UiText_123" : "UiText_124") + " 2";
        // This is the same call Init uses to hide a team's group when it has no second deck.
        UIManager.GetGuildPVPUI().ActiveGroup(team, false);

        TEAM_TYPE otherteam =  team == TEAM_TYPE.MYTEAM ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;
        // The team that stays on the field goes back to its start spots, with targets and timed
        // buffs cleared, so both sides begin the new round the same way.
        charList = otherteam == TEAM_TYPE.MYTEAM ? m_myCharList : m_enemyList;
        for (int i = 0; i < charList.Count; i++)
        {
            CharacterBase cb = charList[i];
            Vector3 startPos = otherteam == TEAM_TYPE.MYTEAM ? MapManager.GetWayPosition() : MapManager.GetEnemyWayPosition();
            Vector3 forward = otherteam == TEAM_TYPE.MYTEAM ? MapManager.GetStartDirection() : MapManager.GetEnemyStartDirection();
            cb.Position = GetDeckPosition(startPos, forward, cb.DeckPos);
            cb.Transform.forward = forward;

            cb.TargetChar = null;
            cb.TargetPos.Clear();

            cb.Buff.RemoveAllTimeBuff();
        }

        ProcessConditionPassiveSkill(charList);

        CamManager.SetTargetList(m_myCharList, m_enemyList);
        StartCoroutine(AppearEffect());
    }

    /// <summary>
    /// In test mode the result window is shown locally and OnFinish runs after 3 seconds. Otherwise
    /// the result goes to the server. Either way the end is marked as processed.
    /// </summary>
    protected override void ProcessResult()
    {
        if (WorldData.isDungeonTest)
        {
            Invoke("OnFinish", 3f);
            UIManager.ShowResultWindow(m_isWin);
        }
        else
        {
            SendEnd();
        }

        m_processedEnd = true;
    }

    /// <summary>
    /// Reports the outcome, the opponent guild, and the area position of the member fought.
    /// OnReciveEnd and OnFailedEnd handle the reply.
    /// </summary>
    protected override void SendEnd()
    {
        noblesse.Request request = new noblesse.Request();

        PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
        GarmunBattleMemberComBatInfo combatInfo = enemyData.m_guildData.GarmunBattleMemberCombatInfo;

        request.command = Request.Command.GUILD_BATTLE_MEMBER_COMBAT_END;
        request.guild_battle_member_combat_end = new Request.GuildBattleMemberCombatEnd();
        request.guild_battle_member_combat_end.combat_end_flag = m_isWin;
        request.guild_battle_member_combat_end.target_guild_uid = enemyData.m_guildData.GarmunBattleRecord.guild_uid;
        request.guild_battle_member_combat_end.target_pos = combatInfo.memberInfo.AreaPosition;

        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnReciveEnd, OnFailedEnd, true);
    }

    /// <summary>
    /// Rebuilds the expected score. A win gives 20 + 2, plus 100 if the opponent's area position is
    /// 1, so 122 or 22. A loss gives -2, and still adds the kill points when the opponent's HP
    /// minus 1 drops below 1. For example, a loss against HP 1 at area 1 gives 100 + 20 - 2 = 118,
    /// and a loss against HP 3 gives -2. A mismatch is only logged, and the server's points are
    /// what get added.
    /// </summary>
    protected override void OnReciveEnd(noblesse.Response res)
    {
        base.OnReciveEnd(res);
        if (res.result == Response.Result.SUCCESS)
        {
            int sumScore = 0;
            StringBuilder sb = new StringBuilder();
            if (WorldData.isDungeonTest)
                sb.AppendLine("dummyData");
            PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
            GarmunBattleMemberComBatInfo combatInfo = enemyData.m_guildData.GarmunBattleMemberCombatInfo;

            if (m_isWin)
            {
                if (combatInfo.memberInfo.AreaPosition == 1)
                {
                    sb.AppendLine(string.Format(LanguageManager.GetText("UiText_125"), score_kill_master));
                    sumScore += score_kill_master;
                }
                sb.AppendLine(string.Format(LanguageManager.GetText("UiText_126"), score_kill_member));
                sumScore += score_kill_member;
                sb.AppendLine(string.Format(LanguageManager.GetText("UiText_127"), score_win));
                sumScore += score_win;
            }
            else
            {
                if (combatInfo.memberInfo.userHP - 1 < 1)
                {
                    if (combatInfo.memberInfo.AreaPosition == 1)
                    {
                        sb.AppendLine(string.Format(LanguageManager.GetText("UiText_125"), score_kill_master));
                        sumScore += score_kill_master;
                    }
                    sb.AppendLine(string.Format(LanguageManager.GetText("UiText_126"), score_kill_member));
                    sumScore += score_kill_member;
                }
                sb.AppendLine(string.Format(LanguageManager.GetText("UiText_128"), score_lose));
                sumScore += score_lose;
            }

            // On a win the opponent's HP becomes 0. On a loss it drops by 1.
            int nextHp = m_isWin ? 0 : combatInfo.memberInfo.userHP - 1;

            if (sumScore != res.guild_battle_member_combat_end.daily_point)
            {
                Debug.LogError("score missmatch : sumScore = " + sumScore + "," + res.guild_battle_member_combat_end.daily_point);
            }

            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleRecord.guild_daily_point += res.guild_battle_member_combat_end.daily_point;

            // The result window gets the old HP before the stored HP is changed to nextHp below.
            if (!m_IsForceCancel)
                UIManager.ShowResultGuildPVP(m_isWin, sb.ToString(), sumScore, combatInfo.memberInfo.userHP, nextHp);

            combatInfo.memberInfo.userHP = nextHp;

            if (m_IsForceCancel)
                GotoLobby();
        }
    }

    /// <summary>
    /// A changed or deleted dungeon result goes to main. It goes directly after a forced cancel,
    /// and otherwise through a message box whose callback is GoToMainForced. All other failures use
    /// the base handling.
    /// </summary>
    protected override void OnFailedEnd(noblesse.Response res)
    {
        m_processedEnd = true;

        if ((int)res.result == (int)noblesse.Constants.RES_COMMON_RESULT.RES_CHANGED_OR_DELETED_DUNGEON_DATA)
        {
            if (m_IsForceCancel)
                GoToMainForced();
            else
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_129"), gameObject, "GoToMainForced");
        }
        else
        {
            base.OnFailedEnd(res);
        }
    }

    /// <summary>
    /// Resets time scale to normal, and the flag keeps the lobby scene from being loaded twice.
    /// </summary>
    void GotoLobby()
    {
        Time.timeScale = 1.0f;

        if (!m_loadingLobby)
        {
            m_loadingLobby = true;
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby"));
        }
    }

    /// <summary>
    /// Leaving a fight that has not ended, outside a friend battle, saves the requested lobby UI,
    /// reports a loss with force cancel set, and lets OnReciveEnd load the lobby. Otherwise the
    /// base handling runs.
    /// </summary>
    public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
    {
        if (!m_processedEnd && !Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
            m_isWin = false;
            m_IsForceCancel = true;
            SendEnd();
        }
        else
        {
            base.GoToMain(type);
        }
    }

    protected override string GetStageMainStr()
    {
        return LanguageManager.GetText("UiText_130");
    }

    /// <summary>
    /// The sub label shows the opponent's nickname. The sector label below is empty.
    /// </summary>
    protected override string GetStageSubStr()
    {
        return Singleton<WorldData>.Instance.m_enemyData.NickName;
    }

    protected override string GetSectorLabel()
    {
        return string.Empty;
    }
}
