/*
 * Drives one dungeon combatant, either a player-team character or a monster, as a Unity component.
 * Init adds and wires the movement, renderer, skill, buff, stat, UI and effect components and the
 * physics body, and SetState is the one place that changes CHAR_STATE, plays the matching
 * animation, effect and sound, and applies per-state side effects. The dungeon manager drives
 * UpdateCoroutine each tick with its own deltaTime, while Unity's Update only holds the pose when
 * TimeScale is zero. Attacks go through SetTarget, then ShootNormalAttack or ShootSkillAttack,
 * into the target's Hitted, which computes damage with CalculateCharDamage and GetDamageResult and
 * then applies buff reactions. Init must run before any other member, since nearly every method
 * reaches through the components and the DungeonManager it stores.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using CodeStage.AntiCheat.ObscuredTypes;
using static noblesse.Define;

/// <summary>
/// Base for every combatant; MonsterBase derives from it, and several branches cast this to
/// MonsterBase when IsMonster is set, so a character flagged as a monster must actually be a
/// MonsterBase.
/// </summary>
public class CharacterBase : MonoBehaviour
{
    /// <summary>
    /// State to enter when a monster's SKILLWAIT ends; UseSkill stores it before scheduling
    /// OnEndSkillWait, which reads it back.
    /// </summary>
    CHAR_STATE m_reserveSkillState = CHAR_STATE.SKILL1;
	
	#region Member

    /// <summary>
    /// Set only by Init; SetState, targeting, damage and skill code all dereference it, so nothing
    /// here works on an uninitialised character.
    /// </summary>
    DungeonManager m_dungeonManager = null;

	//서버기준 캐릭터 hbc p키
	int m_id;     
	public int Id { get { return m_id; } }  

	Animator m_animator = null;	
	public Animator Animator { get { return m_animator; } }

    /// <summary>
    /// Public copy of the Animator state name last started by PlayCurrentAnimation, for example
    /// "Sk1" for SKILL1.
    /// </summary>
    public string CurAnimationName;
    string m_curAnimationName;

    CharacterMovement m_movement = null;
    public CharacterMovement Movement { get { return m_movement; } }

    CharacterRenderer m_renderer = null;
    public CharacterRenderer Renderer { get { return m_renderer; } }

    CharacterUI m_charUI = null;
    public CharacterUI CharUI { get { return m_charUI; } }

    Transform m_transform = null;
    public Transform Transform { get { return m_transform; } }

    CharacterStat m_stat = null;
    public CharacterStat Stat { get { return m_stat; } }

    CharacterSkill m_skill = null;
    public CharacterSkill Skill { get { return m_skill; } }

    /// <summary>
    /// Table and server data passed to Init; it supplies the id, level and experience, the collider
    /// radius, the sound base path and the character main type used by the AddDamage_Offense,
    /// AddDamage_Defence and AddDamage_Support checks in Hitted.
    /// </summary>
    CharData m_charData = null;

    public CharData CharData { get { return m_charData; } }

    CharacterShadow m_shadow = null;
    public CharacterShadow Shadow { get { return m_shadow; } }

    CharacterEffect m_effect = null;
    public CharacterEffect Effect { get { return m_effect; } }

    CharacterBuff m_buff = null;
    public CharacterBuff Buff { get { return m_buff; } }

    /// <summary>
    /// Plain flag with no logic here; other code reads and writes it through SuccessBubbleSkill.
    /// </summary>
    bool m_successBubbleSkill;
    public bool SuccessBubbleSkill { get { return m_successBubbleSkill; } set { m_successBubbleSkill = value; } }

    CHAR_STATE m_prevState;
    public CHAR_STATE PrevState { get { return m_prevState; } set { m_prevState = value; } }
    
    CHAR_STATE m_curState;
    public CHAR_STATE State { get { return m_curState; } set { m_curState = value; } }

    /// <summary>
    /// Reads and writes the cached transform, so it only works after Init has set m_transform.
    /// </summary>
    public Vector3 Position { get { return m_transform.position; } set { m_transform.position = value; } }

    CharacterBase m_forcedTargetChar;
    public CharacterBase ForcedTargetChar { get { return m_forcedTargetChar; } set { m_forcedTargetChar = value; } }
    
    CharacterBase m_targetChar;
    public CharacterBase TargetChar { get { return m_targetChar; } set { m_targetChar = value; } }

    /// <summary>
    /// Queue of movement points; UpdateFearPosition replaces it with one point and ResetTargetPos
    /// empties it. Init creates it, so it is null before Init.
    /// </summary>
    Queue<Vector3> m_targetPos = null;
    public Queue<Vector3> TargetPos { get { return m_targetPos; } set { m_targetPos = value; } }

    TEAM_TYPE m_teamType;
    public TEAM_TYPE TeamType { get { return m_teamType; } set { m_teamType = value; } }

    bool m_isMonster;
    public bool IsMonster { get { return m_isMonster; } set { m_isMonster = value; } }

    bool m_isTutorialCharacter;
    public bool IsTutorialCharacter { get { return m_isTutorialCharacter; } set { m_isTutorialCharacter = value; } }

    NobDefine.DECK_POS m_deckPos;
    public NobDefine.DECK_POS DeckPos { get { return m_deckPos; } set { m_deckPos = value; } }

    bool m_isFarAttack;
    public bool IsFarAttack { get { return m_isFarAttack; } set { m_isFarAttack = value; } }
    
    /// <summary>
    /// Speed factor set through SetTimeScale; a value of 0 makes Update replay the current
    /// animation frame each frame so the pose stays frozen.
    /// </summary>
    float m_timeScale;
    public float TimeScale { get { return m_timeScale; } set { m_timeScale = value; } }

    AUTO_TYPE m_autoType;
    public AUTO_TYPE AutoType { get { return m_autoType; } set { m_autoType = value; } }

    /// <summary>
    /// True from the start of ATTACK1 or ATTACK2 until ReleaseAttackWait runs, a delay equal to the
    /// AttackSpeed stat in seconds.
    /// </summary>
    bool m_isAttackWait;
    public bool IsAttackWait { get { return m_isAttackWait; } set { m_isAttackWait = value; } }

    bool m_isHold;
    public bool IsHold { get { return m_isHold; } set { m_isHold = value; } }

    Rigidbody m_rigidbody = null;
    public Rigidbody Rigidbody { get { return m_rigidbody; } set { m_rigidbody = value; } }

    CapsuleCollider m_collider;
    public CapsuleCollider Collider { get { return m_collider; } set { m_collider = value; } }

    /// <summary>
    /// World-scale collision radius: with localScale.x 2 and a collider radius of 0.5 it returns 1.
    /// It needs the collider Init adds, and Init passes it to the shadow.
    /// </summary>
    public float Radius { get { return Transform.localScale.x * Collider.radius; } }

    /// <summary>
    /// Level and experience copied from CharData at Init time, so they keep the values the
    /// character entered with even if CharData changes later.
    /// </summary>
    int m_enetryLevel;
    public int EnetryLevel { get { return m_enetryLevel; } }

    int m_enetryExp;
    public int EnetryExp { get { return m_enetryExp; } }

    #endregion


    #region Init, Destroy

    /// <summary>
    /// Builds the whole character in a fixed order. A null charData only logs and returns, leaving
    /// every component reference null. Stat must exist before the Rigidbody mass is read, the
    /// collider before Radius is used for the shadow, and the effect component and sound table
    /// before the final SetState(IDLE), because SetState hides effects and PlayStateSound reads
    /// m_StateSounds.
    /// </summary>
    public virtual void Init(CharData charData, TEAM_TYPE teamType, DungeonManager dunManager, bool isMonster = false)
	{
        if (charData == null)
        {
            Debuger.Log("charData not found!");
            return;
        }

        // 레이드중 껍질을 뒤집어 부활했을때 텍스쳐가 돌아옴
        gameObject.ReAssignShader();

        // dbIndex becomes the public Id.
        m_id = charData.dbIndex;
        TeamType = teamType;
        IsMonster = isMonster;
        m_charData = charData;
        m_enetryExp = m_charData.exp;
        m_enetryLevel = m_charData.level;

        m_dungeonManager = dunManager;

        // Activates the object first, since the added components are initialised on an active
        // GameObject.
        m_transform = transform;
		m_transform.gameObject.SetActive(true);

        // The Animator is fetched rather than added, so it must already be on the GameObject;
        // every state change calls into it.
        m_animator = m_transform.gameObject.GetComponent<Animator>();

        // Each added component gets this character through Init so it can reach the others through
        // the public properties.
        m_movement = m_transform.gameObject.AddComponent<CharacterMovement>();
        m_movement.Init(this);

        m_renderer = m_transform.gameObject.AddComponent<CharacterRenderer>();
        m_renderer.Init(this);

        m_skill = m_transform.gameObject.AddComponent<CharacterSkill>();
        m_skill.Init(this);

        m_buff = m_transform.gameObject.AddComponent<CharacterBuff>();
        m_buff.Init(this);

        m_stat = m_transform.gameObject.AddComponent<CharacterStat>();
        m_stat.Init(this);

        m_charUI = m_transform.gameObject.AddComponent<CharacterUI>();
        m_charUI.Init(this);

        TargetChar = null;
        TargetPos = new Queue<Vector3>();
        TimeScale = 1f;

        // The Rigidbody mass comes from Stat, which is why it is created after Stat.Init; SetState
        // later switches the mass between Stat.Mass while running and ten times that value
        // otherwise.
        Rigidbody = m_transform.gameObject.AddComponent<Rigidbody>();
        Rigidbody.mass = Stat.Mass;
        // A drag of 100 makes pushed bodies stop almost at once.
        Rigidbody.drag = 100f;
        Rigidbody.useGravity = false;
        // Freezing all rotation and the Y position keeps physics pushes on the flat XZ plane
        // without tipping the model over.
        Rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;

        // The capsule is sized from the table radius and the renderer's measured height and
        // centre, so the hit volume follows each model.
        Collider = m_transform.gameObject.AddComponent<CapsuleCollider>();
        Collider.center = Vector3.zero;
        Collider.radius = CharData.tableData.colRadius;
        Collider.height = Renderer.GetLocalHeight();
        Collider.center = Renderer.GetRenderLocalCenter();

        // The shadow is created through ShadowManager and sized by Radius, which needs the
        // collider above.
        m_shadow = Singleton<ShadowManager>.Instance.AttachChildShadow(m_transform, Radius);

        m_effect = m_transform.gameObject.AddComponent<CharacterEffect>();
        m_effect.Init(this);

        // Shaders are reassigned again after the components above have attached their objects.
        gameObject.ReAssignShader();

        IsAttackWait = false;

        // Sounds must load before SetState, because PlayCurrentAnimation calls PlayStateSound,
        // which looks up m_StateSounds.
        LoadSounds();
        this.SetState(CHAR_STATE.IDLE);
	}

    /// <summary>
    /// Same as Init, but the tutorial flag is set first, so it is already true while Init runs.
    /// </summary>
    public void InitTutorialCharacter(CharData charData, TEAM_TYPE teamType, DungeonManager dunManager, bool isMonster)
    {
        IsTutorialCharacter = true;

        Init(charData, teamType, dunManager, isMonster);
    }

    /// <summary>
    /// Unity calls this on destruction; it drops the cached component and manager references.
    /// UpdateCoroutine checks m_transform for null and returns early.
    /// </summary>
    void OnDestroy()
    {
        m_transform = null;
        m_shadow = null;
        m_charUI = null;
        m_effect = null;
        m_StateSounds = null;
        m_animator = null;
        m_renderer = null;
        m_dungeonManager = null;
        m_stat = null;
        m_skill = null;
        m_charData = null;
        m_buff = null;
    }

    #endregion


    #region SetActive

    /// <summary>
    /// Shows or hides the character and resets its presentation. Showing returns it to normal speed
    /// and IDLE, restores shaders, redraws condition effects for the buffs it still has and applies
    /// the current graphics quality. Hiding cancels any skill, hides effects and buff labels and
    /// empties the movement queue. The camera target list changes only when applyCameraTarget is
    /// true.
    /// </summary>
    public void SetActive(bool b, bool applyCameraTarget = false)
    {
        Transform.gameObject.SetActive(b);

        // The active flag is set first, so the show branch runs its state and animation calls on
        // an active object.
        if (b)
        {
            SetTimeScale(1f);
            SetState(CHAR_STATE.IDLE);
            Renderer.ResetShader();
            // Buffs survive hiding, so their condition effects are re-shown from the current buff
            // list.
            Effect.ShowConditionEffect(Buff.GetBuffList());
            Effect.SetActiveBottomEffect(true);
            if (applyCameraTarget)
            {
                m_dungeonManager.CamManager.AddTarget(this);
            }
            OptionManager.GraphicQuality q = Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality);
            Shadow.SetQuality(q);
            Renderer.SetQuality(q);
        }
        else
        {
            // CancelSkill also ends the dungeon skill event when this non-monster owns it, so
            // hiding mid-skill leaves no event running.
            CancelSkill();
            Effect.HideAllEffect();
            CharUI.HideBuffLabel();
            ResetTargetPos();
            if (applyCameraTarget)
            {
                m_dungeonManager.CamManager.RemoveTarget(this);
            }   
        }
    }

    /// <summary>
    /// Takes each skill this character owns out of the dungeon skill manager's reservation list.
    /// </summary>
    public void RemoveReservationSkill()
    {
        List<DungeonSkillData> my_skillList = Skill.GetSkillList();
        for (int i = 0; i < my_skillList.Count; ++i)
            m_dungeonManager.SkillManager.RemoveReservationSkill(my_skillList[i]);
    }

    #endregion
    

    #region Animation

    /// <summary>
    /// Clip per CHAR_STATE; only states whose clip was found get an entry, so PlayStateSound checks
    /// the key first.
    /// </summary>
    public Dictionary<CHAR_STATE, AudioClip> m_StateSounds;

    /// <summary>
    /// Tries one resource per CHAR_STATE value and keeps the ones that load as clips.
    /// </summary>
    void LoadSounds()
    {
        m_StateSounds = new Dictionary<CHAR_STATE, AudioClip>();

        string basePath = m_charData.tableData.basePath;
        var states = Enum.GetValues(typeof(CHAR_STATE));
        foreach (CHAR_STATE state in states)
        {
            // The path uses the numeric enum value: a basePath "X" and a state with value 3 give
            // "Character/X/X_3_se_shoot".
            string abName = Util.CombineString("Character/", basePath, "/", basePath, "_", ((int)state).ToString(), "_se_shoot");
            UnityEngine.Object ob = ResourcesLoader.Load(abName);

            // Missing resources are skipped, so a character with no sound for a state stays silent
            // in it.
            if (null != ob)
            {
                m_StateSounds.Add(state, ob as AudioClip);
            }
        }
    }


    /// <summary>
    /// Coroutine that waits delay seconds of scaled time and then calls SetState;
    /// UseSkillWithoutCutSceneAndCamera uses it to move a monster from SKILLWAIT into its skill.
    /// </summary>
    public IEnumerator SetStateWithDelay(CHAR_STATE state, float delay, bool showEffect = true)
    {
        yield return new WaitForSeconds(delay);

        SetState(state, showEffect);
    }

    /// <summary>
    /// Central state transition. It may refuse the change, then records PrevState, plays the
    /// animation, effect and sound, cancels the skill when leaving the skill states, and applies
    /// per-state work: DIE resets skills, disables the collider and drops a monster's box, and
    /// ATTACK1 or ATTACK2 start the attack wait. It ends by setting the Rigidbody mass for running
    /// or standing.
    /// </summary>
    public virtual void SetState(CHAR_STATE state, bool showEffect = true)
    {
        // A request for IDLE is dropped when Buff.UpdateStateByCondition returns true, leaving in
        // place whatever state the buff code chose.
        if (state.Equals(CHAR_STATE.IDLE) && Buff.UpdateStateByCondition())
        {
            return;
        }

        // In raid mode a boss monster never enters HITTED, so normal hits do not interrupt it;
        // other states still apply.
        if (m_dungeonManager.Mode.Equals(DungeonMode.Raid) && IsMonster && ((MonsterBase)this).MonsterData.type.Equals(MONSTER_TYPE.BOSS) && state.Equals(CHAR_STATE.HITTED))
        {
            // @HARDCODE
            // 레이드 보스는 평타로 경직안됨
            return;
        }

        // PrevState must be captured before State changes, because the skill-cancel check below
        // compares the two.
        PrevState = State;
        State = state;

        // The animation is driven by the new State, so it is started only after State is assigned.
        PlayCurrentAnimation(showEffect);
        // CancelSkill runs only when moving from any skill state, including SKILLWAIT, to a
        // non-skill state; chaining SKILLWAIT into SKILL1 keeps the skill alive.
        if (PrevState.Equals(CHAR_STATE.SKILL1) || PrevState.Equals(CHAR_STATE.EXSKILL) || PrevState.Equals(CHAR_STATE.SKILLWAIT) || PrevState.Equals(CHAR_STATE.SKILL2) || PrevState.Equals(CHAR_STATE.SKILL3) || PrevState.Equals(CHAR_STATE.SKILL4))
        {
            if (!State.Equals(CHAR_STATE.SKILL1) && !State.Equals(CHAR_STATE.EXSKILL) && !State.Equals(CHAR_STATE.SKILLWAIT) && !State.Equals(CHAR_STATE.SKILL2) && !State.Equals(CHAR_STATE.SKILL3) && !State.Equals(CHAR_STATE.SKILL4))
            {
                CancelSkill();
            }
        }

        if (state.Equals(CHAR_STATE.IDLE))
        {
            Effect.HideNormalEffect();
        }
        else if (state.Equals(CHAR_STATE.DIE))
        {
            // Dying resets the time scale; SetTimeScale's freeze check is skipped for dead
            // characters, so this gives 1.
            SetTimeScale(1f);
            Skill.ResetAllSkill();
            Effect.HideAllEffect();
            // Disabling the collider keeps the body from blocking or being pushed once it is down.
            Collider.enabled = false;

            if (IsMonster)
            {
                // The box-drop coroutine is hosted on the WorldData singleton rather than this
                // object, so Unity does not tie it to this character's GameObject staying active.
                Singleton<WorldData>.Instance.StartCoroutine(m_dungeonManager.StartBoxDrop((MonsterBase)this));
            }
        }
        else if (state.Equals(CHAR_STATE.REVIVE))
        {
            SetTimeScale(1f);
            CharUI.SetActive(false);
            Effect.HideAllEffect();
        }
        else if (state.Equals(CHAR_STATE.STUN) || state.Equals(CHAR_STATE.KNOCKDOWN))
        {
            Effect.HideNormalEffect();
        }
        else if (state.Equals(CHAR_STATE.HITTED))
        {
        }
        else if (state.Equals(CHAR_STATE.ATTACK1) || state.Equals(CHAR_STATE.ATTACK2))
        {
            // The AttackSpeed stat value is used as a delay in seconds: a value of 1.5 clears
            // IsAttackWait 1.5 seconds later through Invoke.
            IsAttackWait = true;
            Invoke("ReleaseAttackWait", Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed));
        }

        // A running character uses its normal mass and any other state uses ten times that, so a
        // runner pushes less against standing characters than they push it. The null check covers
        // calls made while the Rigidbody does not exist yet.
        if (state.Equals(CHAR_STATE.RUN))
        {
            if (null != Rigidbody)
                Rigidbody.mass = Stat.Mass;
            Effect.HideNormalEffect();

        }
        else
        {
            if (null != Rigidbody)
                Rigidbody.mass = Stat.Mass * 10;
        }
    }

    /// <summary>
    /// Returns the Animator state name for the character's current State; values not listed give an
    /// empty string.
    /// </summary>
    string GetAnimationStateNameByState(CHAR_STATE state)
    {

        if (State.Equals(CHAR_STATE.IDLE)) { return "Idle"; }
        else if (State.Equals(CHAR_STATE.RUN)) { return "Run"; }
        else if (State.Equals(CHAR_STATE.FLY)) { return "Fly"; }
        else if (State.Equals(CHAR_STATE.ATTACK1)) { return "Attack1"; }
        else if (State.Equals(CHAR_STATE.ATTACK2)) { return "Attack2"; }
        else if (State.Equals(CHAR_STATE.HITTED)) { return "Hit"; }
        else if (State.Equals(CHAR_STATE.DIE)) { return "Die"; }
        else if (State.Equals(CHAR_STATE.SKILL1)) { return "Sk1"; }
        else if (State.Equals(CHAR_STATE.EXSKILL)) { return "ExSkill"; }
        else if (State.Equals(CHAR_STATE.STUN)) { return "Stun"; }
        else if (State.Equals(CHAR_STATE.WIN)) { return "Win"; }
        else if (State.Equals(CHAR_STATE.KNOCKDOWN)) { return "KnockDown"; }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE)) { return "LobbyIdle"; }
        else if (State.Equals(CHAR_STATE.LOBBYTOUCH)) { return "LobbyTouch"; }
        else if (State.Equals(CHAR_STATE.REVIVE)) { return "Revive"; }
        else if (State.Equals(CHAR_STATE.SKILLWAIT)) { return "SkillWait"; }
        else if (State.Equals(CHAR_STATE.BOSSAPPEAR)) { return "BossAppear"; }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE2)) { return "LobbyIdle2"; }
        else if (State.Equals(CHAR_STATE.SKILL2)) { return "Sk2"; }
        else if (State.Equals(CHAR_STATE.SKILL3)) { return "Sk3"; }
        else if (State.Equals(CHAR_STATE.SKILL4)) { return "Sk4"; }

        return string.Empty;
    }

    /// <summary>
    /// Starts the Animator state for State. Looping or idle-like states cross-fade with a
    /// normalised transition of 0.2 for IDLE and 0.1 for the rest, while attacks, hits, knockdown
    /// and skills use Play at time 0, so repeating the same state restarts it. Afterwards it resets
    /// animator speed, optionally plays the state effect and always tries the state sound.
    /// </summary>
    void PlayCurrentAnimation(bool showEffect = true)
    {
        string animationName = GetAnimationStateNameByState(State);

        // The third and fourth arguments are layer 0 and normalised offset 0, so every branch
        // starts at the beginning of its state on the base layer.
        if (State.Equals(CHAR_STATE.IDLE))
        {
            Animator.CrossFade(animationName, 0.2f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.RUN))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.FLY))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.ATTACK1))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.ATTACK2))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.HITTED))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.DIE))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.SKILL1))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.EXSKILL))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.STUN))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.WIN))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.KNOCKDOWN))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.LOBBYTOUCH))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.REVIVE))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.SKILLWAIT))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.BOSSAPPEAR))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE2))
        {
            Animator.CrossFade(animationName, 0.1f, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.SKILL2))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.SKILL3))
        {
            Animator.Play(animationName, 0, 0);
        }
        else if (State.Equals(CHAR_STATE.SKILL4))
        {
            Animator.Play(animationName, 0, 0);
        }

        // Keeps the public name in step with what was just started.
        CurAnimationName = animationName;
        // The animator speed is reset to 1 on every state change.
        Animator.speed = 1f;

        // Skill states hand the current skill data to the effect so it can be fitted to that
        // skill; other states play the plain state effect.
        if (showEffect)
        {
            if (State.Equals(CHAR_STATE.SKILL1) || State.Equals(CHAR_STATE.EXSKILL) || State.Equals(CHAR_STATE.SKILL2) || State.Equals(CHAR_STATE.SKILL3) || State.Equals(CHAR_STATE.SKILL4))
            {
                DungeonSkillData curSkill = Skill.GetCurSkillData();
                bool showPosEffect = true;
                Effect.PlayEffect(State, showPosEffect, curSkill);
            }
            else
            {
                Effect.PlayEffect(State, true);
            }
        }
        // The sound plays whether or not showEffect is set.
        PlayStateSound(State);
    }

    /// <summary>
    /// Plays the clip loaded for the state, delayed by the state effect's SoundDelay, or with no
    /// delay when the state has no effect.
    /// </summary>
    public void PlayStateSound(CHAR_STATE state)
    {
        if (m_StateSounds.ContainsKey(state))
        {
            var effect = Effect.GetEffect(state);
            float delay = effect != null ? effect.SoundDelay : 0f;
            Singleton<SoundManager>.Instance.PlaySe(m_StateSounds[state], delay);
        }
    }

    #endregion


    #region Update

    /// <summary>
    /// Per-tick update called by the dungeon with its own deltaTime. It returns at once when
    /// m_transform is null. Movement and UI tick only while the object is active, whereas buffs and
    /// skills tick even while hidden but pause during a skill event, the BOSSAPPEAR dungeon state
    /// and game end, so their timers freeze for those phases.
    /// </summary>
    public virtual void UpdateCoroutine(float deltaTime)
    {
        if (null == m_transform)
        {
            // @HARDCODE
            return;
        }

        if (m_transform.gameObject.activeSelf)
        {
            Movement.UpdateCoroutine(deltaTime);
            CharUI.UpdateCoroutine(deltaTime);
        }

        if (m_dungeonManager.IsSkillEvent() == false && 
            m_dungeonManager.State.Equals(DUNGEON_STATE.BOSSAPPEAR) == false &&
            m_dungeonManager.IsGameEndState() == false)
        {
            Buff.UpdateCoroutine(deltaTime);
            Skill.UpdateCoroutine(deltaTime);
        }
    }

    /// <summary>
    /// Unity's own per-frame update. While TimeScale is 0 it replays the current base-layer state
    /// at its current normalised time, which keeps the pose fixed for freezes.
    /// </summary>
    void Update()
    {
        if (TimeScale.Equals(0f))
        {
            AnimatorStateInfo stateInfo = Animator.GetCurrentAnimatorStateInfo(0);
            Animator.Play(stateInfo.shortNameHash, 0, stateInfo.normalizedTime);
        }
    }

    #endregion


    #region Common Method

    /// <summary>
    /// True for normal attacks, every skill state and SKILLWAIT; SetForcedTarget uses it to avoid
    /// switching target mid-action.
    /// </summary>
    public bool IsAttacking()
    {
        if (State.Equals(CHAR_STATE.ATTACK1) || State.Equals(CHAR_STATE.ATTACK2) || State.Equals(CHAR_STATE.SKILL1) || State.Equals(CHAR_STATE.EXSKILL) || State.Equals(CHAR_STATE.SKILL2) || State.Equals(CHAR_STATE.SKILL3) || State.Equals(CHAR_STATE.SKILL4) || State.Equals(CHAR_STATE.SKILLWAIT))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Invoked by name from SetState, so renaming it would silently stop the attack wait from
    /// clearing.
    /// </summary>
    void ReleaseAttackWait()
    {
        IsAttackWait = false;
    }

    #endregion


    #region Time Scale

    /// <summary>
    /// Sets the character's speed factor. A living character under Freeze or Paralysis gets 0
    /// whatever t is, and the effect speed is left untouched in that case. Otherwise effects take
    /// the new speed, and a non-zero scale re-plays the state animation if the Animator has drifted
    /// to another state.
    /// </summary>
    public void SetTimeScale(float t)
    {
        // IsDead(true) also counts REVIVE, so dead or reviving characters skip the freeze check.
        if (!IsDead(true))
        {
            if (Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Freeze) || Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Paralysis))
            {
                TimeScale = 0f;
                return;
            }
        }
        
        TimeScale = t;

        Effect.SetNormalEffectSpeed(t);

        // When resuming from 0, Update's replay may have left the Animator elsewhere, so the
        // current state is restarted if its name does not match.
        if (!TimeScale.Equals(0f))
        {
            var curState = Animator.GetCurrentAnimatorStateInfo(0);
            if (!curState.IsName(GetAnimationStateNameByState(State)))
            {
                PlayCurrentAnimation();
            }
        }
    }

    #endregion



    #region Auto Skill

    /// <summary>
    /// Only stores the mode; other code reads it through AutoType.
    /// </summary>
    public void SetAutoType(AUTO_TYPE type)
    {
        AutoType = type;
    }

    #endregion


    #region Search

    /// <summary>
    /// Records a player-chosen target. The live target changes at once only when the character is
    /// not attacking or casting; otherwise SetTarget picks it up later. Clearing IsHold lets the
    /// character act on the new target.
    /// </summary>
    public void SetForcedTarget(CharacterBase cb)
    {
        if (!IsAttacking())
        {
            TargetChar = cb;
        }

        IsHold = false;
        ForcedTargetChar = cb;
    }

    /// <summary>
    /// Target priority: a living Provocation sender first, which also clears any forced target;
    /// then a living forced target; otherwise the forced target is dropped and the nearest valid
    /// character is searched.
    /// </summary>
    public void SetTarget()
    {
        var provocationBuf = Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Provocation);
        if (null != provocationBuf)
        {
            var provocationChar = provocationBuf.GetBuffSender();
            if (null != provocationChar && !provocationChar.IsDead())
            {
                TargetChar = provocationChar;
                ForcedTargetChar = null;
                return;
            }
        }

        if (null != ForcedTargetChar && !ForcedTargetChar.IsDead())
        {
            TargetChar = ForcedTargetChar;
        }
        else
        {
            ForcedTargetChar = null;
            SearchTargetChar();
        }
    }

    /// <summary>
    /// Picks the nearest living character within Stat.SearchRange and stores it in TargetChar, or
    /// null when none is in range. Example with range 10: enemies at 4 and 7 give the one at 4; for
    /// a monster, a living Stone at 3 would win instead.
    /// </summary>
    public void SearchTargetChar()
    {
        // Normally it searches the opposite team; Confusion switches the search to the character's
        // own team.
        TEAM_TYPE teamType = m_teamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;
        bool isConfusion = Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Confusion);
        if (isConfusion)
        {
            teamType = m_teamType;
        }

        List<CharacterBase> charList = m_dungeonManager.GetTeamCharList(teamType);
        // The starting distance exceeds any usable range, so the first in-range candidate always
        // replaces it.
        float minDistance = 99999;
        CharacterBase minChar = null;

        for (int i = 0; i < charList.Count; ++i)
        {
            if (charList[i].IsDead())
            {
                continue;
            }

            // Skipping itself matters under Confusion, when the searched list contains this
            // character.
            if (charList[i].Equals(this))
            {
                continue;
            }

            float temp = Vector3.Distance(Position, charList[i].Position);
            if (temp <= Stat.SearchRange)
            {
                if (temp < minDistance)
                {
                    minDistance = temp;
                    minChar = charList[i];
                }
            }
        }

        // Monsters also consider the dungeon Stone, unless confused; the Stone must be both in
        // range and nearer than the best character to win.
        if (IsMonster && null != m_dungeonManager.Stone && !m_dungeonManager.Stone.IsDead() && !isConfusion)
        {
            float distense = Vector3.Distance(Position, m_dungeonManager.Stone.Position);

            if (distense <= Stat.SearchRange && distense < minDistance)
            {
                minDistance = distense;
                minChar = m_dungeonManager.Stone;
            }
        }

        TargetChar = minChar;
    }

    #endregion


    #region 

    /// <summary>
    /// Lands one hit of a normal attack. When the state effect has a projectile the effect
    /// component fires it; otherwise the current target is hit directly with no extra multiplier.
    /// An explosion effect fires on the hit with count 0 for FIRST_ATTACK timing, or on the hit
    /// whose count equals lastAtkCount for LAST_ATTACK timing. Nothing happens once the game has
    /// reached an end state.
    /// </summary>
    public void ShootNormalAttack(CHAR_STATE state, float damageRate, int curAtkCount, int lastAtkCount)
    {
        if(DungeonManager.Instance.IsGameEndState())
            return;

        Effect effect = Effect.GetEffect(state);
        if (null != effect && null != effect.GetProjectile())
        {
            Effect.Shoot(state, damageRate, curAtkCount, lastAtkCount, effect.ProjectileSpeed);
        }
        else
        {
            // This path reads TargetChar directly, so a target must be set when a non-projectile
            // attack lands.
            DamageInfo damageInfo = TargetChar.Hitted(this, state, damageRate, 0f);

            // Aroused passives trigger only on the final hit of the sequence and only if it was
            // not a miss.
            if (curAtkCount.Equals(lastAtkCount) && damageInfo.isMiss.Equals(false))
            {
                Skill.ProcessArousedPassive();
            }
        }

        if (null != effect && null != effect.GetExplosionEffect())
        {
            if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.FIRST_ATTACK) && curAtkCount.Equals(0))
            {
                Effect.Explosion(effect);
            }
            else if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.LAST_ATTACK) && curAtkCount.Equals(lastAtkCount))
            {
                Effect.Explosion(effect);
            }
        }
    }

    /// <summary>
    /// Lands one hit of the current skill. Projectile skills pass the skill's own last damage
    /// timing as the final count. Otherwise the optional chain-lightning visual plays,
    /// Skill.ProcessSkill applies the damage, player-team casts shake the camera, and explosions
    /// follow the same first and last timing as normal attacks but with skill data.
    /// </summary>
    public void ShootSkillAttack(CHAR_STATE state, float damageRate, int curAtkCount, int lastAtkCount)
    {
        DungeonSkillData skillData = Skill.GetCurSkillData();

        Effect effect = Effect.GetEffect(state);
        if (null != effect && null != effect.GetProjectile())
        {
            // In this path no explosion is triggered here, unlike the direct-hit path below.
            Effect.Shoot(state, damageRate, curAtkCount, skillData.GetLastDamageTiming(), effect.ProjectileSpeed, skillData);
        }
        else
        {
            if (null != effect && effect.ProjectileType.Equals(PROJECTILE_TYPE.CHAINING))
            {
                effect.ShowChainLightning(skillData);
            }

            Skill.ProcessSkill(damageRate, curAtkCount, skillData.GetLastDamageTiming());

            // Only player-team skills shake the camera.
            if (TeamType.Equals(TEAM_TYPE.MYTEAM) && null != effect)
            {
                m_dungeonManager.CamManager.SkillVibrate(effect);
            }

            if (null != effect && null != effect.GetExplosionEffect())
            {
                if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.FIRST_ATTACK) && curAtkCount.Equals(0))
                {
                    Effect.Explosion(effect, skillData);
                }
                else if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.LAST_ATTACK) && curAtkCount.Equals(lastAtkCount))
                {
                    Effect.Explosion(effect, skillData);
                }
            }
        }
    }

    /// <summary>
    /// Applies a hit from another character and returns the computed DamageInfo. A negative or zero
    /// result is damage or a miss; a positive result is a restore and only updates stats and plays
    /// the hit effect. For a non-missed damaging hit on a target still alive it may switch IDLE to
    /// HITTED, then applies reflect, drain, bonus damage and splash, both sides gain SP, and
    /// critical hits from the player team shake the camera.
    /// </summary>
    public virtual DamageInfo Hitted(CharacterBase sendChar, CHAR_STATE state, float damageRate, float applyValue, DungeonSkillData skillData = null, NobTableData.SkillOptionTableData optionData = null)
    {
        // Skill enchant level feeds the option's reference value; plain hits use 0.
        int enchant = (skillData == null) ? 0 : skillData.skillData.enchant;
        // 데미지 계산
        DamageInfo damageInfo = CalculateCharDamage(sendChar, damageRate, enchant, optionData);
        // applyValue scales the result proportionally: 0.5 turns -1000 into -1500 and -1 cancels
        // it.
        damageInfo.resultDamage *= (1f + applyValue);
        // Damage is negative in this system, so this branch is the harmful case, including misses,
        // whose result is 0.
        if (damageInfo.resultDamage <= 0f)
        {
            // The hit is applied before the alive check below, so that check sees the health after
            // the hit.
            Stat.AddStat(sendChar, damageInfo);

            if (false == damageInfo.isMiss)
            {
                if (false == IsDead(true))
                {
                    // Only an idle character flinches; moving or attacking characters keep their
                    // state.
                    if (State.Equals(CHAR_STATE.IDLE))
                    {
                        SetState(CHAR_STATE.HITTED);
                    }

                    // Reflect sends the reflected share of the damage back to the attacker as a
                    // HealthPoint change and spawns a hit effect under the body point; the effect
                    // object has EffectAutoDestroy added.
                    Buff reflectBuf = Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Reflect);
                    if (null != reflectBuf)
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        // resultDamage is already negative, so with -1000 and a rate of 0.2 the
                        // attacker takes -200.
                        info.resultDamage = damageInfo.resultDamage * reflectBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        sendChar.Stat.AddStat(this, info);

                        GameObject reflectEffectObj = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/B_Thorne");
                        reflectEffectObj.AddComponent<EffectAutoDestroy>();
                        reflectEffectObj.transform.parent = Effect.GetEffectPositionObject("Body").transform;
                        reflectEffectObj.transform.localPosition = Vector3.zero;
                    }

                    // Drain is a buff on the attacker: damage times its rate, negated, heals the
                    // attacker, so -1000 with 0.1 restores 100 and shows the vamp effect.
                    Buff bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.BloodSucking);
                    if (null != bloodSuccBuf)
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate * -1;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        sendChar.Stat.AddStat(sendChar, info);
                        sendChar.Effect.ShowVampEffect();
                    }

                    // The same variable is reused for each attacker buff below. Each AddDamage
                    // variant deals an extra negative share of the same hit to this character,
                    // limited by monster type or character main type.
                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.AddDamage);
                    if (null != bloodSuccBuf)
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        this.Stat.AddStat(sendChar, info);
                    }

                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Boss);
                    // The boss and crack variants cast to MonsterBase, which the IsMonster check
                    // guards.
                    if (null != bloodSuccBuf && IsMonster && ((MonsterBase)this).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        this.Stat.AddStat(sendChar, info);
                    }

                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Crack);
                    if (null != bloodSuccBuf && IsMonster && ((MonsterBase)this).MonsterData.type.Equals(MONSTER_TYPE.CRACK))
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        this.Stat.AddStat(sendChar, info);
                    }

                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Normal);
                    if (null != bloodSuccBuf && IsMonster && ((MonsterBase)this).MonsterData.type.Equals(MONSTER_TYPE.NORMAL))
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        this.Stat.AddStat(sendChar, info);
                    }

                    // Offense, defence and support variants test the hit character's table main
                    // type, not whether it is a monster.
                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Offense);
                    if (null != bloodSuccBuf && CharData.tableData.mainType.Equals(NobDefine.CHAR_TYPE.OFFENSE))
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        this.Stat.AddStat(sendChar, info);
                    }

                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Defence);
                    if (null != bloodSuccBuf && CharData.tableData.mainType.Equals(NobDefine.CHAR_TYPE.DEFENSE))
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        this.Stat.AddStat(sendChar, info);
                    }

                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Support);
                    if (null != bloodSuccBuf && CharData.tableData.mainType.Equals(NobDefine.CHAR_TYPE.SUPPORT))
                    {
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                        this.Stat.AddStat(sendChar, info);
                    }

                    // Splash_Attacker hits every other member of this character's team within 2.5
                    // units of the attacker's position with the scaled damage.
                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Splash_Attacker);
                    if (null != bloodSuccBuf)
                    {
                        List<CharacterBase> charList = DungeonManager.Instance.GetTeamCharList(TeamType);
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;

                        for (int i = 0; i < charList.Count; ++i)
                        {
                            // Excluding this character stops the splash from hitting the main
                            // target twice.
                            if (!charList[i].Equals(this) && Vector3.Distance(charList[i].Position, sendChar.Position) <= 2.5f)
                            {
                                charList[i].Stat.AddStat(sendChar, info);
                            }
                        }
                    }

                    // Splash_Hitter uses the same rule but measures the 2.5 units from this
                    // character's position instead of the attacker's.
                    bloodSuccBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Splash_Hitter);
                    if (null != bloodSuccBuf)
                    {
                        List<CharacterBase> charList = DungeonManager.Instance.GetTeamCharList(TeamType);
                        DamageInfo info = new DamageInfo();
                        info.isCritical = false;
                        info.isMiss = false;
                        info.resultDamage = damageInfo.resultDamage * bloodSuccBuf.StatRate;
                        info.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;

                        for (int i = 0; i < charList.Count; ++i)
                        {
                            if (!charList[i].Equals(this) && Vector3.Distance(charList[i].Position, Position) <= 2.5f)
                            {
                                charList[i].Stat.AddStat(sendChar, info);
                            }
                        }
                    }
                }
                else
                {
                    // A killing blow gives the attacker 50 SP unless it came from an Extreme
                    // skill.
                    if (null == skillData || !skillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme))
                    {
                        sendChar.Stat.AddSp(50);
                    }
                }

                // The defender gains SP in proportion to the share of max HP lost times 80% of max
                // SP: -1000 damage on 10000 max HP with 1000 max SP adds 80. The division happens
                // in float after the double cast.
                Stat.AddSp(-damageInfo.resultDamage / (float)(double)Stat.MaxHp * Stat.MaxSp * 0.8f);
                // The attacker gains 30 SP per unit of damageRate, whether or not the target died.
                sendChar.Stat.AddSp(30 * damageRate);


                sendChar.Effect.PlayHitEffect(state, this);
                // Only critical hits from the player team shake the camera.
                if (sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM))
                {
                    if (damageInfo.isCritical)
                    {
                        m_dungeonManager.CamManager.Vibrate(0.2f, true, true, true, 0.3f);
                    }
                }
            }
        }
        else if (damageInfo.resultDamage > 0f)
        {
            Stat.AddStat(sendChar, damageInfo);
            sendChar.Effect.PlayHitEffect(state, this);
        }
        return damageInfo;
    }

    /// <summary>
    /// Applies a trap hit. A Shield buff absorbs it entirely through the shield amount. Otherwise
    /// the model flashes white for 0.05 seconds and HP changes. A non-missed hit on a living
    /// character restarts the flinch: HITTED is first sent back to IDLE so the IDLE check can then
    /// enter HITTED again, replaying the animation.
    /// </summary>
    public void Hitted(TrapBase sendTrap, float damageRate)
    {
        // 데미지 계산
        DamageInfo damageInfo = CalculateTrapDamage(sendTrap, damageRate, sendTrap.GetData().atk);

        // Shield
        Buff shieldBuf = Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Shield);
        // With a shield present no HP change, flash or flinch happens.
        if (null != shieldBuf)
        {
            shieldBuf.DecreaseShieldAmount(damageInfo);
        }
        else
        {
            // 피격 이펙트
            Renderer.SetWhiteColorDuringTime(0.05f);

            // 데미지 표시
            Stat.AddHP(sendTrap, damageInfo);

            // 트랩은 몬스터가 사망한 후에 처리할 필요 없음
            if (false == damageInfo.isMiss && false == IsDead(true))
            {
                // If SetState(IDLE) is refused by a buff-driven state, the next check fails and no
                // flinch plays.
                if (State.Equals(CHAR_STATE.HITTED))
                {
                    SetState(CHAR_STATE.IDLE);
                }

                if (State.Equals(CHAR_STATE.IDLE))
                {
                    SetState(CHAR_STATE.HITTED);
                }
            }
        }
    }

    /// <summary>
    /// Thin forwarder so callers holding the character can add a buff with the same arguments
    /// Buff.AddBuff takes.
    /// </summary>
    public void Buffed(Vector3 impactPos, NobDefine.CHAR_CONDITION_TYPE conditionType, NobDefine.SKILL_DURATION_TYPE durationType, float durationTime, GameObject senderObj, float statRate, DamageInfo damageInfo, float probability)
    {
        Buff.AddBuff(impactPos, conditionType, durationType, durationTime, senderObj, statRate, damageInfo, probability);
    }

    /// <summary>
    /// By default REVIVE counts as dead too, so a reviving character cannot be targeted or
    /// hit-reacted; pass false to test only DIE.
    /// </summary>
    public bool IsDead(bool containRevive = true)
    {
        if (containRevive)
        {
            return (State.Equals(CHAR_STATE.DIE) || State.Equals(CHAR_STATE.REVIVE));
        }
        else
        {
            return State.Equals(CHAR_STATE.DIE);
        }
    }

    /// <summary>
    /// Empty hook for subclasses; this class does nothing with the boss gauge.
    /// </summary>
    public virtual void UpdateBossGauge()
    {
    }
    #endregion


    #region Skill

    /// <summary>
    /// Starts the first reserved skill only when no character is selected, the dungeon is in PLAY
    /// with no other skill event running (it freezes everyone but its owner), and both the skill
    /// and the manager allow it. Returns whether the cast started.
    /// </summary>
    public bool TrySkill()
    {
        // Characters whose team has no skill manager cannot start a skill here.
        DungeonSkillManager skillManager = m_dungeonManager.GetSkillManager(TeamType);
        if (null == skillManager)
        {
            return false;
        }

        // Only the first reserved skill for this character is considered; later reservations wait
        // their turn.
        var skillData = skillManager.GetFirstReservSkillByChar(this);
        if (skillData == null)
        {
            return false;
        }

        if (null != DungeonManager.Instance.SelectedChar)
        {
            return false;
        }

        if (false == DungeonManager.Instance.State.Equals(DUNGEON_STATE.PLAY) || DungeonManager.Instance.IsSkillEvent())
        {
            return false;
        }

        if (false == Skill.IsUsableSkill(skillData))
        {
            return false;
        }

        if (!DungeonManager.Instance.CanUseSkill(this))
        {
            return false;
        }

        // The cast runs as a coroutine on this character, so deactivating its GameObject stops it.
        StartCoroutine(UseSkill(skillData));
        return true;
    }

    /// <summary>
    /// Starts a skill. With a team skill manager it notifies the manager, waits for the dungeon
    /// skill event coroutine and then enters EXSKILL for Extreme skills or SKILL1 otherwise.
    /// Without a manager, the monster path, the skill type maps to SKILL1 to SKILL4 or EXSKILL,
    /// with SKILL1 as the default for unlisted types, and an optional wind-up holds SKILLWAIT
    /// first.
    /// </summary>
    public IEnumerator UseSkill(DungeonSkillData skillData, bool useBubble = true)
    {
        // The skill component is told first, so GetCurSkillData returns this skill by the time the
        // animation and effects read it.
        Skill.UseSkill(skillData);
        DungeonSkillManager skillManager = m_dungeonManager.GetSkillManager(TeamType);

        // @HACK Player or Monster
        if (skillManager != null)
        {
            // useBubble is forwarded to the manager untouched.
            skillManager.UseSkill(skillData, useBubble);

            // 다른 스킬 동작이 있는 경우 기다린다
            yield return m_dungeonManager.StartSkillEvent(skillData);

            // The state is set only after the skill event finishes, so casts queued behind another
            // event wait their turn.
            if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme))
            {
                SetState(CHAR_STATE.EXSKILL);
            }
            else
            {
                SetState(CHAR_STATE.SKILL1);
            }
        }
        else // Monster
        {
            var skillType = CHAR_STATE.SKILL1;
            if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Active1) || skillData.Type.Equals(NobDefine.SKILL_TYPE.RaidBossActive1))
            {
                skillType = CHAR_STATE.SKILL1;
            }
            else if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Active2) || skillData.Type.Equals(NobDefine.SKILL_TYPE.RaidBossActive2))
            {
                skillType = CHAR_STATE.SKILL2;
            }
            else if (skillData.Type.Equals(NobDefine.SKILL_TYPE.RaidBossActive3))
            {
                skillType = CHAR_STATE.SKILL3;
            }
            else if (skillData.Type.Equals(NobDefine.SKILL_TYPE.RaidBossActive4))
            {
                skillType = CHAR_STATE.SKILL4;
            }
            else if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme) || skillData.Type.Equals(NobDefine.SKILL_TYPE.RaidBossExtreme))
            {
                skillType = CHAR_STATE.EXSKILL;
            }

            // Wait time per skill type comes from MonsterBase, so this branch assumes the
            // character is a monster.
            float waitTime = ((MonsterBase)this).GetSkillWaitTime(skillData.Type);
            if (waitTime > 0f)
            {
                SetState(CHAR_STATE.SKILLWAIT);
                // The target state must be stored before Invoke fires, since OnEndSkillWait reads
                // it.
                m_reserveSkillState = skillType;

                // Invoked by name; the delay runs on Unity's scaled time.
                Invoke("OnEndSkillWait", waitTime);
            }
            else
            {
                SetState(skillType);
            }
        }
    }

    /// <summary>
    /// Clears the target and hides the skill scope. For a non-monster that owns the current skill
    /// event, it also ends that event so the dungeon is not left stuck in it when the character
    /// dies or is hidden.
    /// </summary>
    public void CancelSkill()
    {
        TargetChar = null;
        Skill.HideScope();
        // SkillEvent 를 ACTIVE2 전용으로 쓰게 되면서 캐릭터가 죽을 때 SkillEvent 상태를 초기화 해준다.
        // 몬스터는 되지 않도록 예외처리
        if(IsMonster == false && m_dungeonManager.IsCurrentSkillCharacter(this))
        {
            m_dungeonManager.EndSkillEvent();
        }
    }

    /// <summary>
    /// Runs after a monster's wind-up. If something else moved the monster out of SKILLWAIT
    /// meanwhile it does nothing; otherwise it re-checks the current skill and enters the reserved
    /// state or falls back to IDLE.
    /// </summary>
    void OnEndSkillWait()
    {
        if (State.Equals(CHAR_STATE.SKILLWAIT))
        {
            if (Skill.IsUsableSkill(Skill.GetCurSkillData(), false, false, false))
            {
                SetState(m_reserveSkillState);
            }
            else
            {
                SetState(CHAR_STATE.IDLE);
            }
        }
    }

    /// <summary>
    /// Casts without the manager's cutscene path. Non-monsters start a skill event with the two
    /// extra flags false as a separate coroutine that is not awaited, so the state below is set at
    /// once. Monsters use MonsterData wind-up times, holding SKILLWAIT and then moving to EXSKILL
    /// or SKILL1 through SetStateWithDelay.
    /// </summary>
    public void UseSkillWithoutCutSceneAndCamera(DungeonSkillData skillData)
    {
        Skill.UseSkill(skillData);

        // 몬스터의 경우 SKILL 컨트롤은 DungeonMonsterSkill 에서 담당한다. 
        if(IsMonster == false)
          StartCoroutine(m_dungeonManager.StartSkillEvent(skillData, false, false));

        // Any non-Extreme skill type uses the SKILL1 wind-up and state here.
        if (IsMonster)
        {
            if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme))
            {
                float waitTime = ((MonsterBase)this).MonsterData.skExWaitTime;
                if (waitTime > 0f)
                {
                    SetState(CHAR_STATE.SKILLWAIT);
                    StartCoroutine(SetStateWithDelay(CHAR_STATE.EXSKILL, waitTime));
                }
                else
                {
                    SetState(CHAR_STATE.EXSKILL);
                }
            }
            else
            {
                float waitTime = ((MonsterBase)this).MonsterData.sk1WatiTime;
                if (waitTime > 0)
                {
                    SetState(CHAR_STATE.SKILLWAIT);
                    StartCoroutine(SetStateWithDelay(CHAR_STATE.SKILL1, waitTime));
                }
                else
                {
                    SetState(CHAR_STATE.SKILL1);
                }
            }
        }
        else
        {
            if (skillData.Type.Equals(NobDefine.SKILL_TYPE.Extreme))
            {
                SetState(CHAR_STATE.EXSKILL);
            }
            else
            {
                SetState(CHAR_STATE.SKILL1);
            }
        }
    }

    #endregion


    #region 회복

    /// <summary>
    /// Sets HP to 0 and refreshes the HP bar at once before entering DIE, so the bar shows empty on
    /// the death frame.
    /// </summary>
    public void SetDieForced()
    {
        Stat.Hp = 0;
        CharUI.UpdateHP(true);
        SetState(CHAR_STATE.DIE);
    }

    /// <summary>
    /// Removal is delegated entirely to the dungeon manager.
    /// </summary>
    public void Remove()
    {
        m_dungeonManager.Remove(this);
    }

    /// <summary>
    /// Brings the character back with a fraction of max HP from the passive option at its enchant
    /// level: 10000 max HP and a value of 0.3 give 3000. SP is zeroed and the Extreme skill reset
    /// before entering REVIVE, which IsDead still counts as dead by default.
    /// </summary>
    public void Revive(PassiveSkillData reviveOption)
    {
        Stat.Hp = (ObscuredDouble)((double)Stat.MaxHp * reviveOption.option.GetReferenceValue(reviveOption.enchant));
        Stat.Sp = 0;
        Skill.ResetExtremeSkill();
        SetState(CHAR_STATE.REVIVE);
    }

    #endregion


    #region

    /// <summary>
    /// Gathers attacker and defender stats into the values GetDamageResult needs. Attack and
    /// defence include their percentage increases, and penetration, critical chance, critical
    /// damage and skill rate are the attacker's value minus the defender's matching reduction. With
    /// optionData the hit becomes a skill effect whose size is a reference stat times the option
    /// value; without it, a plain HP attack.
    /// </summary>
    public DamageInfo CalculateCharDamage(CharacterBase sendChar, float damageRate, int enchant, NobTableData.SkillOptionTableData optionData)
    {
        bool isSkill = false;
        NobDefine.CHAR_STAT_TYPE statType = NobDefine.CHAR_STAT_TYPE.None;
        float referenceValue = 0;
        bool isDecrease = true;

        // Attack times (1 + IncreaseAtk): 1000 with 0.2 gives 1200.
        float atk = sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Attack) * (1f + sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseAtk));
        float def = Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Defence) * (1f + Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseDef));
        // Penetration can go negative here; GetDamageResult clamps it to 0 to 0.8.
        float pen = sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Penetarte) - Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.DecreasePenetarte);
        float hit = sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Hit);
        float dod = Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Dodge);
        float cri = sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Critical) - Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.DecreaseCritical);
        float criDmg = sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage) - Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage);
        float skillRate = sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage) - Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage);

        // IgnoreDef on the attacker zeroes this character's defence for the hit.
        if (sendChar.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.IgnoreDef))
        {
            def = 0f;
        }

        bool isBuffDamage = false;

        // Berserk1 scales attack by missing health: an attacker at 25% HP with rate 0.4 gets 1 +
        // 0.75 × 0.4 = 1.3 times attack.
        Buff berserk1Buf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Berserk1);
        if (null != berserk1Buf)
        {
            atk += atk * (1f - (float)((double)sendChar.Stat.Hp / (double)sendChar.Stat.MaxHp)) * berserk1Buf.StatRate;
        }

        // Berserk2 is the attacker's buff but tests this character's own HP ratio; at half or less
        // it adds the flat rate to attack.
        Buff berserk2Buf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Berserk2);
        if (null != berserk2Buf)
        {
            float hpRate = (float)((double)Stat.Hp / (double)Stat.MaxHp);
            if (hpRate <= 0.5f)
            {
                atk += atk * berserk2Buf.StatRate;
            }
        }

        // Plain hits always target HealthPoint and are never forced to hit.
        if (optionData == null)
        {
            isSkill = false;
            statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
            isBuffDamage = false;
        }
        else
        {
            isSkill = true;
            statType = optionData.statType;

            // referenceTarget 0 reads the stat from the attacker; any other value reads it from
            // this character.
            CharacterBase target = optionData.referenceTarget.Equals(0) ? sendChar : this;
            float referenceStat = target.Stat.GetBuffStatValue(optionData.referenceStatType);
            isDecrease = optionData.isDecrease;
            // Example: a reference stat of 2000 with an option value of 0.5 at this enchant gives
            // a reference value of 1000.
            referenceValue = referenceStat * optionData.GetReferenceValue(enchant);
            // Options that carry a condition are treated as buff damage, which GetDamageResult
            // always lets hit and never lets crit.
            isBuffDamage = !optionData.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None);

            Buff decrDmgBuf = Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.DecreaseSkillDamage);
            if (null != decrDmgBuf)
            {
                skillRate -= decrDmgBuf.StatRate;
            }

            Buff increaseSkillDmgBuf = sendChar.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.IncreaseSkillDamage);
            if (null != increaseSkillDmgBuf)
            {
                skillRate += increaseSkillDmgBuf.StatRate;
            }

            // Only the skill path clamps the rate, to -0.8..0.8, so a skill can be changed by at
            // most 80% either way.
            skillRate = Mathf.Clamp(skillRate, -0.8f, 0.8f);
        }

        // Plain hits leave skillRate unclamped, but GetDamageResult reads it only on the skill
        // path.
        DamageInfo damageInfo = GetDamageResult(isSkill, statType, referenceValue, isDecrease, isBuffDamage, damageRate, atk, def, pen, hit, dod, cri, criDmg, skillRate);

        return damageInfo;
    }

    /// <summary>
    /// Builds trap damage from the trap's table values and the given attack, against this
    /// character's defence and dodge.
    /// </summary>
    public DamageInfo CalculateTrapDamage(TrapBase sendTrap, float damageRate, float atkValue)
    {
        NobTableData.TrapTableData data = sendTrap.GetData();

        bool isSkill = false;
        NobDefine.CHAR_STAT_TYPE statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
        float referenceValue = 0;
        bool isDecrease = true;

        // The attack comes from the argument; Hitted passes the trap table's atk.
        float atk = atkValue;
        float def = Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Defence) * (1f + Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseDef));
        float pen = data.pen;
        float hit = data.hit;
        float dod = Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Dodge);
        float cri = data.cri;
        float criDmg = data.criDmg;
        float skillRate = 0f;
        // Buff damage makes every trap hit land and never crit.
        bool isBuffDamage = true;

        DamageInfo damageInfo = GetDamageResult(isSkill, statType, referenceValue, isDecrease, isBuffDamage, damageRate, atk, def, pen, hit, dod, cri, criDmg, skillRate);
        return damageInfo;
    }

    /// <summary>
    /// Turns prepared values into a DamageInfo whose negative resultDamage is a loss. Plain attacks
    /// roll between 90% and 110% of attack. Skills use the reference value, negated and scaled by
    /// skillRate when decreasing. Only decreasing results roll to hit; a hit then applies
    /// damageRate, defence unless penetration procs, and a possible critical multiplier, while a
    /// miss gives 0.
    /// </summary>
    DamageInfo GetDamageResult(bool isSkill,
                                NobDefine.CHAR_STAT_TYPE statType,
                                float referenceValue,
                                bool isDecrease,
                                bool isBuffDamage,
                                float damageRate,
                                float atk,
                                float def,
                                float pen,
                                float hit,
                                float dod,
                                float cri,
                                float criDmg,
                                float skillRate)
    {
        DamageInfo damageInfo = new DamageInfo();

        bool isMiss = false;

        // A non-decreasing skill effect skips the hit roll, damageRate, defence and critical steps
        // and returns the positive reference value unchanged.
        if (isSkill)
        {
            damageInfo.statType = statType;
            damageInfo.resultDamage = referenceValue;
            if (isDecrease)
            {
                isMiss = true;
                damageInfo.resultDamage *= -1;
                // With a reference value of 500 and skillRate 0.2: -500 becomes -500 + (-100) =
                // -600.
                damageInfo.resultDamage += damageInfo.resultDamage * skillRate;
            }
        }
        else
        {
            // Plain hits always go to HealthPoint, and a negative attack is raised to 0 before the
            // roll.
            damageInfo.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
            atk = Mathf.Max(0f, atk);
            // Attack 1000 gives a value between -900 and -1100.
            damageInfo.resultDamage = -UnityEngine.Random.Range(atk * 0.9f, atk * 1.1f);
            isMiss = true;
        }

        if (isMiss)
        {
            // Hit chance is hit minus dodge but never below 0.2, so even heavy dodging leaves at
            // least that chance before scaling by 100.
            float hitToPencent = Mathf.Max((hit - dod), 0.2f);

            // Buff damage bypasses the roll and always hits.
            if (Util.GetRandomResult(hitToPencent * 100) || isBuffDamage)
            {
                damageInfo.isMiss = false;

                // @SANDBOX 뎀지 증폭
                damageInfo.resultDamage *= damageRate;

                // Defence is floored at 0, and penetration and critical chance are capped at 0.8.
                def = Mathf.Max(0f, def);
                pen = Mathf.Clamp(pen, 0f, 0.8f);
                cri = Mathf.Clamp(cri, 0f, 0.8f);

                // Defence reduction is def / (def + 7000): 7000 defence halves the damage and 0
                // defence removes nothing.
                float resultDef = def / (def + 7000f);
                // A successful penetration roll ignores defence completely for this hit.
                resultDef = Util.GetRandomResult(pen * 100) ? 0f : resultDef;

                damageInfo.resultDamage = damageInfo.resultDamage * (1 - resultDef);

                // 치명타 판정
                if (Util.GetRandomResult(cri * 100) && false == isBuffDamage)
                {
                    // criDmg multiplies the result directly: -1000 with criDmg 1.5 becomes -1500.
                    damageInfo.isCritical = true;
                    damageInfo.resultDamage *= criDmg;
                }
                else
                {
                    damageInfo.isCritical = false;
                }
            }
            else
            {
                // A miss zeroes damage; Hitted then skips flinch, buffs and SP.
                damageInfo.isMiss = true;
                damageInfo.resultDamage = 0f;
                damageInfo.isCritical = false;
            }
        }

        return damageInfo;
    }

    /// <summary>
    /// Empties the movement queue; SetActive(false) uses it when hiding.
    /// </summary>
    public void ResetTargetPos()
    {
        TargetPos.Clear();
    }

    #endregion


    #region 타격 카메라 전용 함수

    /// <summary>
    /// Moves the character, all its children and its effects to the named layer; an unknown name
    /// makes NameToLayer return -1.
    /// </summary>
    public void SetLayer(string layerName)
    {
        var actLayerNum = LayerMask.NameToLayer(layerName);
        Transform.gameObject.layer = actLayerNum;
        NGUITools.SetChildLayer(Transform, actLayerNum);
        Effect.SetLayer(actLayerNum);
    }

    /// <summary>
    /// Shows a floating label for one passive. An out-of-range index shows nothing. The prefix text
    /// and colour depend on the passive type, and other types get no prefix and green. The value is
    /// shown as a truncated percentage, so 0.155 gives "15%", followed by one of two texts chosen
    /// by isDecrease.
    /// </summary>
    public void ShowPassiveLabel(int idx, float effectTime = 0.3f, float showTime = 0.5f)
    {
        List<DungeonPassiveData> passiveList = Stat.GetPassiveList();
        if (idx < passiveList.Count)
        {
            string rootName = string.Empty;
            BUFFLABEL_COLOR_TYPE colorType = BUFFLABEL_COLOR_TYPE.GREEN;

            // The LanguageManager keys are looked up as they stand; the label only combines the
            // returned texts.
            if (passiveList[idx].passiveType.Equals(NobDefine.DUNGEON_PASSIVE_TYPE.LeaderSkill))
            {
                rootName = LanguageManager.GetText("UiText_108");
                colorType = BUFFLABEL_COLOR_TYPE.YELLOW;
            }
            else if (passiveList[idx].passiveType.Equals(NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff))
            {
                rootName = LanguageManager.GetText("UiText_109");
                colorType = BUFFLABEL_COLOR_TYPE.PURPLE;
            }
            else if (passiveList[idx].passiveType.Equals(NobDefine.DUNGEON_PASSIVE_TYPE.SetBuff))
            {
                rootName = LanguageManager.GetText("UiText_110");
                colorType = BUFFLABEL_COLOR_TYPE.PURPLE;
            }

            string realName = Util.GetStatTitleName(passiveList[idx].statType);
            string enchantValueString = Util.CombineString(((int)(passiveList[idx].referenceValue * 100f)).ToString(), "%");
            string str = LanguageManager.GetText(passiveList[idx].isDecrease ? "UiText_112" : "UiText_113");
            string text = Util.CombineString(rootName, realName, " ", enchantValueString, str);

            // Colour, the value 50 and the two timings go straight to CharUI.
            CharUI.ShowBuffLabel(text, colorType, 50, effectTime, showTime);
        }
    }

    /// <summary>
    /// Sends the character running to a random point of the current map sector. The target is
    /// cleared and the path replaced by that single point with Y set to 0, so movement stays on the
    /// ground plane.
    /// </summary>
    public void UpdateFearPosition()
    {
        Vector3 tarPos = m_dungeonManager.MapManager.GetCurSector().GetRandomPosition();
        TargetChar = null;
        TargetPos.Clear();
        TargetPos.Enqueue(new Vector3(tarPos.x, 0f, tarPos.z));
        SetState(CHAR_STATE.RUN);
    }

    #endregion


    #region [@이동 관련] 이동할 수 없는 상태

    /// <summary>
    /// True when the character cannot move: dead or reviving, knocked down, stunned, or held by a
    /// buff according to Buff.IsFixedByBuff.
    /// </summary>
    public bool IsFixed()
    {
        // 죽은 상태
        if (IsDead() || State.Equals(CHAR_STATE.KNOCKDOWN) || State.Equals(CHAR_STATE.STUN))
        {
            return true;
        }

        // 버프에 의한 상태 이상
        if (Buff.IsFixedByBuff())
        {
            // The buff check comes after the state checks, so the state rules decide first.
            return true;
        }

        return false;
    }

    #endregion
}
