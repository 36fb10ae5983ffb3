/*
 * Runs a PVP battle between the player's team and a loaded enemy team, with manual skill use
 * turned off. Both teams' auto skill checks start off: CalculateSkillTeamOrder picks the first
 * side by average attack speed, and ChangeSkillTeam flips the active side two seconds into play
 * and again after every finished skill. Character deaths decide the win. ProcessResult then either
 * shows a friend-battle result locally or sends END_PVP, and after a loss it may first offer to
 * pay rubies to keep the win streak. The server reply updates the stored PVP rank, score, streak
 * and counters before the result screen.
 */
using noblesse;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using NobDefine;

/// <summary>
/// PVP 매니저
/// </summary>
public class DungeonManager_Pvp : DungeonManager
{
    /// <summary>
    /// 아군 팀과 적군 팀 중 누가 스킬을 발동해야 하는지 정한다.
    /// </summary>
    private TEAM_TYPE m_curSkillTeamType;
    /// <summary>
    /// Counts skills started per character, keyed by dbIndex. CalculateSkillTeamOrder rebuilds it
    /// with zero for every fighter, and StartSkillEvent bumps the owner's entry.
    /// </summary>
    private Dictionary<int, int> m_skillOrderList;
    /// <summary>
    /// Delay in seconds after entering play before ChangeSkillTeam first hands skill activation to
    /// a team.
    /// </summary>
    private readonly ObscuredFloat TEAM_CHANGE_CHECK_TIME = 2f;
    /// <summary>
    /// Ruby price offered to keep the win streak after a loss. A nonzero value at SendEnd is sent
    /// as keep_win, and OnStopWin resets it to zero.
    /// </summary>
    private ObscuredInt m_retainWinCash = 0;
    /// <summary>
    /// Last time-over step whose attack buff was applied. CheckTimeOverStep compares against it so
    /// each step change buffs only once, and Init resets it.
    /// </summary>
    private ObscuredInt m_timeOverStep = 0;

    public override void Init()
    {
        // Removes any dialogue UI left over before the base setup runs.
        if(Singleton<DialogueManager>.isInit)
        {
            Singleton<DialogueManager>.Instance.DestroyUI();
        }

        base.Init();
        // A second skill manager drives the enemy team, alongside the base class manager used for
        // the player's team.
        m_enemySkillManager = gameObject.AddComponent<DungeonSkillManager>();
        m_enemySkillManager.Init(this, TEAM_TYPE.ENEMY);
        // Auto move-and-skill mode is set because OnClickSkill refuses manual skill use here.
        SetAutoType(AUTO_TYPE.MOVE_SKILL);

        UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.PVP, true);
        m_timeOverStep = 0;
    }

    /// <summary>
    /// 두팀의 전투 순서를 정한다. 전투 순서에 영향을 주는 요소는 다음과 같다.
    /// 1. 공속
    /// 2. 순차 발동 - 공격순위별로 스킬을 사용한다.
    /// </summary>
    private void CalculateSkillTeamOrder()
    {
        // A fresh dictionary is built on each call. Dictionary.Add throws if two fighters share a
        // dbIndex.
        m_skillOrderList = new Dictionary<int, int>();
        float myTeamSpeed = 0f;
        float enemyTeamSpeed = 0f;
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            myTeamSpeed += m_myCharList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
            m_skillOrderList.Add(m_myCharList[i].CharData.dbIndex, 0);
        }
        // Average buffed attack speed of the player's team.
        myTeamSpeed /= m_myCharList.Count;

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            enemyTeamSpeed += m_enemyList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
            m_skillOrderList.Add(m_enemyList[i].CharData.dbIndex, 0);
        }
        enemyTeamSpeed /= m_enemyList.Count;

        // Both teams start with auto skill checks off. The first ChangeSkillTeam call, invoked
        // from SetPlayState, turns one of them on.
        SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
        SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);

        // m_curSkillTeamType holds the side that gets switched away from, so the slower team is
        // activated first. For example, mine at 1.2 and enemy at 1.0 stores MYTEAM here, and
        // ChangeSkillTeam then activates ENEMY. A tie stores ENEMY, so the player's team starts.
        if (enemyTeamSpeed < myTeamSpeed)
        {
            m_curSkillTeamType = TEAM_TYPE.MYTEAM;
        }
        else
        {
            m_curSkillTeamType = TEAM_TYPE.ENEMY;
        }
    }

    public override Dictionary<int, int> GetSkillOrderList()
    {
        return m_skillOrderList;
    }

    protected override void StartPlay()
    {

    }

    protected override void LoadPlayCharacters()
    {
        base.LoadPlayCharacters();
        // Loads the player's characters through the base, then the opposing team.
        LoadEnemyCharacters();
    }

    /// <summary>
    /// 발동 팀을 바꾼다.
    /// </summary>
    private void ChangeSkillTeam()
    {
        // Drops the pending invoke from SetPlayState, so an EndSkillEvent call within the first
        // two seconds does not cause a second flip.
        CancelInvoke("ChangeSkillTeam");

        // Once the game has ended, the active side is left unchanged.
        if (!IsGameEndState())
        {
            if (m_curSkillTeamType.Equals(TEAM_TYPE.MYTEAM))
            {
                SetActiveSkillManager(TEAM_TYPE.ENEMY, true);
                SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
                m_curSkillTeamType = TEAM_TYPE.ENEMY;
            }
            else
            {
                SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
                SetActiveSkillManager(TEAM_TYPE.MYTEAM, true);
                m_curSkillTeamType = TEAM_TYPE.MYTEAM;
            }
        }
    }

    /// <summary>
    /// 요청한 팀의 스킬 매니저를 활성화한다.
    /// </summary>
    private void SetActiveSkillManager(TEAM_TYPE teamType, bool b)
    {
        // Picks the enemy manager created in Init, or the base manager for the player's team.
        var skillManager = teamType.Equals(TEAM_TYPE.ENEMY) ? EnemySkillManager : SkillManager;

        if (b)
        {
            skillManager.StartAutoSkillCheck();
        }
        else
        {
            skillManager.StopAutoSkillCheck();
        }
    }

    public override void OnClickSkill(DungeonSkillData skillData)
    {
        // A manual skill click only produces a toast. The text key inserted into it depends on
        // whether this is a friend battle.
        var str = LanguageManager.GetText("ToastMsg.0002");
        var targetStr = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? "00155" : "00074";
        str = string.Format(str, LanguageManager.GetText(targetStr));

        CommonMsgBox.ShowToastMessage(str);
    }

    protected override void SetAppearState()
    {
        base.SetAppearState();

        var enemyPosX = new List<Vector3>();
        enemyPosX.AddRange(MapManager.GetCurSector().GetEnemyWayPositions());
        // The first enemy waypoint is dropped before the enemy team moves. RemoveAt throws on an
        // empty list.
        enemyPosX.RemoveAt(0);
        MoveTeam(enemyPosX, TEAM_TYPE.ENEMY);

        UIManager.ShowPvpStartEffect(3.5f, Mode);
    }

    protected override IEnumerator ShowPassiveState()
    {
        // Team order is computed during the pre-play wait, so both skill managers are stopped
        // before SetPlayState schedules the first flip.
        ProcessConditionPassiveSkill();
        CalculateSkillTeamOrder();
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].CharUI.SetActive(true);
            m_myCharList[i].Effect.SetActiveBottomEffect(true);
        }
        CamManager.UpdateFollowGap();
        CamManager.SetState(DUNGEON_CAM_STATE.READY);
        var playerList = new List<CharacterBase>();
        playerList.AddRange(m_myCharList);
        playerList.AddRange(m_enemyList);

        // The label loop runs as many rounds as the largest passive count across both teams, but
        // labels are shown only on the player's characters.
        var maxPassiveCount = 0;

        for (int i = 0; i < playerList.Count; ++i)
        {
            var curCount = playerList[i].Stat.GetPassiveCount();
            if (maxPassiveCount < curCount)
            {
                maxPassiveCount = curCount;
            }
        }

        for (int passiveIdx = 0; passiveIdx < maxPassiveCount; ++passiveIdx)
        {
            for (int charIdx = 0; charIdx < m_myCharList.Count; ++charIdx)
            {
                m_myCharList[charIdx].ShowPassiveLabel(passiveIdx);
            }

            // Waits 0.8 seconds between rounds but not after the last one. For example, a maximum
            // of 3 shows rounds 0, 1 and 2 with 1.6 seconds of waiting in total.
            if (passiveIdx < maxPassiveCount - 1)
            {
                yield return new WaitForSeconds(0.8f);
            }
        }
    }

    protected override void SetWaitState()
    {
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        UIManager.SetActiveUiCamera(true);
        UIManager.EndOutLineEffect();

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].CharUI.SetActive(true);
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].CharUI.SetActive(true);
        }

        // These two coroutines run in parallel, so the switch to PLAY after four seconds does not
        // wait for ShowPassiveState to finish.
        StartCoroutine(ShowPassiveState());
        StartCoroutine(SetStateWithDelay(DUNGEON_STATE.PLAY, 4f));
    }

    protected override void SetPlayState()
    {
        base.SetPlayState();
        // Schedules the first team handoff. Later handoffs come from EndSkillEvent.
        Invoke("ChangeSkillTeam", TEAM_CHANGE_CHECK_TIME);
    }

    protected override void ProcessResult()
    {
        // Cleared first so that only the loss offer below can set a retain price.
        m_retainWinCash = 0;

        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            // A friend battle sends nothing to the server and shows the stored rank with zero
            // score and points. Marking the end as processed makes GoToMain take the base path.
            m_processedEnd = true;
            UIManager.ShowResultPvp(m_isWin, Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.allRank, 0, 0);
        }
        else
        {
            if (m_isWin)
            {
                // A win goes straight to the server with no retain offer.
                SendEnd();
            }
            else
            {
				var cash = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby);
                var winStreak = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.streakWinCnt;
                    
				// A loss offers a paid streak retain only when the player holds at least
				// RETAIN_COST_PVP_WIN rubies and has more than 3 straight wins. Otherwise the
				// match ends at once with the price left at zero.
				if(cash < NobDefine.Constant.RETAIN_COST_PVP_WIN)
				{
					OnStopWin();
				}
				else if(winStreak <= 3)
				{
					OnStopWin();
				}
				else
				{
					var streak = Mathf.Min(winStreak, 40);
					// The price is 3 rubies per streak win, capped at 40 wins. A streak of 10
					// costs 30, and a streak of 50 costs 120.
					m_retainWinCash = streak * 3;

					if((int)m_retainWinCash <= Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby))
					{
						var str = string.Format(LanguageManager.GetText("UiText_131"), (int)m_retainWinCash, winStreak);
						// The two-button box calls OnRetainWin or OnStopWin on this object by
						// name. Both handlers close the box and call SendEnd.
						CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, gameObject, "OnRetainWin", gameObject, "OnStopWin");
					}
					else
					{
						OnStopWin();
					}
				}
            }
        }
    }

    protected override void CheckInput()
    {
        // Escape while a message box is open declines the retain offer and ends the match instead
        // of forwarding to the UI.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            //아래 구현과 순서가 바뀌면 안된다.
            if(CommonMsgBox.instance.GetIsShow())
            {
                //결산창 끝나고 나갈 때까지 기본 UI를 다 막으려니까 여러 문제가 많아서 여기서 처리
                OnStopWin();
            }
            else
            {
                UIManager.OnClickEscape(Mode);
            }
        }
    }

    public override void UpdateTimer(float deltaTime)
    {
        base.UpdateTimer(deltaTime);
        // Checked on every timer tick, after the base has advanced play time.
        CheckTimeOverStep();
    }

    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        // Turns the dying character toward its killer when one is given.
        if(null != sender) {
            cb.Transform.LookAt(sender.Transform);
        }
        //스킬 데미지에 죽으면 강제로 스킬을 종료한다.

        if (!cb.IsMonster)
        {
            // Dying mid-skill ends the skill event, which also hands skill activation to the other
            // team.
            if (cb.State.Equals(CHAR_STATE.SKILL1) || cb.State.Equals(CHAR_STATE.EXSKILL) || cb.State.Equals(CHAR_STATE.SKILL2) || cb.State.Equals(CHAR_STATE.SKILL3) || cb.State.Equals(CHAR_STATE.SKILL4))
            {
                EndSkillEvent();
            }
        }

        #region 점령전 부활 처리
        // A revived character skips all win checks and is not set to DIE.
        if (TryRevive(cb))
        {
            return;
        }

        #endregion

        if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
        {
            // Enemy deaths decide the match only in the last sector and last wave.
            if (MapManager.IsLastSector() && MapManager.IsLastWave())
            {
                var enemyCount = 0;
                CharacterBase lastEnemy = null;

                // cb still counts as alive here because its DIE state is set only at the end of
                // this method. A single survivor equal to cb therefore means the last enemy just
                // fell.
                for (int i = 0; i < m_enemyList.Count; ++i)
                {
                    if (!m_enemyList[i].IsDead(false))
                    {
                        enemyCount += 1;
                        lastEnemy = m_enemyList[i];
                    }
                }

                // The count check runs first, so lastEnemy is non-null when it is compared.
                if (enemyCount.Equals(1) && lastEnemy.Equals(cb))
                {
					m_isWin = true;
					StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                    SetState(DUNGEON_STATE.END);
                }
            }
        }
        else
        {
            // When cb is the only ally still counted, the player loses. No sector or wave
            // condition applies on this side.
            var allyCount = 0;
            CharacterBase lastChar = null;
            for (int i = 0; i < m_myCharList.Count; ++i)
            {
                if (!m_myCharList[i].IsDead(false))
                {
                    allyCount += 1;
                    lastChar = m_myCharList[i];
                }
            }

            if (allyCount.Equals(1) && lastChar.Equals(cb))
            {
				m_isWin = false;
				StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                SetState(DUNGEON_STATE.END);
            }
        }

        cb.SetState(CHAR_STATE.DIE);

        UpdateSkillBubbleUI();
    }

    public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
    {
        // Enemy auto checks stop while any skill plays. The active team is chosen again when
        // EndSkillEvent calls ChangeSkillTeam.
        EnemySkillManager.StopAutoSkillCheck();
        // Throws KeyNotFoundException if the owner's dbIndex was not registered in
        // CalculateSkillTeamOrder.
        m_skillOrderList[skillData.owner.CharData.dbIndex] += 1;
        return base.StartSkillEvent(skillData, showCutScene, showCamEffect);
    }

    public override void EndSkillEvent()
    {
        // The m_curSkillData guard makes a repeat call after the field has been cleared do
        // nothing.
        if (m_curSkillData != null)
        {
            EndFreeze();
            CamManager.SetFollowStateForced();
            // Hands skill activation to the other team after every finished skill, so the two
            // sides alternate.
            ChangeSkillTeam();
            UIManager.EndOutLineEffect();
            m_curSkillData = null;
        }
    }

    public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
    {
        // Leaving a ranked match before its result is processed counts as a loss. The lobby target
        // is saved, the retain price is cleared and a cancel is sent. The scene change happens in
        // OnReceiveCancel.
        if(!m_processedEnd && !Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
            m_isWin = false;
            m_retainWinCash = 0;
            SendCancel();
        }
        else
        {
            base.GoToMain(type);
        }
    }

    private void OnRetainWin()
    {
        CommonMsgBox.close();
        SendEnd();
    }

    private void OnStopWin()
    {
        CommonMsgBox.close();
        // Zeroing the price makes SendEnd send keep_win as false, and makes OnReciveEnd reset the
        // streak after a loss.
        m_retainWinCash = 0;
        SendEnd();
    }

    /// <summary>
    /// Returns the retain price, which is zero after a decline, a win or a friend battle.
    /// </summary>
    public int GetRetainWinCash()
    {
        return m_retainWinCash;
    }

    private void CheckTimeOverStep()
    {
        var nextStep = 0;
        var nextBuffRate = 0f;
        // Maps elapsed play time to a step and an attack buff rate. The buff is applied only when
        // this step differs from the last applied one.
        Util.GetPvpAttackRateByTime(m_playTime, ref nextStep, ref nextBuffRate);
        if(nextStep != m_timeOverStep)
        {
            UpdateTimeOverStep(nextStep, nextBuffRate);
        }
    }

    private void UpdateTimeOverStep(int curStep, float buffRate)
    {
        m_timeOverStep = curStep;
        // Step 6 gets a buff lasting 9999 seconds, and every other step gets 15 seconds.
        var buffTime = (curStep.Equals(6)) ? 9999f : 15f;

        // One DamageInfo instance is shared by every buff added below.
        var damageInfo = new DamageInfo();
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            // Dead characters receive no buff.
            if(m_myCharList[i].IsDead(false))
            {
                continue;
            }
            m_myCharList[i].Buff.AddBuff(m_myCharList[i].Position, CHAR_CONDITION_TYPE.IncreaseAtk, SKILL_DURATION_TYPE.BUFF_TIME, buffTime, m_myCharList[i].transform.gameObject, buffRate, damageInfo, 1f, false, true);
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            if(m_enemyList[i].IsDead(false))
            {
                continue;
            }
            m_enemyList[i].Buff.AddBuff(m_enemyList[i].Position, CHAR_CONDITION_TYPE.IncreaseAtk, SKILL_DURATION_TYPE.BUFF_TIME, buffTime, m_enemyList[i].transform.gameObject, buffRate, damageInfo, 1f, false, true);
        }

        // The rate is shown as a whole percent, so 0.25 is displayed as "25".
        var toastStr = string.Format(LanguageManager.GetText("ToastMsg.0101"), (buffRate * 100f).ToString("N0"));
        CommonMsgBox.ShowToastMessage(toastStr);
    }

    protected override void SendEnd()
    {
        var req = new Request();
        req.command = Request.Command.END_PVP;
        req.end_pvp = new Request.EndPVP();
        req.end_pvp.event_info = new Common.EventQuestAction();
        // Event quests of the PVP-win type are attached on both win and loss. event_update tells
        // the server whether the list has any entries.
        var eventList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_PVP_WIN);

        if (eventList.Count == 0)
        {
            req.end_pvp.event_info.event_update = false;
        }
        else
        {
            req.end_pvp.event_info.event_update = true;
            req.end_pvp.event_info.update_list.AddRange(eventList);
        }
        req.end_pvp.win_flag = m_isWin;
        // Any nonzero retain price asks the server to keep the win streak.
        req.end_pvp.keep_win = m_retainWinCash > 0;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
    }

    private void SendCancel()
    {
        var req = new Request();
        req.command = Request.Command.END_PVP;
        req.end_pvp = new Request.EndPVP();
        // A cancel always reports a loss with no streak retain and carries no event info.
        req.end_pvp.win_flag = false;
        req.end_pvp.keep_win = false;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveCancel, OnFailedEnd, true);
    }

    protected override void OnReciveEnd(Response res)
    {
        base.OnReciveEnd(res);

        var playerData = Singleton<WorldData>.Instance.m_playerData;
        playerData.m_pvpInfo.allRank = res.end_pvp.total_rank;
        // Rank, score and honor points are taken from the server reply on both win and loss.
        playerData.m_pvpInfo.score += (uint)res.end_pvp.result_rp;
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);

        if (m_isWin)
        {
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_WIN, 1);

            playerData.m_pvpInfo.streakWinCnt = playerData.m_pvpInfo.streakWinCnt + 1;
            playerData.m_pvpInfo.winCnt += 1;
        }
        else
        {
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_LOSE, 1);
            // A paid retain subtracts the rubies locally and keeps the streak. An unpaid loss
            // resets the streak to zero.
            if (m_retainWinCash > 0)
            {
                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -(int)m_retainWinCash);
            }
            else
            {
                playerData.m_pvpInfo.streakWinCnt = 0;
            }
            playerData.m_pvpInfo.loseCnt += 1;
        }
        
        UIManager.ShowResultPvp(m_isWin, res.end_pvp.total_rank, res.end_pvp.result_rp, res.end_pvp.honor_point);

        if (res.end_pvp.adventure_index != 0)
        {
            CommonMsgBox.ShowToastMessage("새로운 탐험지역이 발견되었습니다");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
        }
        
        // OnFinish runs three seconds after the result screen appears.
        Invoke("OnFinish", 3f);
    }

    private void OnReceiveCancel(Response res)
    {
        // Reuses the base end handling, then applies the same reply values as a loss, always
        // resetting the streak.
        base.OnReciveEnd(res);
        var playerData = Singleton<WorldData>.Instance.m_playerData;
        playerData.m_pvpInfo.allRank = res.end_pvp.total_rank;
        playerData.m_pvpInfo.score += (uint)res.end_pvp.result_rp;
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);
		Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_LOSE, 1);
        playerData.m_pvpInfo.streakWinCnt = 0;
        playerData.m_pvpInfo.loseCnt += 1;

        if (res.end_pvp.adventure_index != 0)
        {
            CommonMsgBox.ShowToastMessage("새로운 탐험지역이 발견되었습니다");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
        }
        
        // Resets time scale to normal before the lobby loads.
        Time.timeScale = 1f;

        // The flag keeps the lobby load from starting twice.
        if (!m_loadingLobby)
        {
            m_loadingLobby = true;
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
        }
    }

    protected override string GetStageMainStr()
    {
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            return LanguageManager.GetText("00155");
        }
        else
        {
            return LanguageManager.GetText("UiText_132");
        }
    }

    protected override string GetStageSubStr()
    {
        // The subtitle is the opponent's nickname.
        return Singleton<WorldData>.Instance.m_enemyData.NickName;
    }
}
