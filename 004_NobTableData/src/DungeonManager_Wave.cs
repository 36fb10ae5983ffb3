/*
 * Runs a wave-defence dungeon in which the team guards a stone while monsters come in up to 30
 * zero-based waves, tracking score, a per-wave countdown and a fever gauge. UpdateTimer runs each
 * tick to count down the wave time, drain fever and push every value to the wave UI. SetNextWave
 * moves to the next wave, adds a time bonus and, after every third wave, reloads monsters through
 * a coroutine that first saves the score and frees memory. AddHpDamage turns team damage into
 * score and fever, and OnDieCharacter decides a win or loss from stone death, last-wave clear or
 * team wipe. Results go to the server through SendEnd after a normal end or SendForcedEnd when
 * leaving early, and each reply handler updates the stored wave record before the lobby loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using noblesse;

public class DungeonManager_Wave : DungeonManager
{
    /// <summary>
    /// SetNextWave takes the reload path when the current wave index modulo this is 2, which is
    /// after indices 2, 5, 8 and so on.
    /// </summary>
    private const int WAVE_COUNT_IN_PHASE = 3;

    /// <summary>
    /// The tuning values use CodeStage anti-cheat obscured types, which keep them encoded in
    /// memory. With 30 here, IsLastWave is true at wave index 29.
    /// </summary>
    private readonly ObscuredInt MAX_WAVE_COUNT = 30;
    /// <summary>
    /// This is the base number of seconds per wave. UpdateTimer adds half the wave index to it.
    /// </summary>
    private readonly ObscuredFloat TIME_RATE = 10;
    private readonly ObscuredFloat BONUS_SCORE_RATE = 1.5f;
    private readonly ObscuredFloat FEVER_DECREASE_SPEED = 30;
    /// <summary>
    /// This caps the fever gauge. The UI receives gauge divided by this value, a 0 to 1 rate.
    /// </summary>
    private readonly ObscuredFloat MAX_FEVER_VALUE = 500;

    /// <summary>
    /// The list is created on the first AddRegenPos call.
    /// </summary>
    private List<Vector3> m_regenPosList = null;
    private Animation m_bossAppearAni = null;

    /// <summary>
    /// Only SendEnd sets this to true. GoToMain uses it to choose between loading the lobby at once
    /// and sending a forced end first.
    /// </summary>
    private bool m_isValidEnd = false;
    /// <summary>
    /// This carries the event_update decision from the request builder to the matching reply
    /// handler.
    /// </summary>
    bool isUpdateEventQuestUI = false;

    // 정보
    private ObscuredDouble m_score = 0.0f;
    private ObscuredFloat m_leftWaveTime = 0.0f;
    /// <summary>
    /// The index is -1 before the first wave and zero-based after that. UI and server values use it
    /// plus one.
    /// </summary>
    private ObscuredInt m_currentWave = -1;
    private ObscuredFloat m_feverValue = 0.0f;
    private ObscuredBool m_isFever = false;

    public override void Init()
    {
        // The dialogue UI is torn down before base initialisation, but only when that manager
        // already exists.
        if (Singleton<DialogueManager>.isInit)
        {
            Singleton<DialogueManager>.Instance.DestroyUI();
        }

        base.Init();

        UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.Wave, true);
        UIManager.LoadWaveLoadingUI();

        // 정보 초기화
        m_score = 0.0f;
        m_isFever = false;
        // The countdown starts from the base time, and UpdateTimer recomputes it each tick once
        // the run is playing.
        m_leftWaveTime = TIME_RATE;
        m_currentWave = -1;
        m_feverValue = 0.0f;

        // OpenCastleDoor plays this door animation during the boss entrance.
        m_bossAppearAni = GameObject.Find("Map_5001_0/defence01/bg_defence01_door01").GetComponent<Animation>();

        // 포탈 등장 이펙트
        GameObject portalEffect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Protal");
        portalEffect.transform.rotation = Quaternion.Euler(Vector3.zero);
        portalEffect.transform.position = new Vector3(48.68f, 3.98f, 0);

        Stone.SetRandomStoneType();

        UpdateAccountBuffList();
    }
    public void UpdateAccountBuffList()
    {
        // With no buff dictionary, no buttons are built and the grid is left unmoved.
        Dictionary<int, AccountBuffData> buffList = Singleton<WorldData>.Instance.m_playerData.UpdateAccountBuffList();     
        if (null == buffList)
            return;

        Transform grid = UIManager.GetAccountBuffGrid();

        // The grid sits at y 210 when the player has no buff flag and drops to y 156 otherwise.
        if (Singleton<WorldData>.Instance.m_playerData.BuffFlag.Equals(NobDefine.Buff_Flag.None))
        {
            grid.localPosition = new Vector3(-610, 210, 0);
        }
        else
        {
            grid.localPosition = new Vector3(-610, 156, 0);
        }

        int cnt = 0;
        var etr = buffList.GetEnumerator();
        while (etr.MoveNext())
        {
            // Entries with no table data, and Guild, PlayerSkill and Package buffs, get no button.
            // Because cnt grows only for shown buttons, the values passed to Show stay
            // consecutive.
            if (etr.Current.Value.tableData == null ||
                (etr.Current.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.Guild) ||
                etr.Current.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.PlayerSkill) ||
                etr.Current.Value.tableData.buffType.Equals(NobDefine.AccountBuffType.Package)))
                continue;

            GameObject accBuffBtnObj = ResourcesLoader.Load("UI/Lobby/AccountBuffBtn") as GameObject;
            AccountBuffBtn accountBuff = Instantiate(accBuffBtnObj).GetComponent<AccountBuffBtn>();
            accountBuff.Init();
            accountBuff.Show(etr.Current.Value, grid, cnt);
            cnt++;
        }           
    }
    public void AddRegenPos(Vector3 pos)
    {
        if (null == m_regenPosList)
        {
            m_regenPosList = new List<Vector3>();
        }

        m_regenPosList.Add(pos);
    }

    /// <summary>
    /// 현재 스테이지 이름
    /// </summary>
    /// <returns></returns>
    protected override string GetStageMainStr()
    {
        return LanguageManager.GetText("UiText_746"); ;
    }

    /// <summary>
    /// 현재 스테이지 세부
    /// </summary>
    /// <returns></returns>
    protected override string GetStageSubStr()
    {
        // The one-based wave number is joined with WAVE, so index 4 gives 5 followed by WAVE.
        return Util.CombineString((m_currentWave + 1).ToString(), "WAVE");
    }

    /// <summary>
    /// 캐릭터 로드
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        base.LoadPlayCharacters();

        // The stone loads after the base characters so that its appear effect can be removed
        // together with theirs.
        LoadWaveStone();

        m_stone.Effect.DestroyAppearEffect();

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].Effect.DestroyAppearEffect();
        }
    }
    private void LoadWaveStone()
    {
        CharData stoneData = new CharData(50000);

        GameObject obj = LoadChar(stoneData);
        // The stone joins MYTEAM at the origin. OnDieCharacter ends the run as a loss when it
        // dies.
        m_stone = obj.gameObject.AddComponent<WaveStoneBase>();
        m_stone.Init(stoneData, TEAM_TYPE.MYTEAM, this);
        m_stone.Position = Vector3.zero;
        m_stone.Stat.SearchRange = 0.0f;
        m_stone.Stat.AttackRange = 0.0f;
    }
    #region Update

    /// <summary>
    /// 업데이트 타이머
    /// </summary>
    /// <param name="deltaTime"></param>
    public override void UpdateTimer(float deltaTime)
    {
        base.UpdateTimer(deltaTime);

        DungeonSector sector = MapManager.GetCurSector();

        // Time counts only while no skill event is running, the timer is on and the state is PLAY.
        // This also keeps the countdown still during the boss warp, which sets PLAY only at its
        // end.
        if (false == IsSkillEvent() && m_isTimer && State.Equals(DUNGEON_STATE.PLAY))
        {
            if (m_isFever)
            {
                // The fever drains 30 per second, so a full gauge of 500 empties in about 16.7
                // seconds, and EndFever then clears it.
                m_feverValue = m_feverValue - Time.deltaTime * FEVER_DECREASE_SPEED;
                if (m_feverValue <= 0)
                    EndFever();
            }

            // The time left is the integer half of the wave index, plus 10, minus the seconds
            // since the sector phase began. At wave index 5 that is 2 + 10 = 12, so after 4
            // seconds 8 remain. The result is clamped at zero.
            m_leftWaveTime = ((int)m_currentWave / 2) + TIME_RATE - (GetPlayTime() - sector.PhaseStartTime);
            m_leftWaveTime = Mathf.Max(0, m_leftWaveTime);
        }

        // The rate stays 0 when there is no stone or the stone is dead.
        float stoneHpRate = 0;
        if (null != Stone && false == Stone.IsDead(true))
        {
            stoneHpRate = Stone.GetRate();
        }

        // The fever is sent as a fraction, so a gauge of 250 shows as 0.5.
        UIManager.UpdateWaveUI(m_currentWave, m_leftWaveTime, (int)m_score, (float)m_feverValue / MAX_FEVER_VALUE, m_isFever, stoneHpRate);
    }
    public override bool SetNextWave()
    {
        // This returns false at index 29 so that callers stop asking for waves.
        if (IsLastWave() == true)
            return false;


        MapManager.GetCurSector().ShowWaveDangerEffect((m_currentWave + 1));

        // 첫번째 몬스터 등장
        if (m_currentWave < 0)
        {
            RegenMonster(true);
        }
        else if ((m_currentWave % WAVE_COUNT_IN_PHASE).Equals(2))
        {
            AddTimeBonus();
            StartCoroutine(StartLoadAndRegen());
        }
        else
        {
            AddTimeBonus();
            RegenMonster(true);
        }

        return true;
    }
    private void AddTimeBonus()
    {
        // The bonus is the one-based wave times the seconds left times 4000. At index 2 with 3.5
        // seconds left, that is 3 × 3.5 × 4000 = 42000. The label shows the value truncated to
        // int, while the score gets the full float.
        float score = (m_currentWave + 1) * m_leftWaveTime * 4000;
        UIManager.ShowTimeBonusLabel((int)score);
        m_score += score;
    }
    private System.Collections.IEnumerator StartLoadAndRegen()
    {
        // The score is saved to the server before the heavy reload. The current wave's monsters
        // are cleared, unused assets are unloaded by waiting on the AsyncOperation, and the GC and
        // bundle memory are released. Only then is the next wave's data loaded.
        SaveScore();
        UIManager.StartLoadingUI(string.Empty, "ScreenAction_Wave");
        yield return new WaitForSeconds(0.5f);

        MapManager.GetCurSector().ClearMonster(m_currentWave);

        yield return new WaitForEndOfFrame();

        UIDrawCall.ReleaseInactive();
        AsyncOperation ao = Resources.UnloadUnusedAssets();
        while (ao.isDone == false)
        {
            yield return null;
        }

        System.GC.Collect();
        ResourcesLoader.ReleaseBundleMemory(true);

        yield return new WaitForEndOfFrame();

        // Passives are removed before the new monsters load, then reapplied to the fresh enemy
        // list after the regen.
        RemoveAllPassive();

        MapManager.GetCurSector().LoadMonster(m_currentWave + 1);

        yield return new WaitForSeconds(0.5f);

        RegenMonster(true);
        ProcessConditionPassiveSkill(m_enemyList);

        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
    }

    /// <summary>
    /// 돌 타격시 체력 경고
    /// </summary>
    /// <param name="rate"></param>
    public void ShowStoneHPWarning(int rate)
    {
        StringBuilder stringBuilder = new StringBuilder();
        // The rate is put into the localized format string and shown as a centre label at size 36.
        stringBuilder.AppendFormat(LanguageManager.GetText("sys.def.01"), rate.ToString());
        UIManager.ShowCenterLabelEffect(stringBuilder.ToString(), Color.white, UICenterLabelEffect.EFFECT_TYPE.NONE, 36);
    }
    #endregion

    #region CharEvent
    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        // Die 상태 진입 시 sender에게 고개를 돌림
        if (null != sender)
        {
            cb.Transform.LookAt(sender.Transform);
        }

        // 돌 배럭이 죽는다면..
        if (cb.Equals(m_stone))
        {
            m_isWin = false;

            SetState(DUNGEON_STATE.END);
            cb.SetState(CHAR_STATE.DIE, true);
            return;
        }

        // 부활을 했는가
        if (TryRevive(cb))
        {
        }

        // 일반 Unit
        else
        {
            if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
            {
                // Enemy deaths matter only on the last wave. The dying enemy is still counted as
                // alive here, so a count of one that matches cb means it was the last, and the run
                // ends as a win with a final time bonus.
                if (IsLastWave())
                {
                    int remainEnemyCnt = 0;
                    CharacterBase remainEnemy = null;
                    for (int i = 0; i < m_enemyList.Count; ++i)
                    {
                        if (m_enemyList[i].IsDead(false) == false)
                        {
                            remainEnemyCnt++;
                            remainEnemy = m_enemyList[i];
                        }
                    }

                    if (remainEnemyCnt.Equals(1) && remainEnemy.Equals(cb))
                    {
                        AddTimeBonus();
                        m_isWin = true;
                        SetState(DUNGEON_STATE.END);
                    }
                }
            }
            else
            {
                int remainMyCharCnt = 0;
                CharacterBase remainMyChar = null;
                for (int i = 0; i < m_myCharList.Count; ++i)
                {
                    if (m_myCharList[i].IsDead(false) == false)
                    {
                        remainMyCharCnt++;
                        remainMyChar = m_myCharList[i];
                    }
                }

                // Same check for the team: if the dying character is the only one still alive, the
                // run ends as a loss, unless the friend swap can still replace it.
                if (remainMyCharCnt.Equals(1) && remainMyChar.Equals(cb) && !(m_canUseFriend && null != m_friendChar))
                {
                    m_isWin = false;
                    SetState(DUNGEON_STATE.END);
                }
            }

            // DIE 애니매이션
            cb.SetState(CHAR_STATE.DIE, true);

            UpdateSkillBubbleUI();
        }
    }
    #endregion

    private bool IsLastWave()
    {
        return m_currentWave.Equals(MAX_WAVE_COUNT - 1);
    }

    /// <summary>
    /// 몬스터 리젠
    /// </summary>
    /// <param name="resetTimer"></param>
    private void RegenMonster(bool resetTimer)
    {
        // The wave index changes only when the sector accepts a next phase. It then copies the
        // sector's NowPhase and refreshes the stage label.
        if (MapManager.GetCurSector().SetNextPhase(resetTimer))
        {
            m_currentWave = MapManager.GetCurSector().NowPhase;
            UpdateStageLabel();
        }
    }

    #region FeverTime
    public override void AddHpDamage(CharacterBase sendChar, CharacterBase hittedChar, double leftHP, double resultDamage)
    {
        // 아군 체력 차감
        if (sendChar.TeamType.Equals(TEAM_TYPE.ENEMY))
        {
            return;
        }

        // 몬스터가 아니라면 점수 반영 안함
        if (hittedChar.IsMonster == false)
        {
            return;
        }

        double deamage = resultDamage;

        // Negative damage means HP lost, and overkill is clamped to the HP that was left. With
        // leftHP 30 and damage -100, deamage becomes -30.
        if (deamage < 0 && leftHP + deamage < 0)
        {
            deamage = -leftHP;
        }

        // 데미지는 음수 자기 자신의 피가 깎일때
        if (sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM) && deamage < 0)
        {
            m_score += m_isFever ? -deamage * BONUS_SCORE_RATE : -deamage;
        }

        // 피버 게이지 충전
        if (false == m_isFever)
        {
            float feverUpVal = 0;

            // A kill adds 5, 10 or 20 by monster type, and any hit that removed HP adds 5 more. A
            // killing hit on a boss therefore gives 25.
            if (hittedChar.IsDead())
            {
                MONSTER_TYPE monstertype = (hittedChar as MonsterBase).MonsterData.type;

                if (monstertype.Equals(MONSTER_TYPE.NORMAL))
                {
                    feverUpVal += 5;
                }
                else if (monstertype.Equals(MONSTER_TYPE.CRACK))
                {
                    feverUpVal += 10;
                }
                else if (monstertype.Equals(MONSTER_TYPE.BOSS))
                {
                    feverUpVal += 20;
                }
            }

            if (deamage < 0)
            {
                feverUpVal += 5;
            }

            AddFeverValue(feverUpVal);
        }
    }

    /// <summary>
    /// 피버 수치 누적
    /// </summary>
    /// <param name="val"></param>
    private void AddFeverValue(float val)
    {
        // The value is ignored during fever and capped at 500, so 495 + 20 becomes 500.
        if (false == m_isFever)
            m_feverValue = Mathf.Min(MAX_FEVER_VALUE, m_feverValue + val);
    }
    public override void OnEndSkill(DungeonSkillData skillData)
    {
        base.OnEndSkill(skillData);
        // Each finished skill adds 20 fever.
        AddFeverValue(20);
    }

    /// <summary>
    /// 피버 시작
    /// </summary>
    public void StartFever()
    {
        // This does nothing until the gauge is full. Fever then starts with the gauge pinned at
        // the maximum.
        if (m_feverValue >= MAX_FEVER_VALUE)
        {
            m_feverValue = MAX_FEVER_VALUE;
            m_isFever = true;
        }
    }

    /// <summary>
    /// 피버 끝
    /// </summary>
    private void EndFever()
    {
        m_feverValue = 0.0f;
        m_isFever = false;
    }
    #endregion

    protected override void ShowBossAppearEffect()
    {
        // The boss is given a tiny search range and a queued run target at x 35, and its UI is
        // hidden so it walks in for the entrance shot. The door opens after 1 second, and
        // BOSSAPPEAR starts after 3 seconds.
        SetFreeze(true, Boss);

        Boss.Stat.SearchRange = 0.0001f;
        Boss.TargetPos.Enqueue(new Vector3(35.0f, 0.0f, 0.0f));
        Boss.CharUI.SetActive(false);
        Boss.SetState(CHAR_STATE.RUN, true);

        SetTimeScaleRate(1.0f);
        CamManager.SetState(DUNGEON_CAM_STATE.WAVEBOSSEFFECT);

        // Invoke finds OpenCastleDoor by its name string, so renaming that method stops the door
        // from opening.
        Invoke("OpenCastleDoor", 1.0f);
        StartCoroutine(Boss.SetStateWithDelay(CHAR_STATE.BOSSAPPEAR, 3.0f));
    }
    void OpenCastleDoor()
    {
        m_bossAppearAni.Play();
    }
    public override void EndBossAppearEffect()
    {
        SetSkillEventDark(false, null, null);
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);

        StartCoroutine(WarpBoss());
    }

    /// <summary>
    /// The warp takes about 1.3 seconds: disappear effect, hide after 0.1 seconds, move to x 10.7
    /// after 0.4 seconds, then appear after 0.5 seconds. After another 0.3 seconds the table search
    /// range comes back, and only then does PLAY resume.
    /// </summary>
    IEnumerator WarpBoss()
    {
        Boss.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Effect");
        yield return new WaitForSeconds(0.1f);

        Boss.SetActive(false);
        yield return new WaitForSeconds(0.4f);

        Boss.Position = new Vector3(10.7f, 0.0f, 0.0f);

        yield return new WaitForSeconds(0.5f);

        Boss.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");

        Boss.CharUI.SetActive(true);
        Boss.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        Boss.Stat.SearchRange = Boss.CharData.tableData.searchRange;

        UpdateSkillBubbleUI();
        SetState(DUNGEON_STATE.PLAY);
    }
    protected override void ProcessResult()
    {
        SendEnd();
    }

    public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
    {
        // Repeated calls are ignored while the lobby is loading. The time scale is reset first,
        // and a run without a valid end sends a forced end, whose reply handler loads the lobby.
        if (false == m_loadingLobby)
        {
            Time.timeScale = 1;
            Singleton<WorldData>.Instance.m_currentUi.reservationType = type;

            if (m_isValidEnd)
            {
                StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby"));
            }
            else
            {
                SendForcedEnd();
            }
        }
    }

    private void SendForcedEnd()
    {
        // This builds the same END_WAVE_DUNGEON request as SendEnd, but it leaves m_isValidEnd
        // unchanged and routes the reply to OnReciveForcedEnd.
        noblesse.Request req = new noblesse.Request();

        req.command = Request.Command.END_WAVE_DUNGEON;

        req.end_wave_dungeon = new Request.EndWaveDungeon();

        req.end_wave_dungeon.wave_info = new noblesse.Common.WaveInfo();
        req.end_wave_dungeon.wave_info.wave_score = (int)m_score;
        req.end_wave_dungeon.wave_info.wave_stage = m_currentWave + 1;

        req.end_wave_dungeon.event_info = new noblesse.Common.EventQuestAction();
        var list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE);
        if (list.Count == 0)
        {
            req.end_wave_dungeon.event_info.event_update = false;
            this.isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
        }
        else
        {
            // event_update is true, and the clear list attached, only when the list is non-empty
            // and the one-based wave reached is at least 24.
            if ((m_currentWave + 1) >= 24)
            {
                req.end_wave_dungeon.event_info.event_update = true;
                this.isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
                req.end_wave_dungeon.event_info.update_list.AddRange(list);
            }
            else
            {
                req.end_wave_dungeon.event_info.event_update = false;
                this.isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
            }
        }

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveForcedEnd, OnFailedEnd);
    }

    private void OnReciveForcedEnd(Response res)
    {
        if (isUpdateEventQuestUI)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_currentWave + 1);
        }

        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE, m_currentWave + 1, false);

        MyWaveDungeonInfo data = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;
        // The stored record is replaced only when this run's score beats it. Ranking and total
        // count are always taken from the reply, and guage_score grows by one for each end.
        if (m_score > data.cur_info.wave_score)
        {
            data.cur_info.wave_score = (int)m_score;
            data.cur_info.wave_stage = m_currentWave;
        }
        data.cur_ranking = res.end_wave_dungeon.ranking;
        data.total_cnt = res.end_wave_dungeon.total_cnt;
        data.guage_score++;
        Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData = data;

        // A nonzero adventure index shows a toast and stores the new map id on the player.
        if (0 != res.end_wave_dungeon.adventure_index)
        {
            CommonMsgBox.ShowToastMessage("새로운 탐험지역이 발견되었습니다");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_wave_dungeon.adventure_index;
        }
        StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby"));
    }

    protected override void SendEnd()
    {
        noblesse.Request req = new noblesse.Request();

        req.command = Request.Command.END_WAVE_DUNGEON;

        req.end_wave_dungeon = new Request.EndWaveDungeon();

        req.end_wave_dungeon.wave_info = new noblesse.Common.WaveInfo();
        req.end_wave_dungeon.wave_info.wave_score = (int)m_score;
        req.end_wave_dungeon.wave_info.wave_stage = m_currentWave + 1;

        req.end_wave_dungeon.event_info = new noblesse.Common.EventQuestAction();
        var list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE);
        if (list.Count == 0)
        {
            req.end_wave_dungeon.event_info.event_update = false;
            this.isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
        }
        else
        {
            if ((m_currentWave + 1) >= 24)
            {
                req.end_wave_dungeon.event_info.event_update = true;
                this.isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
                req.end_wave_dungeon.event_info.update_list.AddRange(list);
            }
            else
            {
                req.end_wave_dungeon.event_info.event_update = false;
                this.isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
            }
        }

        // This is set before sending, so a later GoToMain loads the lobby directly instead of
        // sending a forced end.
        m_isValidEnd = true;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd);
    }

    protected override void OnReciveEnd(Response res)
    {
        base.OnReciveEnd(res);

        if (isUpdateEventQuestUI)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_currentWave + 1);
        }

        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE, m_currentWave + 1, false);

        MyWaveDungeonInfo data = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;
        if (m_score > data.cur_info.wave_score)
        {
            data.cur_info.wave_score = (int)m_score;
            data.cur_info.wave_stage = m_currentWave;
        }
        data.cur_ranking = res.end_wave_dungeon.ranking;
        data.total_cnt = res.end_wave_dungeon.total_cnt;
        data.guage_score++;
        Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData = data;

        if (0 != res.end_wave_dungeon.adventure_index)
        {
            CommonMsgBox.ShowToastMessage("새로운 탐험지역이 발견되었습니다");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_wave_dungeon.adventure_index;
        }

        // Unlike the forced-end reply, this one also applies honor points and shows the result
        // window with the win flag, score, play time and one-based wave.
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, res.end_wave_dungeon.honor_point);

        UIManager.ShowResultWave(m_isWin, res.end_wave_dungeon, (int)m_score, GetPlayTime(), m_currentWave + 1);

        // OnFinish is called by its name string after 3 seconds.
        Invoke("OnFinish", 3.0f);
    }

    private void SaveScore()
    {
        // Each third-wave reload saves the score and one-based stage mid-run with
        // WAVE_DUNGEON_SAVE.
        noblesse.Request req = new noblesse.Request();

        req.command = Request.Command.WAVE_DUNGEON_SAVE;
        req.wave_dungeon_save = new noblesse.Request.WaveDungeonSave();
        req.wave_dungeon_save.wave_info = new noblesse.Common.WaveInfo();
        req.wave_dungeon_save.wave_info.wave_score = (int)m_score;
        req.wave_dungeon_save.wave_info.wave_stage = m_currentWave + 1;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveSave);
    }

    private void OnReceiveSave(Response res)
    {

    }
}
