/*
 * Runs one dungeon battle scene. Init builds the map, the player's deck, the skill manager, the
 * camera and the UI in a fixed order, then SetState moves through the DUNGEON_STATE flow: start
 * dialogue, map start run-in, appear, wait, play, sector move, boss appearance, end, end dialogue
 * and result. FixedUpdate drives characters, traps, the stone and the sub-managers through
 * UpdateCoroutine with one shared deltaTime, and polls team arrival, deferred wave ends and
 * reserved sector moves. Character deaths pass through OnDieCharacter and Remove, which may
 * revive, swap in a friend, advance a wave or sector, or end the battle. The shared state is the
 * two team lists, m_curSkillData (non-null while a skill event freezes everyone else) and
 * Time.timeScale derived from the stored acceleration type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using noblesse;
using CodeStage.AntiCheat.ObscuredTypes;
using NetWork;

public class DungeonManager : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Init and cleared in OnDestroy, so it is null before Init runs and
    /// after this object is destroyed.
    /// </summary>
    public static DungeonManager Instance;

    private Transform m_transform;
    /// <summary>
    /// Guards Init: it is set only at the end of a complete Init, and later calls skip the whole
    /// body.
    /// </summary>
    private bool m_isInit = false;
    /// <summary>
    /// Counts deck characters taken from the player's own roster; a friend that fills an empty slot
    /// is not counted. CalculateStarCnt uses it as the baseline for lost characters.
    /// </summary>
    private int m_startCharCount = 0;
    
    /// <summary>
    /// Player team. RegenFriend replaces entries in place, and RemoveMyChar and DestroyCharacter
    /// remove them. GetTeamCharList hands out this same list object, not a copy.
    /// </summary>
    protected List<CharacterBase> m_myCharList;
    protected List<CharacterBase> m_enemyList;
    protected List<TrapBase> m_trapList;
    /// <summary>
    /// Passives registered through AddConditionPassive. ShowPassiveState applies them at the first
    /// sector, and RemovePassive prunes them when a monster dies.
    /// </summary>
    protected List<PassiveSkillData> m_conditionPassivList;
    /// <summary>
    /// Marker that follows the drag while a character is selected. On release, CheckInput reads its
    /// target character or position.
    /// </summary>
    protected CharacterTargetMark m_selectMark;

    /// <summary>
    /// World-unit spacing between formation slots in GetDeckPosition. MoveMyTeamAll uses half of it
    /// for a tighter formation.
    /// </summary>
    protected const float DECK_POS_GAP = 2.0f;
    /// <summary>
    /// Seconds of play time after SetHold before UpdateTimer lifts the hold automatically.
    /// </summary>
    private const float HOLD_TIME = 5;
    /// <summary>
    /// Two ground taps count as a double tap when they are at most this many real seconds apart.
    /// </summary>
    protected const float MAP_CLICK_TIME_GAP = 0.5f;
    /// <summary>
    /// ...and when their hit points are at most this many world units apart.
    /// </summary>
    protected const float MAP_CLICK_POS_GAP = 10f;

    /// <summary>
    /// Set when the last enemy dies and the map has another sector. FixedUpdate turns it into the
    /// MOVE state once no skill event is running, so a warp does not start in the middle of a
    /// skill.
    /// </summary>
    private bool m_reservMoveNextSector = false;
    
    // Manager class
    private DungeonMapManager m_mapManager;
    private DungeonCamManager m_camManager;
    private DungeonUIManager m_uiManager;
    private DungeonSkillManager m_skillManager;
    protected DungeonSkillManager m_enemySkillManager;

    /// <summary>
    /// Read from the player's stage data on every access, so it reflects the current global mode
    /// rather than a value captured at Init.
    /// </summary>
    public noblesse.Define.DungeonMode Mode { get { return WorldData.Instance.m_playerData.m_StageData.CurMode; } }

    public DungeonMapManager MapManager { get { return this.m_mapManager; } }
    public DungeonCamManager CamManager { get { return this.m_camManager; } }
    public DungeonUIManager UIManager { get { return this.m_uiManager; } }
    public DungeonSkillManager SkillManager { get { return this.m_skillManager; } }
    public DungeonSkillManager EnemySkillManager { get { return this.m_enemySkillManager; } }

    /// <summary>
    /// Current battle state, exposed through State. Within this class it is written only by
    /// SetState.
    /// </summary>
    protected DUNGEON_STATE ng = DUNGEON_STATE.NONE;
    /// <summary>
    /// Set by OnRegenBoss and OnFinishSectorStartEffect, and cleared in RemoveEnemyChar when a
    /// boss-type monster is removed.
    /// </summary>
    private CharacterBase m_boss;
    protected CharacterBase m_selectedChar = null;
    /// <summary>
    /// Reserve friend loaded hidden by LoadFriendCharacter. RegenFriend moves it into a dead ally's
    /// place.
    /// </summary>
    protected CharacterBase m_friendChar = null;

    /// <summary>
    /// Optional extra object. TryRevive and TryImmortal exclude it, while SetFreeze and FixedUpdate
    /// tick and freeze it with the characters when it is set.
    /// </summary>
    protected WaveStoneBase m_stone = null;

    /// <summary>
    /// Computed by CalculateStarCnt when RESULT is entered after a win; the value ranges from 1 to
    /// 3.
    /// </summary>
    private ObscuredInt m_starCount = 0;
    /// <summary>
    /// Player level captured at Init, before any result changes it.
    /// </summary>
    private int m_entryLevel = 0;
    private bool m_isHold = false;

    /// <summary>
    /// Set by OnReciveEnd and OnFailedEnd once the end request has been answered.
    /// </summary>
    protected bool m_processedEnd = false;

    public DUNGEON_STATE State { get { return this.ng; } }
    public CharacterBase Boss { get { return this.m_boss; } }
    public CharacterBase SelectedChar { get { return this.m_selectedChar; } }
    public CharacterBase FriendChar { get { return this.m_friendChar; } }
    public WaveStoneBase Stone { get { return this.m_stone; } }
    public ObscuredInt StarCount { get { return this.m_starCount; } }
    public ObscuredBool IsCleared { get { return this.m_isCleared; } set { this.m_isCleared = value; } }
    public int EntryLevel { get { return this.m_entryLevel; } }
    public bool IsHold { get { return this.m_isHold; } }
    public bool ProcessedEnd { get { return this.m_processedEnd; } }

    /// <summary>
    /// Battle seconds. They accumulate only while the timer is on and the battle is not frozen, and
    /// they drive the star rating and the hold auto-release.
    /// </summary>
    protected float m_playTime = 0.0f;
    /// <summary>
    /// Play time at which a hold lifts automatically. SetHold sets it to m_playTime + HOLD_TIME.
    /// </summary>
    protected float m_releaseHoldTime = 0.0f;
    /// <summary>
    /// Non-null from StartSkillEvent until EndSkillEvent. While set, world input, deferred wave
    /// advances and reserved sector moves all wait.
    /// </summary>
    protected DungeonSkillData m_curSkillData = null;
    /// <summary>
    /// Chooses the END branch (kill the enemies or kill the allies) and whether RESULT computes
    /// stars. OnDieCharacter sets it.
    /// </summary>
    protected ObscuredBool m_isWin = false;
    /// <summary>
    /// Turned on by SetPlayState while play time is still zero, and turned off by SetEndState.
    /// </summary>
    protected bool m_isTimer = false;
    /// <summary>
    /// Raised by EndCurWave and consumed by CheckWave, which advances the wave outside a skill
    /// event.
    /// </summary>
    private bool m_curWaveEnd = false;
    /// <summary>
    /// Mirrors the last SetFreeze call. While it is true, UpdateTimer does not advance play time.
    /// </summary>
    protected bool m_isFreeze = false;
    /// <summary>
    /// True while a friend can still join. It is cleared when the friend fills an empty deck slot
    /// at load time or is swapped in by TryRegenFriend.
    /// </summary>
    protected bool m_canUseFriend = false;
    /// <summary>
    /// UID of the friend that took part; zero means no friend was used. ProcessResult treats
    /// negative values separately from positive ones.
    /// </summary>
    protected int m_useFriendUID = 0;
    /// <summary>
    /// dbIndex of the friend character, so CalculateStarCnt leaves it out of the surviving count.
    /// </summary>
    protected int m_useFriendCharIndex = 0;
    private ObscuredBool m_isCleared = false;

    private int m_curFrame;
    private float m_lastCheckTime;
    /// <summary>
    /// Set by the first GoToMain call so that later calls do not start a second Lobby load.
    /// </summary>
    protected bool m_loadingLobby = false;

    /// <summary>
    /// Real time (realtimeSinceStartup) of the pending first ground tap. Zero means no tap is
    /// pending.
    /// </summary>
    protected float m_lastMapClickTime = 0;
    /// <summary>
    /// Hit point of the pending first ground tap, or NO_POS when none is pending.
    /// </summary>
    protected Vector3 m_lastMapClickPos = NobDefine.Constant.NO_POS;
    /// <summary>
    /// Touch marker shown by StartMapClickEffect and hidden again 0.5 s later.
    /// </summary>
    protected Transform m_mapClickEffect = null;

    public int isAppoint;
    public List<noblesse.Common.EventQuestAction.UpdateAction> m_updateActionList = new List<noblesse.Common.EventQuestAction.UpdateAction>();

    /// <summary>
    /// Order matters. The map loads before the characters because spawn points come from
    /// MapManager. The characters load before the camera, which receives both lists. The UI exists
    /// before UpdateStageLabel, SetAutoType and SetViewType, which write to it. CheckContinue runs
    /// before STARTDIALOGUE because the start dialogue checks continue mode.
    /// </summary>
    public virtual void Init()
    {
        if (!this.m_isInit)
        {
            WorldData.ClearTimeLog();
            WorldData.addTimeLog("start");

            // Keeps the device screen from dimming during the battle.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            // Instance is assigned before the sub-managers are added, so it is already set when
            // their Init methods run.
            Instance = this;
            this.m_transform = this.transform;

            // Per-battle flags are reset here because the body runs once per manager instance.
            this.m_curSkillData = null;
            this.m_isWin = false;
            this.m_isTimer = false;
            this.m_curWaveEnd = false;
            this.m_isFreeze = false;

            WorldData.addTimeLog(1);

            this.m_myCharList = new List<CharacterBase>();
            this.m_enemyList = new List<CharacterBase>();
            this.m_trapList = new List<TrapBase>();
            this.m_selectedChar = null;

            this.m_stone = null;

            this.m_conditionPassivList = new List<PassiveSkillData>();

            WorldData.addTimeLog(2);

            // The clear status of the most recent map decides later whether the start and end
            // dialogues are skipped while m_showDialogue is off.
            NobTableData.MapInfoData curMapInfo = WorldData.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
            this.IsCleared = WorldData.Instance.m_playerData.m_StageData.IsClearedStage(curMapInfo);

            // The map is loaded first because LoadMyCharacters asks MapManager for waypoint 0 and
            // the start direction.
            this.m_mapManager = this.m_transform.gameObject.AddComponent<DungeonMapManager>();
            this.m_mapManager.Init(this);
            this.m_mapManager.LoadMap();

            WorldData.addTimeLog(3);

            this.LoadPlayCharacters();

            WorldData.addTimeLog(4);

            this.m_skillManager = this.m_transform.gameObject.AddComponent<DungeonSkillManager>();
            this.m_skillManager.Init(this, TEAM_TYPE.MYTEAM);
            // The base class has no enemy skill manager, so EndSkillEvent tests EnemySkillManager
            // for null before using it.
            this.m_enemySkillManager = null;
            
            WorldData.addTimeLog(5);

            // The camera prefab is renamed to "Main Camera" after instantiation, then given both
            // team lists and started in the MAPSTART camera state.
            GameObject camObj = ResourcesLoader.InstantiateAndReAssignShader("Dungeon/Main Camera");
            camObj.name = "Main Camera";
            this.m_camManager = camObj.AddComponent<DungeonCamManager>();
            this.m_camManager.Init(this);
            this.m_camManager.SetTargetList(m_myCharList, m_enemyList);
            this.m_camManager.SetState(DUNGEON_CAM_STATE.MAPSTART);
            
            WorldData.addTimeLog(6);

            GameObject uiObj = ResourcesLoader.InstantiateAndReAssignShader("Dungeon/UI Root");
            uiObj.name = "UI Root";
            this.m_uiManager = uiObj.AddComponent<DungeonUIManager>();
            this.m_uiManager.Init(this);

            // Needs both MapManager (map name, sector count) and UIManager, so it has to come
            // after both exist.
            this.UpdateStageLabel();

            WorldData.addTimeLog(7);

            // Character effect setting
            GameObject charTragetObj = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterTargetMark");
            this.m_selectMark = charTragetObj.AddComponent<CharacterTargetMark>();
            this.m_selectMark.Init();

            WorldData.addTimeLog(8);

            // Effect setting
            this.m_mapClickEffect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Touch_Arrow").transform;
            this.m_mapClickEffect.gameObject.SetActive(false);

            WorldData.addTimeLog(9);

            // Setting!
            this.SetState(DUNGEON_STATE.NONE);
            // Runs after LoadPlayCharacters so the stored auto type reaches every spawned ally.
            this.SetAutoType(WorldData.Instance.m_playerData.DungeonAutoType);
            this.SetViewType(WorldData.Instance.m_playerData.DungeonViewType);            
            this.SetHold(false);

            WorldData.addTimeLog(10);

            // Entry
            this.m_entryLevel = WorldData.Instance.m_playerData.Level;

            this.m_processedEnd = false;

            // OnCompleteFade unsubscribes itself, so this handler fires once.
            LoadingManager.Instance.OnComplete += OnCompleteFade;

            WorldData.addTimeLog(11);

            // Continue mode overrides the auto type and acceleration set just above, and it must
            // be known before SetStartDialogueState decides whether to skip the dialogue.
            this.CheckContinue();
            this.SetState(DUNGEON_STATE.STARTDIALOGUE);
            this.m_isInit = true;

            WorldData.addTimeLog(12);
        }
    }

    /// <summary>
    /// Resets Time.timeScale to 1 before the load, because the battle may have left it at 0
    /// (selection, focus) or at an accelerated rate.
    /// </summary>
    public virtual void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
    {
        if (!this.m_loadingLobby)
        {
            Time.timeScale = 1;
            WorldData.Instance.m_currentUi.reservationType = type;
            this.m_loadingLobby = true;
            base.StartCoroutine(WorldData.Instance.LoadScene("Lobby"));
        }
    }

    /// <summary>
    /// Asks the server for the clear list of the current story act. The handler stores the reply
    /// under CurStoryActPage, read again when the reply arrives.
    /// </summary>
    private void CallClearStageList()
    {
        noblesse.Request req = new Request();
        req.command = Request.Command.CLEAR_STAGE_LIST;
        req.clear_stage_list = new Request.ClearStageList();
        req.clear_stage_list.stage_type = 1;
        req.clear_stage_list.act = WorldData.Instance.m_playerData.m_StageData.CurStoryActPage;
        NetworkManager.Instance.Send(req, OnReciveClearStageList);
    }

    public void OnReciveClearStageList(noblesse.Response res)
    {
        WorldData.Instance.m_playerData.m_StageData.AddClearStoryList(WorldData.Instance.m_playerData.m_StageData.CurStoryActPage, new ClearStageList(res.clear_stage_list));
    }

    /// <summary>
    /// Splits the map name into its two label parts and adds the "current/total" sector text.
    /// </summary>
    protected void UpdateStageLabel()
    {
        string mainStr = this.GetStageMainStr();
        this.UIManager.UpdateStageLabel(mainStr, this.GetStageSubStr(), this.GetSectorLabel());
    }

    /// <summary>
    /// Returns the map name up to its last space; for "Forest Path 3" this gives "Forest Path".
    /// </summary>
    protected virtual string GetStageMainStr()
    {
        NobTableData.MapInfoData map = this.MapManager.GetMapInfo();
        int index = map.mapName.LastIndexOf(" ");
        return map.mapName.Substring(0, index);
    }

    /// <summary>
    /// Returns the text after the last space; for "Forest Path 3" this gives "3".
    /// </summary>
    protected virtual string GetStageSubStr()
    {
        NobTableData.MapInfoData map = this.MapManager.GetMapInfo();
        int len = map.mapName.LastIndexOf(" ");
        len += 1;
        return map.mapName.Substring(len);
    }

    /// <summary>
    /// The sector index is zero-based, so it is shifted by one. Index 1 on a three-sector map gives
    /// "2/3".
    /// </summary>
    protected virtual string GetSectorLabel()
    {
        NobTableData.MapInfoData map = this.MapManager.GetMapInfo();
        int curIdx = this.MapManager.GetCurSectorIndex();
        ++curIdx;

        return curIdx.ToString() + "/" + map.sectorDic.Count.ToString();
    }

    private void OnCompleteFade()
    {
        LoadingManager.Instance.OnComplete -= OnCompleteFade;
    }

    /// <summary>
    /// Takes the horizontal perpendicular of the first sector's camera position, flips it, halves
    /// it and forces y to 1. A camera at (0,5,-10) gives a cross product of (10,0,0), then
    /// (-0.5,0,0), so the result is (-0.5,1,0).
    /// </summary>
    public Vector3 GetLightDir()
    {
        NobTableData.MapInfoData map = this.MapManager.GetMapInfo();
        Vector3 vec = new Vector3(map.sectorDic[0].camPosX, map.sectorDic[0].camPosY, map.sectorDic[0].camPosZ);
        Vector3 dir = -Vector3.Cross(vec, Vector3.up).normalized * 0.5f;
        return new Vector3(dir.x, 1, dir.z);
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so these delays stretch or shrink with Time.timeScale. At
    /// timeScale 0 the delay does not finish until time resumes.
    /// </summary>
    protected IEnumerator SetStateWithDelay(DUNGEON_STATE state, float delay)
    {
        yield return new WaitForSeconds(delay);
        this.SetState(state);
    }

    /// <summary>
    /// Stores the state first and then runs its entry action. Some actions call SetState again
    /// (ENDDIALOGUE can go straight to RESULT), so ng ends up holding the innermost state.
    /// </summary>
    public void SetState(DUNGEON_STATE state)
    {
        this.ng = state;

        if (this.ng.Equals(DUNGEON_STATE.STARTDIALOGUE))
        {
            this.SetStartDialogueState();
        }
        else if (this.ng.Equals(DUNGEON_STATE.MAPSTART))
        {
            this.SetMapStartState();
        }        
        else if (this.ng.Equals(DUNGEON_STATE.APPEAR))
        {
            this.SetAppearState();
        }
        else if (this.ng.Equals(DUNGEON_STATE.READY))
        {
            // Living allies play the win pose after 1 s. StartPlay is invoked by name after 0.5 s,
            // so renaming that method would break this transition.
            this.SetTeamState(TEAM_TYPE.MYTEAM, CHAR_STATE.WIN, 1.0f);
            Invoke("StartPlay", 0.5f);
        }
        else if (this.ng.Equals(DUNGEON_STATE.SHOWPASSIVE))
        {
            // nothing
        }
        else if (this.ng.Equals(DUNGEON_STATE.PLAY))
        {
            // The move label may still be showing from FOCUSATTACK.
            this.UIManager.ShowMoveLabel(false);
            this.SetPlayState();
        }
        else if (this.ng.Equals(DUNGEON_STATE.MOVE))
        {
            // A running skill event is closed and the stored acceleration is restored before the
            // warp. WarpTeam sets WAIT on its own partway through.
            this.EndSkillEvent();
            this.SetOriginAcceleration();
            StartCoroutine(this.WarpTeam(TEAM_TYPE.MYTEAM));
        }
		else if (this.ng.Equals(DUNGEON_STATE.SWAPCHARACTER))
		{
            // nothing
		}
        else if (this.ng.Equals(DUNGEON_STATE.FOCUSATTACK))
        {
			// Every enemy is highlighted and time stops (rate 0) until the player taps an enemy
			// (SetFocusAttack) or toggles focus off. Both paths go to PLAY, which restores
			// acceleration.
			this.UIManager.ShowMoveLabel(true, LanguageManager.GetText("UiText_114"));
            this.SetSkillEventDark(true, this.m_enemyList, null, 0.7f);
            this.SetTimeScaleRate(0);
        }
        else if (this.ng.Equals(DUNGEON_STATE.WAIT))
        {
            this.SetWaitState();
        }
        else if (this.ng.Equals(DUNGEON_STATE.BOSSAPPEAR))
        {
            this.ShowBossAppearEffect();
        }
        else if (this.ng.Equals(DUNGEON_STATE.END))
        {
            this.SetEndState();
        }
        else if (this.ng.Equals(DUNGEON_STATE.ENDDIALOGUE))
        {
            int dialogueType = this.MapManager.GetMapInfo().dialogueType;
            int endDialougue = this.MapManager.GetMapInfo().endDialogue;
            
            // RESULT is entered directly when the map has no end dialogue (0 or less), in continue
            // mode, or when a cleared stage is replayed with dialogue display turned off.
            if (endDialougue <= 0 || Singleton<ContinueManager>.Instance.IsContinue || (this.IsCleared && !WorldData.Instance.m_playerData.m_StageData.m_showDialogue))
            {
                this.SetState(DUNGEON_STATE.RESULT);
            }
            else
            {
                // Dialogue types 1 and 4 play a movie named after the dialogue id, for example id
                // 12 plays "12.mp4". Other types run the dialogue coroutine. Both callbacks lead
                // to RESULT.
                if (dialogueType.Equals(1) || dialogueType.Equals(4))
                {
                    MovieManager.Instance.PlayMovie(endDialougue + ".mp4", false, OnEndEndDialogue);
                }
                else
                {
                    StartCoroutine(DialogueManager.Instance.StartDialogue(this.MapManager.GetMapInfo().endDialogue, OnEndEndDialogue, 0f, 1f, true, false));
                }
            }
        }
        else if (this.ng.Equals(DUNGEON_STATE.RESULT))
        {
            // Stars and the win pose apply only to a win; a loss goes straight to result
            // processing.
            if (this.m_isWin)
            {
                this.m_starCount = this.CalculateStarCnt();

                this.SetTeamState(TEAM_TYPE.MYTEAM, CHAR_STATE.WIN);
            }

            if (Singleton<ContinueManager>.Instance.IsContinue)
            {
                // Continue mode shows its UI again with the result flag set before the result is
                // processed.
                Singleton<ContinueManager>.Instance.SetActiveContinueUI(true, true);
            }

            this.ProcessResult();
        }
    }

    /// <summary>
    /// Reached from READY through Invoke("StartPlay"). It advances the wave, refreshes the labels
    /// and hands over to WAIT.
    /// </summary>
    protected virtual void StartPlay()
    {
        this.SetNextWave();
        this.UpdateStageLabel();
        this.SetState(DUNGEON_STATE.WAIT);
    }

    protected virtual void StartAppear()
    {
        this.SetState(DUNGEON_STATE.APPEAR);
    }

    /// <summary>
    /// END, ENDDIALOGUE and RESULT count as game-end states. Removal, the bubble UI and input
    /// handling all check this.
    /// </summary>
    public bool IsGameEndState()
    {
        return this.State.Equals(DUNGEON_STATE.END) || this.State.Equals(DUNGEON_STATE.ENDDIALOGUE) || this.State.Equals(DUNGEON_STATE.RESULT);
    }

    /// <summary>
    /// Invoked 3 s after the result window appears. Outside continue mode it only shows completed
    /// quests. In continue mode it stops the loop on a loss (if EndLose) or on a max-level
    /// character (if EndMaxLevel), and otherwise schedules the next run.
    /// </summary>
    public void OnFinish()
    {
        bool pass = Singleton<ContinueManager>.Instance.IsContinue;
        
        if (Singleton<NaviManager>.Instance.IsCompleteQuest())
        {
            Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
        }

        if (pass)
        {
            if (!this.m_isWin && Singleton<ContinueManager>.Instance.EndLose)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_115"), null, "CloseWindow");
                pass = false;
            }

            // The stored map id for the mode is cleared whether or not the loss check above
            // stopped the loop.
            switch (Mode)
            {
                case noblesse.Define.DungeonMode.SecretDungeon:
                    WorldData.Instance.m_playerData.secret_dungeon_id = 0;
                    break;

                case noblesse.Define.DungeonMode.QuestDungeon:
                case noblesse.Define.DungeonMode.ExpDungeon:
                case noblesse.Define.DungeonMode.HuntingEvent:
                    WorldData.Instance.m_playerData.adventure_map_id = 0;
                    break;
            }

            if (pass && Singleton<ContinueManager>.Instance.EndMaxLevel && this.UIManager.ResultWindow.IsMaxLevelCharacter())
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_116"), null, "CloseWindow");
                pass = false;
            }

            if (pass)
            {
                // OnContinue is invoked by name after 3.5 s; it checks continue mode again in case
                // the loop was stopped in the meantime.
                Invoke("OnContinue", 3.5f);
            }
            else
            {
                // Ends the continue loop and leaves the player a way back to the lobby.
                this.UIManager.ShowMainButton(); // 돌아가기 버튼
                Singleton<ContinueManager>.Instance.EndContinue(true);
            }
        }
    }

    private void OnContinue()
    {
        // The continue flag may have been cleared during the 3.5 s delay, so it is checked again
        // before loading the lobby.
        if (Singleton<ContinueManager>.Instance.IsContinue)
        {
            Time.timeScale = 1.0f;
            Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonMode(Instance.Mode));
        }
    }

    /// <summary>
    /// Stops the timer and input effects and starts a slow-motion finish. With nothing else
    /// touching Time.timeScale, the 1.0 s delay below takes about 2.4 real seconds: 0.6 scaled
    /// seconds at 0.3 (2 s) plus 0.4 s at 1.0.
    /// </summary>
    protected virtual void SetEndState()
    {
        this.m_isTimer = false;

        this.EndSkillEvent();
        this.UIManager.HideSkillBubbleEffect();
        this.ReleaseSelectCharacter();

        StartCoroutine(StartEndSlow(0.3f, 0.6f, 1.0f));

        if (this.m_isWin)
        {
            // On a win, enemies that are still alive are killed so that no living enemy is left on
            // screen.
            for (int i = 0; i < this.m_enemyList.Count; ++i)
            {
                if (!this.m_enemyList[i].IsDead(true))
                {
                    this.m_enemyList[i].SetDieForced();
                }
            }

            StartCoroutine(SetStateWithDelay(DUNGEON_STATE.ENDDIALOGUE, 1.0f));
        }
        else
        {
            // On a loss, the surviving allies are killed the same way.
            for (int i = 0; i < this.m_myCharList.Count; ++i)
            {
                if (!this.m_myCharList[i].IsDead(true))
                {
                    this.m_myCharList[i].SetDieForced();
                }
            }

            this.SetFreeze(false, null); // process end event first
            StartCoroutine(SetStateWithDelay(DUNGEON_STATE.RESULT, 1.0f));
        }
    }

    /// <summary>
    /// Reports friend usage first, then shows the result. A negative friend UID is recorded
    /// locally, and only once the tutorial is complete. A positive one is sent to the server. A
    /// non-test win goes through SendEnd, which does nothing in this class.
    /// </summary>
    protected virtual void ProcessResult()
    {
        // Use Friend
        if (!this.m_useFriendUID.Equals(0))
        {
            if (this.m_useFriendUID < 0)
            {

                if (Singleton<TutorialManager>.Instance.IsAllComplete())
                {
                    // The preference key takes the positive form of the UID, so UID -7 is stored
                    // under the prefix followed by 7, with the current time in ticks.
                    BetterPlayerPrefs.SetLong(PlayerPrefsDefine.prefixUseEventChar + -this.m_useFriendUID, System.DateTime.Now.Ticks);
                    WorldData.Instance.m_playerData.DungeonFriendUID = 0;
                    WorldData.Instance.m_playerData.DungeonFriend = null;
                }
            }
            else
            {
                this.SendUseFriend(this.m_useFriendUID);
            }
        }
        
        if (this.m_isWin)
        {
            if (WorldData.isDungeonTest)
            {
                // In test mode a win skips the server and behaves like a loss here: it shows the
                // window and invokes OnFinish after 3 s.
                Invoke("OnFinish", 3.0f);
                this.UIManager.ShowResultWindow(this.m_isWin);
            }
            else
            {
                SendEnd();
            }            
        }
        else
        {
            Invoke("OnFinish", 3.0f);
            this.UIManager.ShowResultWindow(this.m_isWin);
        }
    }
    
    /// <summary>
    /// Sends the friend-summon usage. Any event-quest clears for friend summoning travel along in
    /// event_info, and event_update reports whether that list is empty.
    /// </summary>
    protected void SendUseFriend(int friendUID)
    {
        noblesse.Request req = new Request();
        req.command = Request.Command.USE_FRIEND_SUMMON;
        req.use_friend_summon = new Request.UseFriendSummon();
        req.use_friend_summon.event_info = new noblesse.Common.EventQuestAction();

        List<noblesse.Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_SUMMON);

        if (list.Count == 0)
        {
            req.use_friend_summon.event_info.event_update = false;
        }
        else
        {
            req.use_friend_summon.event_info.event_update = true;
            req.use_friend_summon.event_info.update_list.AddRange(list);
        }

        req.use_friend_summon.friend_uid = friendUID;
        // OnFailedUseFriend handles the failure path. The last argument is passed as false; its
        // meaning lies in NetworkManager.Send.
        NetworkManager.Instance.Send(req, OnReciveUseFriend, OnFailedUseFriend, false);
    }

    /// <summary>
    /// On success the event-quest clear data is updated, the friend is marked as used, and the
    /// selected dungeon friend is cleared so the next battle starts without it.
    /// </summary>
    protected void OnReciveUseFriend(noblesse.Response res)
    {
        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

        WorldData.Instance.m_playerData.m_FriendData.SuccessUseFriend(this.m_useFriendUID);
        WorldData.Instance.m_playerData.DungeonFriendUID = 0;
        WorldData.Instance.m_playerData.DungeonFriend = null;
    }

    protected void OnFailedUseFriend(noblesse.Response res)
    {
        switch (res.result)
        {
            // Only these two failures show a toast; other failure codes produce no message in this
            // handler.
            case noblesse.Response.Result.FAILED_FRIEND_POSSIBLE_USE_COUNT_CLEAR_ZERO:
            case noblesse.Response.Result.FRIEND_SUMMON_TIME_ERROR:
                CommonMsgBox.ShowToastMessage("error : " + res.result);
                break;
        }
    }

    /// <summary>
    /// Continue mode counts the run, records whether a friend and buffs were used, and forces skill
    /// auto-play with a raised speed: THIRD in the editor or debug builds, SECOND otherwise.
    /// Outside continue mode the loop is ended.
    /// </summary>
    protected virtual void CheckContinue()
    {
        if (Singleton<ContinueManager>.Instance.IsContinue)
        {
            Singleton<ContinueManager>.Instance.SetActiveContinueUI(true, false);
            Singleton<ContinueManager>.Instance.AddPlayCount();
            Singleton<ContinueManager>.Instance.UseFriend = !(WorldData.Instance.m_playerData.DungeonFriend == null);
            Singleton<ContinueManager>.Instance.BuffFlag = WorldData.Instance.m_playerData.BuffFlag;

            this.SetAutoType(AUTO_TYPE.MOVE_SKILL);

            if (WorldData.isEditor || BuildDefine.isDebugMode)
            {
                SetAcceleration(ACCEL_TYPE.THIRD);
            }
            else
            {
                SetAcceleration(ACCEL_TYPE.SECOND);
            }                
        }
        else
        {
            Singleton<ContinueManager>.Instance.EndContinue(false);
        }
    }

    private void OnEndStartDialogue()
    {
        this.SetState(DUNGEON_STATE.MAPSTART);
    }

    private void OnEndEndDialogue()
    {
        this.SetState(DUNGEON_STATE.RESULT);
    }

    /// <summary>
    /// Called from FixedUpdate with Time.deltaTime, which inside FixedUpdate equals the fixed step,
    /// so play time counts game seconds and grows faster at higher acceleration. A hold set at 30 s
    /// lifts once play time reaches 35 s.
    /// </summary>
    public virtual void UpdateTimer(float deltaTime)
    {
        if (m_isTimer && !m_isFreeze)
        {
            m_playTime += deltaTime;
            this.UIManager.UpdateTimer(m_playTime);

            if (IsHold && m_releaseHoldTime > 0 && m_playTime >= m_releaseHoldTime)
            {
                this.SetHold(false);
            }
        }
    }

    public float GetPlayTime()
    {
        return m_playTime;
    }

    /// <summary>
    /// Builds the prefab path from the model folder repeated as the file name, so modelPath
    /// "Hero01" loads "Character/Hero01/Hero01". A null table entry returns null.
    /// </summary>
    public GameObject LoadChar(NobTableData.CharTableData charData)
    {
        if (charData == null)
        {
            return null;
        }
        string path = "Character/" + charData.modelPath + "/" + charData.modelPath;
        return ResourcesLoader.InstantiateAndReAssignShader(path);
    }

    public GameObject LoadChar(CharData charData)
    {
        if (charData == null)
        {
            return null;
        }

        var path = "Character/" + charData.tableData.modelPath + "/" + charData.tableData.modelPath;

        // A non-basic costume adds "_" and the costume index, so costume 2 loads
        // "Character/Hero01/Hero01_2".
        if (charData.GetBasicCostume().Equals(false))
        {
            path = "Character/" + charData.tableData.modelPath + "/" + charData.tableData.modelPath + "_" + charData.costumeIndex;
        }

        return ResourcesLoader.InstantiateAndReAssignShader(path);
    }

    /// <summary>
    /// The base version loads only the player side. LoadEnemyCharacters exists for overrides, but
    /// Init does not call it here.
    /// </summary>
    protected virtual void LoadPlayCharacters()
    {
        this.LoadMyCharacters();
    }
    
    /// <summary>
    /// Walks the deck slots 1..MY_DECK_COUNT. The first empty slot takes the dungeon friend if one
    /// is set; later empty slots are skipped. A deck with 4 own characters, one empty slot and a
    /// friend ends with m_startCharCount 4 and no reserve friend.
    /// </summary>
    protected void LoadMyCharacters()
    {
        this.m_canUseFriend = !(null == WorldData.Instance.m_playerData.DungeonFriend);

        DeckInfo curDeck = WorldData.Instance.m_playerData.GetCurDeck();
        m_startCharCount = 0;

        for (int i = 1; i <= NobDefine.Constant.MY_DECK_COUNT; ++i)
        {
            // The loop index is cast straight to DECK_POS, so the slot values used run from 1 to
            // MY_DECK_COUNT.
            int charIndex = curDeck.CharacterList[(NobDefine.DECK_POS)i];
            CharData charData = WorldData.Instance.m_playerData.GetCharByDataIndex(charIndex);

            // A slot whose index does not resolve to a character counts as empty.
            if (null == charData)
            {
                if (this.m_canUseFriend)
                {
                    charData = WorldData.Instance.m_playerData.DungeonFriend;
                    this.m_canUseFriend = false;
                    this.m_useFriendUID = WorldData.Instance.m_playerData.DungeonFriendUID;
                    // Recorded so that the star count leaves this character out and ProcessResult
                    // reports the friend's use.
                    this.m_useFriendCharIndex = charData.dbIndex;
                }
                else
                {
                    continue;
                }
            }
            else
            {
                ++m_startCharCount;
            }

            GameObject charObj = LoadChar(charData);
            charObj.tag = "Player";
            CharacterBase charBase = charObj.gameObject.AddComponent<CharacterBase>();
            // Every ally spawns around waypoint 0 of the first path, offset by its deck slot and
            // facing the map's start direction.
            Vector3 startPos = this.MapManager.GetWayPosition(0, 0);
            Vector3 startForward = this.MapManager.GetStartDirection();
            charBase.Init(charData, TEAM_TYPE.MYTEAM, this);
            charBase.Transform.forward = startForward;
            charBase.DeckPos = (NobDefine.DECK_POS)(i);
            charBase.Position = this.GetDeckPosition(startPos, startForward, charBase.DeckPos, DECK_POS_GAP);
            // The facing is set again after moving to the deck position.
            charBase.Transform.forward = startForward;
            this.m_myCharList.Add(charBase);
        }

        // Runs after the deck loop, so a reserve friend is loaded only if the friend did not
        // already fill an empty slot.
        this.LoadFriendCharacter();
    }

    /// <summary>
    /// Loads the friend hidden as a reserve. When the friend is unavailable or already used,
    /// m_canUseFriend is cleared so the death checks do not count on it.
    /// </summary>
    protected void LoadFriendCharacter()
    {
        CharData charData = WorldData.Instance.m_playerData.DungeonFriend;
        if (charData == null || !this.m_canUseFriend)
        {
            this.m_canUseFriend = false;
            return;
        }

        GameObject charObj = LoadChar(charData);
        charObj.tag = "Player";
        m_friendChar = charObj.gameObject.AddComponent<CharacterBase>();
        m_friendChar.Init(charData, TEAM_TYPE.MYTEAM, this);
        m_friendChar.Transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Swaps the reserve friend into a dead ally's place. It enters SWAPCHARACTER, copies position,
    /// rotation and deck slot, replaces the ally at the same list index and redirects enemies that
    /// targeted the dead ally. With effects on, this takes 1 scaled second, after which the state
    /// captured at the start is restored.
    /// </summary>
    protected IEnumerator RegenFriend(CharacterBase dieChar, CharacterBase friendChar, bool showEffect)
    {
        DUNGEON_STATE originState = this.State;
        SetState(DUNGEON_STATE.SWAPCHARACTER);

        if (showEffect)
        {
            // Everyone except the friend is frozen, and the friend and the dying ally are
            // highlighted for the swap.
            this.SetFreeze(true, friendChar);
            List<CharacterBase> list = new List<CharacterBase>();
            list.Add(friendChar);

            if (null != dieChar)
            {
                list.Add(dieChar);
            }

            this.SetSkillEventDark(true, list, null, 0.7f);
        }

        friendChar.Position = dieChar.Position;
        friendChar.Transform.rotation = dieChar.Transform.rotation;
        friendChar.DeckPos = dieChar.DeckPos;
        dieChar.SetActive(false, false);
        dieChar.RemoveReservationSkill();

        if (showEffect)
        {
            dieChar.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Highlight");
            yield return new WaitForSeconds(0.5f);
            friendChar.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Highlight");
        }

        CamManager.RemoveTarget(dieChar);
        friendChar.SetActive(true, true);
        // The friend is held at time scale 0. Because it is put into m_myCharList below, the later
        // EndFreeze call reaches it and sets it back to 1.
        friendChar.SetTimeScale(0);

        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            if (this.m_myCharList[i].Equals(dieChar))
            {
                this.m_myCharList[i] = friendChar;
            }
        }
        for (int i = 0; i < this.m_enemyList.Count; ++i)
        {
            if (null != this.m_enemyList[i].TargetChar && this.m_enemyList[i].TargetChar.Equals(dieChar))
            {
                this.m_enemyList[i].TargetChar = friendChar;
            }
        }

        UIManager.ChangeSkillUI(dieChar, friendChar);

        if (showEffect)
        {
            yield return new WaitForSeconds(0.5f);
            this.EndFreeze();
        }

        // The UID and character index are recorded again, so ProcessResult reports the friend and
        // CalculateStarCnt leaves it out.
        this.m_useFriendUID = WorldData.Instance.m_playerData.DungeonFriendUID;
        this.m_useFriendCharIndex = friendChar.CharData.dbIndex;

        SetState(originState);
    }

    /// <summary>
    /// Every ally is forced onto the tapped enemy, then PLAY lifts the focus freeze and restores
    /// acceleration.
    /// </summary>
    protected void SetFocusAttack(CharacterBase cb)
    {
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].SetForcedTarget(cb);
        }
        this.SetState(DUNGEON_STATE.PLAY);
    }

    /// <summary>
    /// Each deck entry maps a slot (key) to a character index (value). Unresolved indices are
    /// logged and skipped. Enemies spawn around the enemy path's waypoint 0.
    /// </summary>
    protected virtual void LoadEnemyCharacters()
    {
        DeckInfo curDeck = WorldData.Instance.m_enemyData.GetCurDeck();

        foreach (var enemy in curDeck.CharacterList)
        {
            CharData charData = WorldData.Instance.m_enemyData.GetCharByDataIndex(enemy.Value);
            if (null == charData)
            {
                Debuger.Log("charData is null!" + enemy.Value);
                continue;
            }
            GameObject charObj = LoadChar(charData);
            charObj.tag = "Player";
            CharacterBase charBase = charObj.gameObject.AddComponent<CharacterBase>();
            Vector3 startPos = this.MapManager.GetEnemyWayPosition(0, 0);
            Vector3 startForward = this.MapManager.GetEnemyStartDirection();
            charBase.Init(charData, TEAM_TYPE.ENEMY, this);
            charBase.Transform.forward = startForward;
            charBase.DeckPos = enemy.Key;
            charBase.Position = this.GetDeckPosition(startPos, startForward, charBase.DeckPos, DECK_POS_GAP);
            charBase.Transform.forward = startForward;
            this.m_enemyList.Add(charBase);
        }
    }

    /// <summary>
    /// Adds the monster to both the enemy list and the camera targets, so it is counted for the end
    /// of the wave and kept in frame.
    /// </summary>
    public virtual void AddEnemy(MonsterBase mb)
    {
        m_enemyList.Add(mb);
        m_camManager.AddTarget(mb);
    }

    /// <summary>
    /// Records the boss. During PLAY it closes any skill event and selection before entering
    /// BOSSAPPEAR. In InfinityDungeon the boss is then deactivated.
    /// </summary>
    public void OnRegenBoss(MonsterBase boss)
    {
        this.m_boss = boss;
        if (this.State.Equals(DUNGEON_STATE.PLAY))
        {
            if (this.IsSkillEvent())
            {
                this.EndSkillEvent();
            }

            if (null != this.m_selectedChar)
            {
                ReleaseSelectCharacter();
            }

            this.SetState(DUNGEON_STATE.BOSSAPPEAR);
        }

        if (null != this.m_boss && Mode.Equals(noblesse.Define.DungeonMode.InfinityDungeon))
        {
            this.m_boss.SetActive(false, true);
        }
    }

    public List<CharacterBase> GetMyCharList()
    {
        return this.m_myCharList;
    }

    public List<CharacterBase> GetEnemyCharList()
    {
        return this.m_enemyList;
    }

    /// <summary>
    /// Dead characters (IsDead(false)) are skipped. With a positive delay, each character's own
    /// SetStateWithDelay coroutine runs on this manager.
    /// </summary>
    private void SetTeamState(TEAM_TYPE teamType, CHAR_STATE state, float delay = 0f)
    {
        List<CharacterBase> curList = this.GetTeamCharList(teamType);
        for (int i = 0; i < curList.Count; ++i)
        {
            if (curList[i].IsDead(false))
            {
                continue;
            }

            if (delay <= 0)
            {
                curList[i].SetState(state, true);
            }
            else
            {
                StartCoroutine(curList[i].SetStateWithDelay(state, delay));
            }
        }
    }

    /// <summary>
    /// The ENEMY team gets the enemy skill manager, which is null in this base class; every other
    /// team value gets the player skill manager.
    /// </summary>
    public DungeonSkillManager GetSkillManager(TEAM_TYPE teamType)
    {
        if (teamType.Equals(TEAM_TYPE.ENEMY)) return this.m_enemySkillManager;
        else return this.SkillManager;
    }

    private void Update()
    {
        CheckInput();
    }
    
    /// <summary>
    /// Does nothing until Init creates the lists. Each step it checks arrival, wave and timer,
    /// ticks every object with the same fixed deltaTime, then handles a reserved sector move once
    /// no skill event is active.
    /// </summary>
    private void FixedUpdate()
    {
        if (null == this.m_myCharList)
        {
            return;
        }

        float deltaTime = Time.deltaTime;

        this.CheckTeamMove();
        this.CheckWave();
        this.UpdateTimer(deltaTime);

        // coroutine process
        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].UpdateCoroutine(deltaTime);
        }

        for (int i = 0; i < this.m_enemyList.Count; ++i)
        {
            this.m_enemyList[i].UpdateCoroutine(deltaTime);
        }

        for (int i = 0; i < this.m_trapList.Count; ++i)
        {
            this.m_trapList[i].UpdateCoroutine(deltaTime);
        }

        this.CamManager.UpdateCoroutine(deltaTime);
        this.MapManager.UpdateCoroutine(deltaTime);
        this.UIManager.UpdateCoroutine(deltaTime);

        if (this.m_reservMoveNextSector)
        {
            if (!IsSkillEvent())
            {
                this.SetState(DUNGEON_STATE.MOVE);
                // The flag is cleared only after the state change, so a skill event that blocks
                // the move keeps the request pending.
                this.m_reservMoveNextSector = false;
            }
        }

        if (null != this.Stone)
        {
            this.Stone.UpdateCoroutine(deltaTime);
        }
    }

    /// <summary>
    /// Escape (after the tutorial) closes chat or goes to the UI. Two or more touches, or an active
    /// skill, leave input to the UI. World taps are handled only in PLAY, SWAPCHARACTER and
    /// FOCUSATTACK.
    /// </summary>
    protected virtual void CheckInput()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && Singleton<TutorialManager>.Instance.IsAllComplete())
        {
            if (Singleton<ChattingManager>.Instance.IsOpenedChattingWindow())
            {
                Singleton<ChattingManager>.Instance.Close();
            }
            else
            {
                this.UIManager.OnClickEscape(Mode);
            }

            this.UIManager.SetActiveUiCamera(true);

            return;
        }

        if (2 <= Input.touchCount || null != this.m_curSkillData)
        {
            this.UIManager.SetActiveUiCamera(true);
            return;
        }

        if (!this.State.Equals(DUNGEON_STATE.PLAY) && !this.State.Equals(DUNGEON_STATE.SWAPCHARACTER) && !this.State.Equals(DUNGEON_STATE.FOCUSATTACK))
        {
            return;
        }

        if (!this.IsGameEndState())
        {
            if (Input.GetMouseButtonDown(0) && !m_uiManager.OverdGUI(Input.mousePosition))
            {
                if (this.m_curSkillData == null)
                {
                    // The tag order sets the priority (see FindHitObject): a character under the
                    // cursor wins over the ground behind it.
                    string[] tags = { "Player", "Monster", "Ground" };
                    RaycastHit hit = this.FindHitObject(tags, Input.mousePosition);
                    Collider hitObj = hit.collider;
                    if (null == hitObj)
                    {
                        this.UIManager.SetActiveUiCamera(true);
                        return;
                    }

                    CharacterBase hitChar = hitObj.GetComponent<CharacterBase>();
                    if (null != hitChar)
                    {
                        if (hitChar.TeamType.Equals(TEAM_TYPE.MYTEAM))
                        {
                            // Allies can be selected only in PLAY and only when they are not
                            // fixed; during a friend swap or focus they cannot.
                            if (this.State.Equals(DUNGEON_STATE.PLAY) && !hitChar.IsFixed())
                            {
                                this.SelectCharacter(hitChar);
                            }
                        }
                        else if (hitChar.TeamType.Equals(TEAM_TYPE.ENEMY) && this.State.Equals(DUNGEON_STATE.FOCUSATTACK))
                        {
                            this.SetFocusAttack(hitChar);
                        }
                    }
                    else if (hitObj.CompareTag("Ground"))
                    {
                        // The first tap at t=10.0 s on (0,0,0) is stored. A second tap at t=10.3 s
                        // on (3,0,4) is 5 units away, within both limits, so the team moves there.
                        // A stored time of exactly 0 counts as no pending tap.
                        if (!this.m_lastMapClickPos.Equals(NobDefine.Constant.NO_POS) && !this.m_lastMapClickTime.Equals(0)
                            && Time.realtimeSinceStartup - this.m_lastMapClickTime <= MAP_CLICK_TIME_GAP
                            && Vector3.Distance(this.m_lastMapClickPos, hit.point) <= MAP_CLICK_POS_GAP)
                        {
                            this.MoveMyTeamAll(new Vector3(hit.point.x, 0, hit.point.z));
                            // The pair is reset so that a third tap starts a new double tap
                            // instead of moving again.
                            this.m_lastMapClickPos = NobDefine.Constant.NO_POS;
                            this.m_lastMapClickTime = 0;
                        }
                        else
                        {
                            this.m_lastMapClickPos = hit.point;
                            this.m_lastMapClickTime = Time.realtimeSinceStartup;
                        }
                    }
                }                
            }

            // While the button is held, the mark follows the monster or ground point under the
            // cursor. Monsters outrank ground here.
            if (Input.GetMouseButton(0))
            {
                string[] tags = { "Monster", "Ground" };
                RaycastHit hit = this.FindHitObject(tags, Input.mousePosition);
                Collider hitObj = hit.collider;
                if (null == hitObj)
                {
                    return;
                }

                if (null != this.m_selectedChar)
                {
                    if (hit.collider.CompareTag("Monster"))
                    {
                        this.m_selectMark.UpdateMark(
                            this.m_selectedChar, hit.collider.GetComponent<CharacterBase>());
                    }
                    else if (hit.collider.CompareTag("Ground"))
                    {
                        this.m_selectMark.UpdateMark(
                            this.m_selectedChar, new Vector3(hit.point.x, 0, hit.point.z));
                    }
                }
            }
            else
            {
                if (null != this.m_selectedChar)
                {
                    // On release, a marked enemy becomes a forced target; otherwise the ally walks
                    // to the marked point, and MoveChar ignores NO_POS.
                    if (null != this.m_selectMark.GetTargetChar())
                    {
                        this.m_selectedChar.SetForcedTarget(this.m_selectMark.GetTargetChar());
                    }
                    else
                    {
                        this.MoveChar(this.m_selectedChar, this.m_selectMark.GetTargetPosition());
                    }

                    // Releasing the selection also restores acceleration, ending the time stop
                    // that SelectCharacter started.
                    this.ReleaseSelectCharacter();
                }
                else if (!this.UIManager.IsActiveUiCamera())
                {
                    this.ReleaseSelectCharacter();
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 100 units through the current camera and reports whether the given transform's
    /// collider is among the hits.
    /// </summary>
    protected bool FindHitObject(Transform tr, Vector3 inputPos)
    {
        Camera cam = this.m_camManager.GetCurCamera();
        RaycastHit[] hitArr = Physics.RaycastAll(cam.ScreenPointToRay(inputPos), 100f);

        for (int i = 0; i < hitArr.Length; ++i)
        {
            if (hitArr[i].collider.transform.Equals(tr))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the first hit in RaycastAll's array with the tag. That array is not sorted by
    /// distance, so the match is not necessarily the nearest. A default RaycastHit with a null
    /// collider means nothing matched.
    /// </summary>
    protected RaycastHit FindHitObject(string tag, Vector3 inputPos)
    {
        Camera cam = m_camManager.GetCurCamera();
        var hitArr = Physics.RaycastAll(cam.ScreenPointToRay(inputPos), 100f);

        for (int i = 0; i < hitArr.Length; ++i)
        {
            if (hitArr[i].collider.tag.Equals(tag))
            {
                return hitArr[i];
            }
        }

        return new RaycastHit();
    }

    /// <summary>
    /// The outer loop over tags sets the priority: an earlier tag wins regardless of distance, and
    /// the first array entry wins within one tag.
    /// </summary>
    protected RaycastHit FindHitObject(string[] tags, Vector3 inputPos)
    {
        Camera cam = m_camManager.GetCurCamera();
        var hitArr = Physics.RaycastAll(cam.ScreenPointToRay(inputPos), 100f);

        for (int j = 0; j < tags.Length; ++j)
        {
            string tag = tags[j];

            for (int i = 0; i < hitArr.Length; ++i)
            {
                if (tag.Equals(hitArr[i].collider.tag))
                {
                    return hitArr[i];
                }
            }
        }

        return new RaycastHit();
    }

    /// <summary>
    /// Builds one target slot per ally around the tapped point, facing along the current sector,
    /// with half spacing and DECK_POS values from Count down to 1. Slots are then filled in order,
    /// each taking the nearest ally still unassigned.
    /// </summary>
    protected void MoveMyTeamAll(Vector3 pos)
    {
        List<CharacterBase> charList = new List<CharacterBase>();
        for (int i=0; i < this.m_myCharList.Count; ++i)
        {
            charList.Add(this.m_myCharList[i]);
        }

        Vector3 forward = this.MapManager.GetCurSector().GetSectorDirection();
        List<Vector3> posList = new List<Vector3>();

        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            posList.Add(this.GetDeckPosition(pos, forward, (NobDefine.DECK_POS)(this.m_myCharList.Count - i), DECK_POS_GAP * 0.5f));
        }

        for (int j = 0; j < posList.Count; ++j)
        {
            if (charList.Count <= 0)
            {
                break;
            }

            Vector3 curPos = posList[j];
            // Distances are compared against a start of 9999; an ally farther away than that never
            // replaces the default, which is the first remaining entry.
            float minip = 9999.0f;
            CharacterBase cb = charList[0];
            for (int k = 0; k < charList.Count; ++k)
            {
                float d = Vector3.Distance(charList[k].Position, curPos);
                if (d < minip)
                {
                    cb = charList[k];
                    minip = d;
                }
            }

            charList.Remove(cb);
            this.MoveChar(cb, curPos);
        }

        StartMapClickEffect(pos);
    }

    /// <summary>
    /// A pending hide is cancelled so that a quick second double tap restarts the marker. The
    /// particle system is rewound and replayed with its children, and the marker is hidden after
    /// 0.5 scaled seconds through Invoke by method name.
    /// </summary>
    protected void StartMapClickEffect(Vector3 pos)
    {
        CancelInvoke("EndMapCilckEffect");
        this.m_mapClickEffect.gameObject.SetActive(true);
        this.m_mapClickEffect.position = pos;

        var particleSys = this.m_mapClickEffect.GetComponentInChildren<ParticleSystem>();
        particleSys.time = 0;
        particleSys.Play(true);
        Invoke("EndMapCilckEffect", 0.5f);
    }

    protected void EndMapCilckEffect()
    {
        this.m_mapClickEffect.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Time stops (rate 0) while the player drags. The UI camera is turned off so presses reach the
    /// world, and the mark starts on the character itself.
    /// </summary>
    protected virtual void SelectCharacter(CharacterBase cb)
    {
        this.m_selectedChar = cb;
        SetTimeScaleRate(0f);

        this.UIManager.SetActiveUiCamera(false);

        this.m_selectMark.SetActive(true);
        this.m_selectMark.UpdateMark(this.m_selectedChar, this.m_selectedChar.Position);
    }

    /// <summary>
    /// Clears the selection and restores the stored acceleration, which undoes the rate-0 stop from
    /// SelectCharacter or focus mode.
    /// </summary>
    protected void ReleaseSelectCharacter()
    {
        this.m_selectedChar = null;

        this.SetOriginAcceleration();

        this.UIManager.SetActiveUiCamera(true);
        this.m_selectMark.SetActive(false);
    }

    /// <summary>
    /// Wave changes requested through EndCurWave are applied here, after any running skill event
    /// has ended.
    /// </summary>
    private void CheckWave()
    {
        if (true == this.m_curWaveEnd)
        {
            if (null == m_curSkillData)
            {
                this.SetNextWave();
                m_curWaveEnd = false;
            }
        }
    }

    /// <summary>
    /// During MAPSTART the team counts as arrived when every living ally reports IsArrived(0). An
    /// empty or fully dead team passes at once and moves to APPEAR.
    /// </summary>
    protected virtual void CheckTeamMove()
    {
        if (!this.State.Equals(DUNGEON_STATE.MAPSTART))
        {
            return;
        }
        
        bool b = true;
        
        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            if (this.m_myCharList[i].IsDead(true))
            {
                continue;
            }
            
            if (!this.m_myCharList[i].Movement.IsArrived(0))
            {
                b = false;
                break;
            }
        }

        if (b)
        {
            this.SetState(DUNGEON_STATE.APPEAR);
        }
    }

    /// <summary>
    /// Drops hold and both target kinds, then queues a single flattened destination (y = 0). A null
    /// character or NO_POS is ignored.
    /// </summary>
    protected void MoveChar(CharacterBase cb, Vector3 pos)
    {
        if ((null == cb) || pos.Equals(NobDefine.Constant.NO_POS))
        {
            return;
        }
        
        cb.IsHold = false;
        cb.TargetChar = null;
        cb.ForcedTargetChar = null;
        cb.TargetPos.Clear();
        cb.TargetPos.Enqueue(new Vector3(pos.x, 0, pos.z));
    }

    /// <summary>
    /// Queues one formation point per waypoint for every character. Waypoint j faces toward j+1,
    /// and the last one keeps the facing from its predecessor. For A(0,0,0), B(0,0,10), C(10,0,10)
    /// the facings are +z, +x, +x.
    /// </summary>
    protected void MoveTeam(List<Vector3> wayPositions, TEAM_TYPE teamType)
    {
        List<CharacterBase> charList = GetTeamCharList(teamType);
        if (charList.Count <= 0)
        {
            return;
        }

        List<Vector3> forward = new List<Vector3>();
        for (int i = 0; i < charList.Count; ++i)
        {
            charList[i].TargetChar = null;
            charList[i].TargetPos.Clear();
            charList[i].SetState(CHAR_STATE.IDLE, true);
            charList[i].CharUI.SetActive(false);

            for (int j = 0; j < wayPositions.Count; ++j)
            {
                Vector3 prevPosition;
                Vector3 curPosition;
                if (j.Equals(wayPositions.Count - 1))
                {
                    // is last waypoint
                    if (j.Equals(0))
                    {
                        // With a single waypoint, the direction runs from the first character's
                        // current position to that waypoint.
                        prevPosition = charList[i].Position;
                        curPosition = wayPositions[j];
                    }
                    else
                    {
                        prevPosition = wayPositions[j - 1];
                        curPosition = wayPositions[j];
                    }
                }
                else
                {

                    prevPosition = wayPositions[j];
                    curPosition = wayPositions[j + 1];
                }

                if (i.Equals(0)) // 첫번째 캐릭터만 계산하여 미리 저장해둠
                {
                    forward.Add((curPosition - prevPosition).normalized);
                }
                
                charList[i].TargetPos.Enqueue(this.GetDeckPosition(wayPositions[j], forward[j], charList[i].DeckPos, DECK_POS_GAP));
            }
        }
    }

    /// <summary>
    /// Warps the living team to the start of the current sector, which RemoveEnemyChar has already
    /// advanced with SetNextSector. It disappears, is hidden after 0.1 s, is moved and WAIT is
    /// entered after 0.4 s more, and it reappears after another 0.5 s: 1 scaled second in total.
    /// </summary>
    private IEnumerator WarpTeam(TEAM_TYPE teamType)
    {
        List<CharacterBase> charList = this.GetTeamCharList(teamType);
        DungeonSector curSector = this.MapManager.GetCurSector();

        Vector3 startPos = curSector.GetStartPosition();
        Vector3 forward = curSector.GetSectorDirection();

        for (int i = 0; i < charList.Count; ++i)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            charList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Effect");
            charList[i].TargetChar = null;
            charList[i].SetState(CHAR_STATE.FLY, true);
        }

        yield return new WaitForSeconds(0.1f);
        
        for (int i = 0; i < charList.Count; ++i)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            charList[i].SetActive(false, false);
        }

        yield return new WaitForSeconds(0.4f);

        // WAIT is entered before the repositioning, so SetWaitState's wave advance and labels
        // happen while the team is still hidden.
        this.SetState(DUNGEON_STATE.WAIT);

        for (int i = 0; i < charList.Count; ++i)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            charList[i].Transform.position = this.GetDeckPosition(startPos, forward, charList[i].DeckPos, DECK_POS_GAP);
        }

        yield return new WaitForSeconds(0.5f);

        for (int i = 0; i < charList.Count; ++i)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            charList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
            charList[i].SetActive(true, false);
            charList[i].Transform.forward = forward;
        }
    }

    private void SetActiveMyTeamCollider(bool b)
    {
        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].Collider.enabled = b;
        }
    }
    
    /// <summary>
    /// Uses the map's configured move type while the team travels (MOVE, MAPSTART) and RUN in every
    /// other state.
    /// </summary>
    public NobDefine.MAP_MOVE_TYPE GetCurrentMoveType()
    {
        if (State.Equals(DUNGEON_STATE.MOVE) ||
            State.Equals(DUNGEON_STATE.MAPSTART))
        {
            return this.MapManager.GetMapInfo().moveType;
        }
        else
        {
            return NobDefine.MAP_MOVE_TYPE.RUN;
        }
    }

    /// <summary>
    /// For forward (0,0,1), gap 2 and origin pos: FRONT (0,0,2), LEFT (-2,0,0), RIGHT (2,0,0), BACK
    /// (0,0,-2), FRONTLEFT (-3,0,2), FRONTRIGHT (3,0,2), BACKLEFT (-5,0,-2), BACKRIGHT (5,0,-2).
    /// Any other slot returns pos.
    /// </summary>
    public virtual Vector3 GetDeckPosition(Vector3 pos, Vector3 forwardDir, NobDefine.DECK_POS deckPos, float gap = DECK_POS_GAP)
    {
        if (deckPos.Equals(NobDefine.DECK_POS.FRONT))
        {
            return pos + forwardDir * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.LEFT))
        {
            Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
            // The cross product with up is normalized, but forwardDir is not, so the front and
            // back offsets scale with its length.
            Vector3 dir = Vector3.Cross(forwardDir, up).normalized;
            return pos + dir * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.RIGHT))
        {
            Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
            Vector3 dir = -Vector3.Cross(forwardDir, up).normalized;
            return pos + dir * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.BACK))
        {
            Vector3 dir = -forwardDir;
            return pos + dir * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.FRONTLEFT))
        {
            Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
            Vector3 dir = Vector3.Cross(forwardDir, up).normalized;
            return pos + forwardDir * gap + dir * gap * 1.5f;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.FRONTRIGHT))
        {
            Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
            Vector3 dir = -Vector3.Cross(forwardDir, up).normalized;
            return pos + forwardDir * gap + dir * gap * 1.5f;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.BACKLEFT))
        {
            Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
            Vector3 dir = Vector3.Cross(forwardDir, up).normalized;
            return pos - forwardDir * gap + dir * gap * 2.5f;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.BACKRIGHT))
        {
            Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
            Vector3 dir = -Vector3.Cross(forwardDir, up).normalized;
            return pos - forwardDir * gap + dir * gap * 2.5f;
        }

        return pos;
    }

    private void OnClickMonster(CharacterBase mon)
    {
        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].TargetChar = mon;
        }
    }
    
    //-------Function Common START-------//
    public List<CharacterBase> GetTeamCharList(TEAM_TYPE teamType)
    {
        // Returns the live list itself, so callers that change it change the manager's team. Any
        // team value other than ENEMY maps to the player team.
        return teamType.Equals(TEAM_TYPE.ENEMY) ? m_enemyList : m_myCharList;
    }

    /// <summary>
    /// Hides the shadow, UI and animation first, then lets the team-specific removal decide whether
    /// the character leaves the list.
    /// </summary>
    public virtual void Remove(CharacterBase cb)
    {
        cb.Shadow.HideShadow();
        cb.Renderer.SetDisappear(1);
        cb.CharUI.SetActive(false);
        cb.Animator.speed = 0;

        if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            this.RemoveMyChar(cb);
        }
        else
        {
            this.RemoveEnemyChar(cb);
        }
    }

    public void RemoveMyChar(CharacterBase cb)
    {
        // Nothing is removed after the battle has ended. When a reserve friend is available,
        // TryRegenFriend puts the friend into this character's list slot, so the dead ally is not
        // removed here.
        if (!IsGameEndState() && !TryRegenFriend(cb))
        {
            if (this.m_myCharList.Contains(cb))
            {
                this.m_myCharList.Remove(cb);
                
                this.m_camManager.RemoveTarget(cb);
                this.m_uiManager.SetDieCharacter(cb);
            }
        }
    }

    /// <summary>
    /// Removing a boss hides the boss gauge. During PLAY, an empty enemy list first tries the next
    /// wave, then the next sector, which reserves a warp. Otherwise the sector's remaining monster
    /// count is updated.
    /// </summary>
    public void RemoveEnemyChar(CharacterBase cb)
    {
        if (!IsGameEndState())
        {
            if (cb.IsMonster && ((MonsterBase)cb).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
            {
                this.m_boss = null;
                this.UIManager.SetActiveBossGauge(false);
            }

            if (this.m_enemyList.Contains(cb))
            {
                this.m_enemyList.Remove(cb);

                this.m_camManager.RemoveTarget(cb);
                this.m_uiManager.SetDieCharacter(cb);
            }

            if (this.State.Equals(DUNGEON_STATE.PLAY))
            {
                if (this.m_enemyList.Count <= 0)
                {
                    // 다음 웨이브를 체크
                    if (this.SetNextWave())
                    {
                    }
                    // 다음 구간을 체크
                    else if (this.m_mapManager.SetNextSector())
                    {
                        this.m_reservMoveNextSector = true;
                    }
                }
                else
                {
                    m_mapManager.GetCurSector().SetMonsterCount(this.m_enemyList.Count);
                }
            }
        }
    }

    private IEnumerator ReservateMoveNextSector(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (IsSkillEvent())
        {
            m_reservMoveNextSector = true;
        }
        else
        {
            m_reservMoveNextSector = false;
            this.SetState(DUNGEON_STATE.MOVE);
        }
    }

    /// <summary>
    /// Takes the character out of its team list. Monsters are fully destroyed with their effects;
    /// other characters are only deactivated.
    /// </summary>
    public virtual void DestroyCharacter(CharacterBase cb)
    {
        if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM) && this.m_myCharList.Contains(cb))
        {
            this.m_myCharList.Remove(cb);            
        }
        else if (cb.TeamType.Equals(TEAM_TYPE.ENEMY) && this.m_enemyList.Contains(cb))
        {
            this.m_enemyList.Remove(cb);
        }

        if (cb.IsMonster)
        {
            this.CamManager.RemoveTarget(cb);
            cb.Effect.DestroyAppearEffect();
            cb.Effect.DestroyConditionEffect();
            Destroy(cb.Transform.gameObject);
        }
        else
        {
            cb.SetActive(false, true);
        }
    }

    /// <summary>
    /// Destroys the object regardless of type and clears camera, effects and skill camera, but does
    /// not touch the team lists.
    /// </summary>
    public virtual void DeatroyCharacterForced(CharacterBase cb)
    {
        this.CamManager.RemoveTarget(cb);
        cb.Effect.DestroyAppearEffect();
        cb.Effect.DestroyConditionEffect();
        cb.Skill.DestroyExSkillCamera();
        Destroy(cb.gameObject);
    }

    public void EndCurWave()
    {
        this.m_curWaveEnd = true;
    }

    /// <summary>
    /// Delegates to the current sector's SetNextPhase. RemoveEnemyChar reads its result to decide
    /// between a new wave and the next sector.
    /// </summary>
    public virtual bool SetNextWave()
    {
        return this.m_mapManager.GetCurSector().SetNextPhase(true);
    }

    /// <summary>
    /// Ignores characters that are already dead and turns the victim toward its killer. A revive
    /// cancels the death; otherwise the death can end the battle, and a dying monster's passives
    /// are removed.
    /// </summary>
    public virtual void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        if (cb.IsDead(false))
        {
            return;
        }

        if (null != sender)
        {
            cb.Transform.LookAt(sender.Transform);
        }
        

        if (TryRevive(cb))
        {
            // nothing
        }
        else
        {
            cb.SetState(CHAR_STATE.DIE, true);

            if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
            {
                // 보스가 죽었다!
                if (this.MapManager.IsLastSector() && cb.IsMonster && ((MonsterBase)cb).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
                {
                    this.m_isWin = true;
                    StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                    this.SetState(DUNGEON_STATE.END);
                }
            }
            else
            {
                // A reserve friend that can still join counts as a living ally, so the battle is
                // not lost while a swap is still possible.
                bool bAlive = this.m_canUseFriend && null != this.m_friendChar;
                for (int i = 0; i < this.m_myCharList.Count; ++i)
                {
                    if (!this.m_myCharList[i].IsDead(false))
                    {
                        bAlive = true;
                    }
                }

                if (!bAlive)
                {
                    // loseState
                    this.m_isWin = false;
                    StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                    this.SetState(DUNGEON_STATE.END);
                }
            }

            if (cb.IsMonster)
            {
                RemovePassive(cb, NobDefine.SKILL_TYPE.Passive1);
                RemovePassive(cb, NobDefine.SKILL_TYPE.Passive2);
                RemovePassive(cb, NobDefine.SKILL_TYPE.Awaken);
                RemovePassive(cb, NobDefine.SKILL_TYPE.Leader);
            }

            UpdateSkillBubbleUI();
        }        
    }

    /// <summary>
    /// The stone cannot revive. The character's own revive option is tried first, then the first
    /// teammate in list order that offers a team revive, which can include the character itself.
    /// </summary>
    protected virtual bool TryRevive(CharacterBase cb)
    {
        if (cb.Equals(this.Stone))
        {
            return false;
        }
        
        // 본인이 부활 가지고 있음
        PassiveSkillData skill = cb.Skill.GetOwnReviveOption();

        if (null != skill)
        {
            cb.Revive(skill);
            return true;
        }

        // 팀원이 부활 시킬 수 있음
        List<CharacterBase> list = this.GetTeamCharList(cb.TeamType);
        for (int i=0; i < list.Count; ++i)
        {
            skill = list[i].Skill.GetTeamReviveOption();

            if (null != skill)
            {
                cb.Revive(skill);
                return true;
            }
        }

        return false;
    }

    // 죽었을때 잠시동안 안 죽게 하기
    public virtual bool TryImmortal(CharacterBase cb)
    {
        // The stone gets no immortality. A team immortal option from the first teammate that has
        // one is applied to the whole team; otherwise the character's own option protects only
        // itself.
        if (cb.Equals(this.Stone))
        {
            return false;
        }

        PassiveSkillData skill = null;        
        List<CharacterBase> list = this.GetTeamCharList(cb.TeamType);
        for (int i = 0; i < list.Count; ++i)
        {
            skill = list[i].Skill.GetTeamImmortalOption();

            if (null != skill)
            {
                break;
            }
        }

        if (null != skill)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                list[i].Skill.ProcessImmortal(skill);
            }

            return true;
        }
        else
        {
            // 본인이 이 스킬 가지고 있음
            skill = cb.Skill.GetOwnImmortalOption();

            if (null != skill)
            {
                cb.Skill.ProcessImmortal(skill);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Cycles the auto type and wraps to 0 at MAX. It starts from the stored value, not from the
    /// characters' current setting.
    /// </summary>
    public void SetNextAuto()
    {
        int next = (int)WorldData.Instance.m_playerData.DungeonAutoType + 1;
        if (next >= (int)AUTO_TYPE.MAX)
        {
            next = 0;
        }

        this.SetAutoType((AUTO_TYPE)next);
    }

    /// <summary>
    /// Saves the type to preferences under "DungeonAuto", stores it on the player data, updates the
    /// button, and passes it to every ally currently in the list.
    /// </summary>
    protected void SetAutoType(AUTO_TYPE type)
    {
        BetterPlayerPrefs.SetInt("DungeonAuto", (int)type);
        WorldData.Instance.m_playerData.DungeonAutoType = type;
        this.m_uiManager.SetAutoBtn(type);

        for(int i=0; i<this.m_myCharList.Count; ++i)
        {
            m_myCharList[i].SetAutoType(type);
        }
    }

    public void SetOriginAcceleration()
    {
        this.SetAcceleration(WorldData.Instance.m_playerData.DungeonAccelType);
    }

    /// <summary>
    /// Saves the type under "DungeonAccel" and applies its rate directly to Time.timeScale; any
    /// temporary rate multiplier is dropped.
    /// </summary>
    protected void SetAcceleration(ACCEL_TYPE type)
    {
        BetterPlayerPrefs.SetInt("DungeonAccel", (int)type);
        WorldData.Instance.m_playerData.DungeonAccelType = type;
        
        float rate = GetTimeRate(type);
        Time.timeScale = rate;
        this.m_uiManager.SetAccelerationBtn(type);
    }
    
    /// <summary>
    /// Scales the stored acceleration by a factor without saving anything. At map start, SECOND in
    /// a normal mode gives 1.6 × 1.2 = 1.92, and a factor of 0 stops time.
    /// </summary>
    public void SetTimeScaleRate(float rate)
    {
        Time.timeScale = GetTimeRate(WorldData.Instance.m_playerData.DungeonAccelType) * rate;
    }
    
    /// <summary>
    /// Editor and debug builds cycle through every type below MAX. Release builds wrap one value
    /// earlier, so the last type before MAX is not reached through this cycle there.
    /// </summary>
    public void SetNextAcceleration()
    {
        int next = (int)WorldData.Instance.m_playerData.DungeonAccelType + 1;
        if (WorldData.isEditor || BuildDefine.isDebugMode)
        {
            if (next >= (int)ACCEL_TYPE.MAX)
            {
                next = 0;
            }
        }
        else
        {
            if(next >= (int)ACCEL_TYPE.MAX - 1)
            {
                next = 0;
            }
        }

        SetAcceleration((ACCEL_TYPE)next);
    }
    
    public void OnClickHold()
    {
        this.SetHold(!IsHold);
    }

    /// <summary>
    /// Also resets the release time, which matters only when turning the hold on. Living allies
    /// drop their queued positions so that they stop or resume cleanly.
    /// </summary>
    public void SetHold(bool b)
    {
        m_isHold = b;
        m_releaseHoldTime = m_playTime + HOLD_TIME;

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            if (!m_myCharList[i].IsDead(false))
            {
                m_myCharList[i].ResetTargetPos();
                m_myCharList[i].IsHold = b;
            }
        }

        this.m_uiManager.SetHoldBtn(m_isHold);
    }

    /// <summary>
    /// Cycles the view type and wraps to 0 at MAX.
    /// </summary>
    public void SetNextViewType()
    {
        int next = (int)WorldData.Instance.m_playerData.DungeonViewType + 1;
        if (next >= (int)DUNGEON_CAM_TARGET_TYPE.MAX)
        {
            next = 0;
        }

        SetViewType((DUNGEON_CAM_TARGET_TYPE)next);
    }

    /// <summary>
    /// Each view type sets a FOV range, and both the main and the highlight camera start at its
    /// minimum. An unmatched type keeps the previous limits.
    /// </summary>
    protected void SetViewType(DUNGEON_CAM_TARGET_TYPE type)
    {
        WorldData.Instance.m_playerData.DungeonViewType = type;

        if (type.Equals(DUNGEON_CAM_TARGET_TYPE.NEAR))
        {
            this.CamManager.MIN_CAM_FOV = 20f;
            this.CamManager.MAX_CAM_FOV = 40f;
        }
        else if (type.Equals(DUNGEON_CAM_TARGET_TYPE.MIDDLE))
        {
            this.CamManager.MIN_CAM_FOV = 25f;
            this.CamManager.MAX_CAM_FOV = 45f;
        }
        else if (type.Equals(DUNGEON_CAM_TARGET_TYPE.FAR))
        {
            this.CamManager.MIN_CAM_FOV = 30f;
            this.CamManager.MAX_CAM_FOV = 50f;
        }

        this.CamManager.GetCurCamera().fieldOfView = this.CamManager.MIN_CAM_FOV;
        this.CamManager.GetHightlightCamera().fieldOfView = this.CamManager.MIN_CAM_FOV;

        this.m_uiManager.SetViewTypeBtn(type);
    }

    /// <summary>
    /// SECOND gives 1.8 in PvP modes (checked first), 1.3 in SecretDungeon and 1.6 elsewhere. THIRD
    /// gives 2.0, and any other type gives 1.0.
    /// </summary>
    private float GetTimeRate(ACCEL_TYPE type)
    {
        if (type.Equals(ACCEL_TYPE.SECOND))
        {
            if (IsPvP())
            {
                return 1.8f;
            }

            if (Mode.Equals(noblesse.Define.DungeonMode.SecretDungeon))
            {
                return 1.3f;
            }
            else
            {
                return 1.6f;
            }
        }
        else if (type.Equals(ACCEL_TYPE.THIRD))
        {
            return 2.0f;
        }

        return 1.0f;
    }

    // 몬스터 포커스 기능
    public void OnClickFocus()
    {
        // No focus toggle during a skill event or after the battle ends.
        if (null != this.m_curSkillData) return;
        if (this.IsGameEndState()) return;

        if (this.State.Equals(DUNGEON_STATE.PLAY))
        {
            bool bLive = false;
            for (int i = 0; i < this.m_enemyList.Count; ++i)
            {
                if (!this.m_enemyList[i].IsDead(false))
                {
                    bLive = true;
                    break;
                }
            }

            // FOCUSATTACK is entered only when at least one enemy is alive; a second press while
            // focused returns to PLAY.
            if (bLive)
            {
                this.SetState(DUNGEON_STATE.FOCUSATTACK);
            }
        }
        else if (this.State.Equals(DUNGEON_STATE.FOCUSATTACK))
        {
            this.SetState(DUNGEON_STATE.PLAY);
        }
    }

    /// <summary>
    /// Sets the per-object time scale to 0 or 1 on allies, enemies, traps and the stone, sparing
    /// ignoreChar. Time.timeScale is not touched, so the UI keeps running; m_isFreeze also pauses
    /// the play timer.
    /// </summary>
    public void SetFreeze(bool b, CharacterBase ignoreChar = null)
    {
        this.m_isFreeze = b;

        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            if (null == ignoreChar || !ignoreChar.Equals(this.m_myCharList[i]))
            {
                this.m_myCharList[i].SetTimeScale(b ? 0 : 1);
            }
        }

        for (int i = 0; i < this.m_enemyList.Count; ++i)
        {
            if (null == ignoreChar || !ignoreChar.Equals(this.m_enemyList[i]))
            {
                this.m_enemyList[i].SetTimeScale(b ? 0 : 1);
            }
        }

        for (int i = 0; i < this.m_trapList.Count; ++i)
        {
            this.m_trapList[i].SetTimeScale(b ? 0 : 1);
        }

        if (null != this.Stone)
        {
            this.Stone.SetTimeScale(b ? 0 : 1);
        }
    }

    private IEnumerator SetFreezeDuringTime(float time, CharacterBase ignoreChar)
    {
        this.SetFreeze(true, ignoreChar);
        yield return new WaitForSeconds(time);
        this.SetFreeze(false, null);
    }

    /// <summary>
    /// Sets Time.timeScale directly. The wait is scaled, so 0.6 s at a scale of 0.3 lasts about 2
    /// real seconds.
    /// </summary>
    protected IEnumerator StartEndSlow(float startScale, float duringTime, float endScale)
    {
        Time.timeScale = startScale;
        yield return new WaitForSeconds(duringTime);
        Time.timeScale = endScale;
    }

    /// <summary>
    /// Highlights the skill user and its current target.
    /// </summary>
    public void SetSkillEventDark(bool b, CharacterBase cb, float alpah = 1.0f)
    {
        List<CharacterBase> charList = new List<CharacterBase>();
        charList.Add(cb);
        charList.Add(cb.TargetChar);

        SetSkillEventDark(b, charList, cb, alpah);
    }

    /// <summary>
    /// Turning it on highlights the listed characters and the skill user, darkens the camera, and
    /// hides the map when alpha is 1 or more or a skill user is given. Focus mode (0.7, no user)
    /// and the boss intro (0, no user) keep the map visible.
    /// </summary>
    public void SetSkillEventDark(bool b, List<CharacterBase> ignoreCharList, CharacterBase skillChar, float alpha = 1.0f)
    {
        this.SetCharacterDark(b, ignoreCharList, skillChar);
        this.CamManager.SetDark(b, alpha, skillChar);

        if (b)
        {
            if (alpha >= 1.0f || null != skillChar)
            {
                this.MapManager.SetActiveMap(false);
            }

        }
        else
        {
            this.MapManager.SetActiveMap(true);
        }
    }

    public void SetCharacterDark(bool b, List<CharacterBase> ignoreCharList, CharacterBase skillChar)
    {
        if (b)
        {
            if (null != ignoreCharList)
            {
                for (int i = 0; i < ignoreCharList.Count; ++i)
                {
                    ignoreCharList[i].SetLayer("Highlight");
                }
            }

            if (null != skillChar)
            {
                skillChar.SetLayer("Highlight");
            }
        }
        else
        {
            // Turning it off resets every character in both lists to the "Player" layer, whichever
            // ones were highlighted.
            for (int i = 0; i < this.m_myCharList.Count; ++i)
            {
                this.m_myCharList[i].SetLayer("Player");
            }
            for (int i = 0; i < this.m_enemyList.Count; ++i)
            {
                this.m_enemyList[i].SetLayer("Player");
            }
        }
    }

    public virtual void OnClickSkill(DungeonSkillData skillData)
    {
        this.SkillManager.ReservationSkill(skillData);
    }

    public virtual void CheckSkillSP(CharacterBase charBase)
    {
    }

    /// <summary>
    /// Darkens the scene around the owner's targets, freezes everyone else and marks the skill as
    /// current. Extreme skills pause the owner during the optional cut-scene. Auto skill checks
    /// stop until EndSkillEvent restarts them.
    /// </summary>
    public virtual IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
    {
        CharacterBase skillOwner = skillData.owner;
        this.SetDark(skillData);
        this.SetFreeze(true, skillOwner);

        this.m_curSkillData = skillData;

        if (skillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme))
        {
            List<CharacterBase> ignoreList = new List<CharacterBase>();
            ignoreList.Add(skillOwner);
            skillOwner.SetTimeScale(0);

            if (showCutScene)
            {
                yield return UIManager.ShowCutSceneEvent(skillData, skillOwner);
            }

            skillOwner.SetTimeScale(1);
            
            if (showCamEffect)
            {
                this.UIManager.ShowOutLineEffect();
                this.UIManager.SetActiveSkillUI(true);

                if (skillData.successUseBubble)
                {
                    this.UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString, skillData.skillData.tableData.applyValue, 2.0f);
                }

                // The extra showCamEffect test here repeats the condition of the enclosing block,
                // so only the option decides at this point.
                if (Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowSkillEvent) && showCamEffect)
                {
                    this.CamManager.StartExtremeSkill(skillData, skillOwner);
                }
            }
        }
        else if (showCamEffect)
        {
            this.UIManager.ShowOutLineEffect();
            this.UIManager.ShowSkillRipEffect(skillData);
            if (skillData.successUseBubble)
            {
                this.UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString, skillData.skillData.tableData.applyValue, 2.0f);
            }

            if (Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowSkillEvent))
            {
                this.CamManager.StartNormalSkill(skillData, skillOwner);
            }
        }

        this.SkillManager.StopAutoSkillCheck();
    }

    /// <summary>
    /// Full alpha combined with a skill user means SetSkillEventDark also hides the map.
    /// </summary>
    protected void SetDark(DungeonSkillData skillData)
    {
        float alpha = 1.0f;
        List<CharacterBase> mainTargetList = skillData.owner.Skill.GetMainOptionTargetList();
        this.SetSkillEventDark(true, mainTargetList, skillData.owner, alpha);
    }

    /// <summary>
    /// Clears the darkening and unfreezes every object.
    /// </summary>
    protected void EndFreeze()
    {
        this.SetSkillEventDark(false, null, null);
        this.SetFreeze(false, null);
    }

    /// <summary>
    /// Does nothing when no skill is current, so SetState(MOVE) and OnRegenBoss can call it safely.
    /// It restores the camera, auto skill checks and UI, then clears m_curSkillData.
    /// </summary>
    public virtual void EndSkillEvent()
    {
        if (m_curSkillData != null)
        {
            EndFreeze();
            this.CamManager.SetFollowStateForced();
            this.SkillManager.StartAutoSkillCheck();
            if (null != EnemySkillManager)
            {
                this.EnemySkillManager.StartAutoSkillCheck();
            }

            this.UIManager.EndCutSceneEvent(m_curSkillData.owner);
            this.UIManager.EndOutLineEffect();
            this.m_curSkillData = null;
        }
    }

    /// <summary>
    /// Monster skills give no bubbles. Skills used by non-monster characters add a bubble to their
    /// team's skill manager, and only the player side refreshes the bubble UI.
    /// </summary>
    public virtual void OnEndSkill(DungeonSkillData skillData)
    {
        if (!skillData.owner.IsMonster)
        {
            if (skillData.owner.TeamType.Equals(TEAM_TYPE.MYTEAM))
            {
                this.SkillManager.AddBubble(skillData);
                this.UpdateSkillBubbleUI();
            }
            else
            {
                this.EnemySkillManager.AddBubble(skillData);
            }
        }        
    }

    public bool IsSkillEvent()
    {
        return !(null == m_curSkillData);
    }

    public bool IsCurrentSkill(DungeonSkillData skillData)
    {
        return (m_curSkillData != null && m_curSkillData.Equals(skillData));
    }

    public bool IsCurrentSkillCharacter(CharacterBase cb)
    {
        return (m_curSkillData != null && null != m_curSkillData.owner && m_curSkillData.owner.Equals(cb));
    }

    /// <summary>
    /// Skips dead characters and those with MaxHp 0 or less. The start value of 2.0 lets any rate
    /// below it qualify, and ties keep the first. Rates 0.8, 0.3, 0.3 select the second character.
    /// Returns null when nothing qualifies.
    /// </summary>
    public CharacterBase GetLowestHPChar(TEAM_TYPE type)
    {
        List<CharacterBase> list = GetTeamCharList(type);
        float minHp = 2.0f;
        CharacterBase minChar = null;

        for (int i = 0; i < list.Count; ++i)
        {
            if (true == list[i].IsDead(true))
            {
                continue;
            }
            if (0 >= list[i].Stat.MaxHp)
            {
                continue;
            }

            float rate = (float)list[i].Stat.HpRate;
            if (rate < minHp)
            {
                minChar = list[i];
                minHp = rate;
            }
        }

        return minChar;
    }

    /// <summary>
    /// Returns the first living character of the given main type in list order, or null.
    /// </summary>
    public CharacterBase GetCharByCharType(NobDefine.CHAR_TYPE charType, TEAM_TYPE teamType)
    {
        List<CharacterBase> list = GetTeamCharList(teamType);

        for (int i = 0; i < list.Count; ++i)
        {
            if (!list[i].IsDead(true) && list[i].CharData.tableData.mainType.Equals(charType))
            {
                return list[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Like GetCharByCharType but collects every living match into a new list, which is empty when
    /// none match.
    /// </summary>
    public List<CharacterBase> GetCharListByCharType(NobDefine.CHAR_TYPE charType, TEAM_TYPE teamType)
    {
        List<CharacterBase> list = GetTeamCharList(teamType);
        List<CharacterBase> returnList = new List<CharacterBase>();

        for (int i = 0; i < list.Count; ++i)
        {
            if (!list[i].IsDead(true) && list[i].CharData.tableData.mainType.Equals(charType))
            {
                returnList.Add(list[i]);
            }
        }

        return returnList;
    }

    /// <summary>
    /// Picks uniformly over the whole list, whatever each entry's death state; the int overload of
    /// Random.Range excludes the upper bound.
    /// </summary>
    public CharacterBase GetRandomChar(TEAM_TYPE type)
    {
        List<CharacterBase> list = GetTeamCharList(type);

        if (list.Count <= 0)
        {
            return null;
        }

        int randIndex = UnityEngine.Random.Range(0, list.Count);
        return list[randIndex];
    }

    public void AddConditionPassive(PassiveSkillData data)
    {
        this.m_conditionPassivList.Add(data);
    }
    /// <summary>
    /// Passives owned by characters in the list are skipped. A finite-duration passive is applied
    /// to its owner; an infinite buff goes to each non-null target from the owner's target list.
    /// </summary>
    protected virtual void ProcessConditionPassiveSkill(List<CharacterBase> list = null)
    {
        for (int i = 0; i < this.m_conditionPassivList.Count; ++i)
        {
            PassiveSkillData data = m_conditionPassivList[i];

            if (list != null && data.owner != null && list.Contains(data.owner))
            {
                continue;
            }

            if (!data.option.durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
            {
                data.owner.Skill.SetConditionPassive(data);
            }
            else
            {
                List<CharacterBase> targetList = data.owner.Skill.GetTargetList(data.option);
                for (int j=0; j < targetList.Count; ++j)
                {
                    CharacterBase cb = targetList[j];
                    if (null != cb)
                    {
                        cb.Skill.SetConditionPassive(data);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The index advances only when nothing is removed, so consecutive matching entries are all
    /// removed.
    /// </summary>
    public void RemovePassive(CharacterBase cb, NobDefine.SKILL_TYPE type)
    {
        int idx = 0;
        while (idx < this.m_conditionPassivList.Count)
        {
            if (this.m_conditionPassivList[idx].owner.Equals(cb) && this.m_conditionPassivList[idx].type.Equals(type))
            {
                this.m_conditionPassivList.RemoveAt(idx);
            }
            else
            {
                ++idx;
            }
        }
    }

    /// <summary>
    /// Builds a new list without the given team's passives and replaces the field, rather than
    /// removing in place.
    /// </summary>
    public void RemoveTeamPassive(TEAM_TYPE team)
    {
        List<PassiveSkillData> newList = new List<PassiveSkillData>();
        for (int i = 0; i < this.m_conditionPassivList.Count; ++i)
        {
            PassiveSkillData temp = this.m_conditionPassivList[i];
            if (temp.owner.TeamType != team)
            {
                newList.Add(temp);
            }
        }
        this.m_conditionPassivList = newList;
    }

    public void RemoveAllPassive()
    {
        this.m_conditionPassivList.Clear();
    }

    /// <summary>
    /// Returns the first enemy whose monster type is BOSS, or null.
    /// </summary>
    public CharacterBase FindBoss()
    {
        for (int i = 0; i < this.m_enemyList.Count; ++i)
        {
            if (((MonsterBase)this.m_enemyList[i]).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
            {
                return this.m_enemyList[i];
            }
        }

        return null;
    }
    
    /// <summary>
    /// Uses the same skip rules as the end dialogue, but movie playback here uses dialogue types 1
    /// and 3. Every path leads to MAPSTART.
    /// </summary>
    protected virtual void SetStartDialogueState()
    {
        int dialogueType = this.MapManager.GetMapInfo().dialogueType;
        int startDialouge = this.MapManager.GetMapInfo().startDialogue;
        if (startDialouge <= 0 || Singleton<ContinueManager>.Instance.IsContinue || (this.IsCleared && !WorldData.Instance.m_playerData.m_StageData.m_showDialogue))
        {
            this.SetState(DUNGEON_STATE.MAPSTART);
        }
        else
        {
            if (dialogueType.Equals(1) || dialogueType.Equals(3))
            {
                MovieManager.Instance.PlayMovie(startDialouge + ".mp4", false, OnEndStartDialogue);
            }
            else
            {
                StartCoroutine(DialogueManager.Instance.StartDialogue(this.MapManager.GetMapInfo().startDialogue, OnEndStartDialogue, 0.5f, 1f, true, false));
            }
        }
    }

    /// <summary>
    /// Applies the stored acceleration plus a 1.2× run-in boost, hides the ally UI and walks the
    /// team along the first path. Waypoint 0 is dropped because the allies spawned around it, and
    /// CheckTeamMove advances to APPEAR on arrival.
    /// </summary>
    protected virtual void SetMapStartState()
    {
        SetAcceleration(WorldData.Instance.m_playerData.DungeonAccelType);
        this.SetTimeScaleRate(1.2f);

        for(int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].Effect.SetActiveBottomEffect(false);
            this.m_myCharList[i].CharUI.SetActive(false);
        }

        this.UIManager.StartMapStartUI();
        this.CamManager.SetState(DUNGEON_CAM_STATE.MAPSTART);
        this.CamManager.ShowViewPortZoomEffect();
        
        List<Vector3> waypoints = new List<Vector3>();
        waypoints.AddRange(this.MapManager.GetCurSector().GetWayPositions());
        waypoints.RemoveAt(0);

        this.MoveTeam(waypoints, TEAM_TYPE.MYTEAM);

        if (Mode == noblesse.Define.DungeonMode.SecretDungeon)
        {
            // In SecretDungeon the map's act group becomes the current act page, and its clear
            // list is fetched when the act is not known yet.
            WorldData.Instance.m_playerData.m_StageData.CurStoryActPage = MapManager.GetMapInfo().groupIndex;
            if (!WorldData.Instance.m_playerData.m_StageData.IsExistActInfo(MapManager.GetMapInfo().tableIndex))
            {
                this.CallClearStageList();
            }
        }
    }

    /// <summary>
    /// Returns to the normal rate and then moves on to WAIT after 0.5 scaled seconds.
    /// </summary>
    protected virtual void SetAppearState()
    {
        this.SetTimeScaleRate(1.0f);
        this.CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);

        StartCoroutine(SetStateWithDelay(DUNGEON_STATE.WAIT, 0.5f));
    }
    
    /// <summary>
    /// Advances the wave, restores the UI and ally markers, and picks READY for the camera after an
    /// appear or FOLLOW otherwise. Passive labels show in the first sector only. For map 100001
    /// this method schedules the move to BOSSAPPEAR or PLAY itself.
    /// </summary>
    protected virtual void SetWaitState()
    {
        this.SetNextWave();

        this.UIManager.SetActiveUiCamera(true);
        this.UIManager.EndOutLineEffect();
        this.UIManager.ShowMoveLabel(false);

        this.UpdateStageLabel();

        if (!this.State.Equals(DUNGEON_STATE.BOSSAPPEAR) && !this.MapManager.GetMapInfo().tableIndex.Equals(100001))
        {
            this.UIManager.ShowStartTextEffect();
        }

        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].CharUI.SetActive(true);
            this.m_myCharList[i].Effect.SetActiveBottomEffect(true);
        }

        this.CamManager.UpdateFollowGap();
        if(this.CamManager.GetState().Equals(DUNGEON_CAM_STATE.APPEAR))
        {
            this.CamManager.SetState(DUNGEON_CAM_STATE.READY);
        }
        else
        {
            this.CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        }

        if (this.MapManager.GetCurSectorIndex() <= 0)
		{
			StartCoroutine(this.ShowPassiveState());
		}

        if (this.MapManager.GetMapInfo().tableIndex.Equals(100001))
        {
            Invoke("OnFinishSectorStartEffect", 2.5f);
        }
    }

    /// <summary>
    /// Goes to BOSSAPPEAR when an enemy boss is present, otherwise straight to PLAY.
    /// </summary>
    public void OnFinishSectorStartEffect()
    {
        this.m_boss = this.FindBoss();
        if (null != this.m_boss)
        {
            this.SetState(DUNGEON_STATE.BOSSAPPEAR);
        }
        else
        {
            this.SetState(DUNGEON_STATE.PLAY);
        }
    }

    /// <summary>
    /// The timer starts on the first entry to PLAY, while play time is still 0. Later entries lift
    /// the focus or boss darkening, restart auto skills and restore the stored acceleration.
    /// </summary>
    protected virtual void SetPlayState()
    {
        if (this.m_playTime.Equals(0.0f))
        {
            m_isTimer = true;
        }

        if (null == this.m_curSkillData)
        {
            this.m_camManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        }

        this.SkillManager.StartAutoSkillCheck();
        this.EndFreeze();
        this.SetActiveMyTeamCollider(true);

        SetOriginAcceleration();
    }
    
    /// <summary>
    /// Applies the condition passives, then shows passive labels in rounds: round k shows the k-th
    /// label of every ally. Rounds are 0.9 s apart with no wait after the last, so a maximum of 3
    /// passives shows at 0, 0.9 and 1.8 s.
    /// </summary>
    protected virtual IEnumerator ShowPassiveState()
	{
        ProcessConditionPassiveSkill();

        // max passive count
		int maxPassiveCount = 0;
		for (int i = 0; i < this.m_myCharList.Count; ++i)
		{
            int curCount = this.m_myCharList[i].Stat.GetPassiveCount();
            if (maxPassiveCount < curCount)
            {
                maxPassiveCount = curCount;
            }
		}

		// show passive
		for (int passiveIdx = 0; passiveIdx < maxPassiveCount; ++passiveIdx)
		{
			for (int charIdx = 0; charIdx < this.m_myCharList.Count; ++charIdx)
			{
				this.m_myCharList[charIdx].ShowPassiveLabel(passiveIdx);
			}

			if (passiveIdx < maxPassiveCount - 1)
			{
				yield return new WaitForSeconds(0.9f);
			}
		}
	}

    /// <summary>
    /// At game end the bubble effects are hidden. Otherwise the Active1, Active2 and Extreme skills
    /// of living allies with a positive bubble cost the team can afford are collected. With 3
    /// bubbles, a cost of 2 is listed; costs of 4 and 0 are not.
    /// </summary>
    public void UpdateSkillBubbleUI()
    {
        if (this.IsGameEndState())
        {
            this.UIManager.HideSkillBubbleEffect();
            this.UIManager.HideBubbleSkillDesc();
            return;
        }

        List<DungeonSkillData> skillList = new List<DungeonSkillData>();
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            if (m_myCharList[i].IsDead(true)) continue;
            List<DungeonSkillData> charSkill = m_myCharList[i].Skill.GetSkillList();
            for (int j = 0; j < charSkill.Count; ++j)
            {
                NobTableData.SkillTableData td = charSkill[j].skillData.tableData;
                if (td.type.Equals(NobDefine.SKILL_TYPE.Active1) ||
                    td.type.Equals(NobDefine.SKILL_TYPE.Active2) ||
                    td.type.Equals(NobDefine.SKILL_TYPE.Extreme))
                {
                    if (td.useBubble > 0 && this.SkillManager.CurBubbleCount >= td.useBubble)
                    {
                        skillList.Add(charSkill[j]);
                    }
                }
            }
        }

        if (null != this.UIManager)
        {
            this.UIManager.SetBubbleCount(SkillManager.CurBubbleCount);
            this.UIManager.UpdateBubbleSkillEffect(skillList);
        }
    }

    /// <summary>
    /// Freezes everything but the boss, hides the boss UI and shrinks its search range to nearly
    /// zero; EndBossAppearEffect restores it from the table. Alpha 0 keeps the map visible. Living
    /// other enemies and every ally are deactivated for the intro.
    /// </summary>
    protected virtual void ShowBossAppearEffect()
    {
        this.SetFreeze(true, this.Boss);
        this.Boss.CharUI.SetActive(false);
        this.Boss.Stat.SearchRange = 0.0001f;

        List<CharacterBase> bossList = new List<CharacterBase>();
        bossList.Add(Boss);

        this.SetSkillEventDark(true, bossList, null, 0);
        this.SetTimeScaleRate(1.0f);
        this.CamManager.SetState(DUNGEON_CAM_STATE.BOSSEFFECT);

        this.Boss.SetState(CHAR_STATE.BOSSAPPEAR, true);
        for (int i = 0; i < this.m_enemyList.Count; ++i)
        {
            if (!this.m_enemyList[i].Equals(this.Boss) && !this.m_enemyList[i].IsDead(false))
            {
                this.m_enemyList[i].SetActive(false, false);
            }
        }

        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].SetActive(false, false);
        }
    }

    /// <summary>
    /// With the boss effect option off, the gauge appears and the intro finishes at once; with it
    /// on, the UI coroutine runs the intro.
    /// </summary>
    public virtual void StartBossAppearUI()
    {
        if (!Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.BossEffect).Equals(true))
        {
            this.UIManager.SetActiveBossGauge(true, Boss);
            this.EndBossAppearEffect();
        }
        else
        {
            StartCoroutine(this.UIManager.StartBossAppear(Boss, 1.0f));
        }
    }

    /// <summary>
    /// Restores the boss UI and its table search range, reactivates the other enemies and the
    /// allies, and enters PLAY, whose EndFreeze lifts the intro freeze and darkening.
    /// </summary>
    public virtual void EndBossAppearEffect()
    {
        this.Boss.CharUI.SetActive(true);
        this.Boss.Stat.SearchRange = (float)this.Boss.CharData.tableData.searchRange;
        this.UpdateSkillBubbleUI();

        for (int i = 0; i < this.m_enemyList.Count; ++i)
        {
            if (!this.m_enemyList[i].Equals(this.Boss))
            {
                this.m_enemyList[i].SetActive(true, false);
            }
        }

        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].SetActive(true, false);
        }

        this.SetState(DUNGEON_STATE.PLAY);
        this.CamManager.SetFollowStateForced();
    }

    public virtual void AddHpDamage(CharacterBase sendChar, CharacterBase hittedChar, double leftHP, double resultDamage)
    {
    }

    /// <summary>
    /// Ignores duplicates, so a trap is added to the list and the UI once.
    /// </summary>
    public void AddTrap(TrapBase trap)
    {
        if (!this.m_trapList.Contains(trap))
        {
            this.m_trapList.Add(trap);
            this.UIManager.AddTrap(trap);
        }
    }

    public void RemoveTrap(TrapBase trap)
    {
        if (this.m_trapList.Contains(trap))
        {
            this.m_trapList.Remove(trap);
        }
    }

    /// <summary>
    /// Keeps the candidate trap ids whose type is not already on the field. With type A on the
    /// field, [10(A), 11(B), 12(B)] gives [11, 12]; the types of returned candidates are not added
    /// to the check.
    /// </summary>
    public List<int> GetUsableTrapList(List<int> trapList)
    {
        List<NobDefine.TRAP_TYPE> currentTrap = new List<NobDefine.TRAP_TYPE>();
        for (int i = 0; i < this.m_trapList.Count; ++i)
        {
            NobDefine.TRAP_TYPE tp = this.m_trapList[i].GetData().type;

            if (!currentTrap.Contains(tp))
            {
                currentTrap.Add(tp);
            }
        }

        List<int> returnList = new List<int>();
        for (int i = 0; i < trapList.Count; ++i)
        {
            NobDefine.TRAP_TYPE tp = WorldData.Instance.m_tableLoader.GetTrapData(trapList[i]).type;

            if (!currentTrap.Contains(tp))
            {
                returnList.Add(trapList[i]);
            }
        }

        return returnList;
    }

    /// <summary>
    /// Applies the quality to the map and to the shadows and renderers of both teams as they
    /// currently are.
    /// </summary>
    public void SetGraphicQuality(OptionManager.GraphicQuality quality)
    {
        this.MapManager.SetMapQuality(quality);

        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            this.m_myCharList[i].Shadow.SetQuality(quality);
            this.m_myCharList[i].Renderer.SetQuality(quality);
        }

        for (int i = 0; i < this.m_enemyList.Count; ++i)
        {
            this.m_enemyList[i].Shadow.SetQuality(quality);
            this.m_enemyList[i].Renderer.SetQuality(quality);
        }
    }

    /// <summary>
    /// Counts living allies excluding the friend; losses = m_startCharCount - survivors. Three
    /// stars need no loss within 120 s, two need at most one loss within 180 s, and anything else
    /// gets one. Starting with 4, with 3 alive at 150 s, gives 2 stars.
    /// </summary>
    private int CalculateStarCnt()
    {
        int curCnt = 0;
        for (int i = 0; i < this.m_myCharList.Count; ++i)
        {
            // A friend swapped in for a dead ally replaced that ally in the list and is excluded
            // here, so the swap counts as a lost character.
            if (!this.m_myCharList[i].IsDead(false) && !this.m_myCharList[i].CharData.dbIndex.Equals(this.m_useFriendCharIndex))
            {
                ++curCnt;
            }
        }

        int loseCharCnt = this.m_startCharCount - curCnt;

        if (loseCharCnt < 1 && this.m_playTime <= 120.0f)
        {
            return 3;
        }
        else if (loseCharCnt < 2 && m_playTime <= 180.0f)
        {
            return 2;
        }
        

        return 1;
    }

    public virtual bool CanUseSkill(CharacterBase useChar)
    {
        return true;
    }

    /// <summary>
    /// Deals the reward entries over the map's monsters after a shuffle that puts a boss first.
    /// Rewards beyond the monster count go to index 0, so 5 rewards over 3 monsters give monster 0
    /// three of them.
    /// </summary>
    protected void SetRewardMonster()
    {
        List<int> list = Singleton<WorldData>.Instance.m_playerData.GetStoryRewardList();
        if (null == list || list.Count <= 0)
        {
            return;
        }

        List<MonsterBase> monList = this.MapManager.GetAllMapMonsterList();
        this.SortRewardMonsterList(ref monList);

        for (int i = 0; i < list.Count; ++i)
        {
            if (i < monList.Count)
            {
               monList[i].AddRewardIndex(list[i]);
            }
            else
            {
               monList[0].AddRewardIndex(list[i]);
            }
        }
    }

    /// <summary>
    /// Swaps each position with a random index, then moves the first boss found to index 0 so that
    /// it receives the first reward and any overflow.
    /// </summary>
    private void SortRewardMonsterList(ref List<MonsterBase> monList)
    {
        for (int i = 0; i < monList.Count; ++i)
        {
            int randIdx = UnityEngine.Random.Range(0, monList.Count);
            if (!randIdx.Equals(i))
            {
                MonsterBase temp = monList[i];
                monList[i] = monList[randIdx];
                monList[randIdx] = temp;
            }
        }

        for (int i = 0; i < monList.Count; ++i)
        {
            if (monList[i].MonsterData.type.Equals(MONSTER_TYPE.BOSS) &&
                !i.Equals(0))
            {
                MonsterBase temp = monList[0];
                monList[0] = monList[i];
                monList[i] = temp;
                break;
            }
        }
    }
    
    /// <summary>
    /// Drops the monster's reward boxes one at a time, 0.5 scaled seconds apart, all at the
    /// position captured before the first wait.
    /// </summary>
    public IEnumerator StartBoxDrop(MonsterBase mon)
    {
        List<DropBox> dropList = mon.GetRewardObjectList();
        Vector3 pos = mon.Position;

        if (dropList.Count > 0)
        {
            for (int i = 0; i < dropList.Count; ++i)
            {
                dropList[i].StartAppear(pos);
                yield return new WaitForSeconds(0.5f);
            }
        }
    }

    /// <summary>
    /// Returns false when no reserve friend is available, and the caller then removes the dead
    /// ally. Otherwise it uses up the friend, starts the swap with effects and hides the friend
    /// slot.
    /// </summary>
    private bool TryRegenFriend(CharacterBase dieChar)
    {
        if(!this.m_canUseFriend || null == this.m_friendChar)
        {
            return false;
        }

        if (null != dieChar)
        {
            this.m_canUseFriend = false;
            StartCoroutine(this.RegenFriend(dieChar, m_friendChar, true));
            this.UIManager.SetActiveFriendSlot(false);
            return true;
        }
        else
        {
            // Without a dead character the friend is brought in only when the team is below full
            // deck size.
            if (this.m_myCharList.Count < NobDefine.Constant.MY_DECK_COUNT)
            {
                this.m_canUseFriend = false;
                StartCoroutine(this.RegenFriend(null, m_friendChar, true));
                this.UIManager.SetActiveFriendSlot(false);
                return true;
            }
        }

        return false;
    }
    
    public bool IsPaused()
    {
        return this.UIManager.IsPaused();
    }

    /// <summary>
    /// The base class supplies no skill order.
    /// </summary>
    public virtual Dictionary<int, int> GetSkillOrderList()
    {
        return null;   
    }

    /// <summary>
    /// Does nothing in this class, so a non-test win here neither shows a result window nor
    /// schedules OnFinish.
    /// </summary>
    protected virtual void SendEnd()
    {
    }

    protected virtual void OnReciveEnd(noblesse.Response res)
    {
        this.m_processedEnd = true;
    }

    /// <summary>
    /// Event-related failures show a toast. Any other failure shows a modal box naming the command
    /// and the result code.
    /// </summary>
    protected virtual void OnFailedStart(noblesse.Response res)
    {
        switch (res.result)
        {
            case noblesse.Response.Result.FAILED_RIGHTNOW_USING_EVENT:
            case noblesse.Response.Result.FAILED_SUB_EVENT_BLOCK:
            case noblesse.Response.Result.FAILED_EVENT_TERM:
                CommonMsgBox.ShowToastMessage("error : " + res.result);
                break;

            default:
                CommonMsgBox.ShowMsgBox(res.command + " error : " + res.result, null, "CloseWindow");
                break;
        }
    }

    /// <summary>
    /// Marks the end as processed, maps the failure to a text key and appends the numeric code, so
    /// a text "Failed" with code 42 becomes "Failed(42)". The box is given this object and the
    /// method name GoToMainForced.
    /// </summary>
    protected virtual void OnFailedEnd(noblesse.Response res)
    {
        this.m_processedEnd = true;
        string errText = string.Empty;
        switch (res.result)
        {
            case noblesse.Response.Result.LAST_PLAY_ID_NOT_MATCH:
            case noblesse.Response.Result.SUCCESS_SKIP_BY_ALREADY_CLEAR:
                errText = "UiText_117";
                break;
            
            case noblesse.Response.Result.ERROR_END_MAXMIUM_ROUND:
                errText = "UiText_118";
                break;

            case noblesse.Response.Result.ERROR_MISMATCH_TURN_NEED_SP:
                errText = "UiText_119";
                break;

            case noblesse.Response.Result.ERROR_TRICKY_SP_DEVIATION:
                errText = "UiText_120";
                break;

            case Response.Result.POWER_WARFARE_TRUCE_TIME:
            case Response.Result.FAILED_BLOCKED_BATTLE_ARENA_GROUP:
                errText = "AreaWarToast_06";
                break;
            default:
                errText = "UiText_121";
                break;
        }

        errText = LanguageManager.GetText(errText) + "(" + (int)res.result + ")";

        CommonMsgBox.ShowMsgBox(errText, this.gameObject, "GoToMainForced");
    }

    /// <summary>
    /// Leaves for the lobby with no reserved lobby UI.
    /// </summary>
    protected void GoToMainForced()
    {
        this.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE);
    }

    /// <summary>
    /// Applies the server's per-hero exp and level values; a null list is ignored.
    /// </summary>
    protected void ProcessResultCharExp(List<noblesse.Common.HeroExpInfo> expList)
    {
        if (null == expList)
        {
            return;
        }

        for (int i = 0; i < expList.Count; ++i)
        {
            noblesse.Common.HeroExpInfo info = expList[i];
            WorldData.Instance.m_playerData.UpdateCharLevelAndExp(info.hero_uid, info.exp, info.level);
        }
    }

    /// <summary>
    /// Adds each rewarded item to the player data; a null list is ignored.
    /// </summary>
    protected void ProcessResultReward(List<noblesse.Common.ItemInfo> itemList)
    {
        if (null == itemList)
        {
            return;
        }

        for(int i=0; i < itemList.Count; ++i)
        {
            noblesse.Common.ItemInfo info = itemList[i];
            WorldData.Instance.m_playerData.AddItem(info);
        }
    }
	
	public void OnDestroy()
	{
		// Clears the static handle so that it does not outlive this scene object.
		Instance = null;
	}

    public bool IsPvP()
    {
        // These four modes count as PvP; GetTimeRate gives them their own SECOND speed.
        return Mode.Equals(noblesse.Define.DungeonMode.TowerTrial) || Mode.Equals(noblesse.Define.DungeonMode.DayWar)
                || Mode.Equals(noblesse.Define.DungeonMode.PvP) || Mode.Equals(noblesse.Define.DungeonMode.RevengePvP);
    }
}
