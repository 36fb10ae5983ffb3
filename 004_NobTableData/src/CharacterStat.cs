/*
 * Holds one character's combat stats for a dungeon battle and applies every HP, skill-gauge and
 * stat change to them. Init must run first. It sums the character's base and added table stats and
 * gathers passive bonuses from skill options, dungeon flags, guild-war buffs and power-warfare
 * buffs. It folds those bonuses into per-stat rates and then derives the final MaxHp.
 * GetBuffStatValue later combines a raw stat with those passive rates and the live buff rates.
 * AddStat sends incoming effects either to AddHp, which clamps HP, records statistics and handles
 * death or immortality, or to AddStatValue for other stats.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Init overwrites every serialized stat field below, so any values set in the inspector are
/// replaced once Init runs; from then on the fields only show the current state.
/// </summary>
public class CharacterStat : MonoBehaviour
{
    private Transform m_transform = null;
    /// <summary>
    /// Set only in Init; nearly every other method dereferences it, so Init has to run before any
    /// stat, HP or SP call.
    /// </summary>
    private CharacterBase m_charBase = null;

    //패시브 리스트
    private List<DungeonPassiveData> m_passiveList = null;            //패시브 리스트
    /// <summary>
    /// After Init this holds a key for every CHAR_STAT_TYPE value, so GetBuffStatValue can index it
    /// without a missing-key exception; it still includes the player-skill rates even after those
    /// entries leave m_passiveList.
    /// </summary>
    private Dictionary<NobDefine.CHAR_STAT_TYPE, float> m_statRateList = null;       //전체 스탯 증감 수치

    //기본 스탯
    #region Stat Value

    [SerializeField]
    private ObscuredDouble m_hp;              //체력

    [SerializeField]
    private ObscuredDouble m_maxHp;           //최대 체력

    /// <summary>
    /// Current HP, kept within 0..MaxHp by AddHp and AddHP rather than by this setter.
    /// </summary>
    public ObscuredDouble Hp
    {
        get { return m_hp; }
        set { m_hp = value; }
    }
    public ObscuredDouble MaxHp
    {
        get { return m_maxHp; }
        set { m_maxHp = value; }
    }
    public ObscuredFloat HpRate
    {
        // Current HP as a fraction of MaxHp, e.g. Hp 300 with MaxHp 1200 gives 0.25.
        get { return (float)((double)Hp / (double)MaxHp); }
    }

    [SerializeField]
    private ObscuredFloat m_sp;               //스킬게이지

    [SerializeField]
    private ObscuredFloat m_maxSp;            //최대게이지

    public ObscuredFloat Sp
    {
        get { return m_sp; }
        set { m_sp = value; }
    }
    public ObscuredFloat MaxSp
    {
        get { return m_maxSp; }
        set { m_maxSp = value; }
    }

    [SerializeField]
    private ObscuredFloat m_atk;                      //공격력

    public ObscuredFloat Atk
    {
        get { return m_atk; }
        set { m_atk = value; }
    }

    [SerializeField]
    private ObscuredFloat m_def;                      //방어력

    public ObscuredFloat Def
    {
        get { return m_def; }
        set { m_def = value; }
    }

    [SerializeField]
    private ObscuredFloat m_dod;                      //회피

    public ObscuredFloat Dod
    {
        get { return m_dod; }
        set { m_dod = value; }
    }
    
    [SerializeField]
    private ObscuredFloat m_hit;                      //명중

    public ObscuredFloat Hit
    {
        get { return m_hit; }
        set { m_hit = value; }
    }

    [SerializeField]
    private ObscuredFloat m_cri;                      //크리티컬 확률

    public ObscuredFloat Cri
    {
        get { return m_cri; }
        set { m_cri = value; }
    }

    [SerializeField]
    private ObscuredFloat m_criDmg;                   //크리티컬 피해량

    public ObscuredFloat CriDmg
    {
        get { return m_criDmg; }
        set { m_criDmg = value; }
    }

    [SerializeField]
    private ObscuredFloat m_pen;                      //관통력

    public ObscuredFloat Pen
    {
        get { return m_pen; }
        set { m_pen = value; }
    }

    [SerializeField]
    private ObscuredFloat m_asp;                      //공격속도

    public ObscuredFloat Asp
    {
        get { return m_asp; }
        set { m_asp = value; }
    }

    [SerializeField]
    private ObscuredFloat m_mass;                     //질량

    public ObscuredFloat Mass
    {
        get { return m_mass; }
        set { m_mass = value; }
    }

    [SerializeField]
    private ObscuredFloat m_searchRange;              //서칭 범위

    public ObscuredFloat SearchRange
    {
        get { return m_searchRange; }
        set { m_searchRange = value; }
    }

    [SerializeField]
    private ObscuredFloat m_attackRange;              //공격 범위

    public ObscuredFloat AttackRange
    {
        get { return m_attackRange; }
        set { m_attackRange = value; }
    }

    [SerializeField]
    private float m_moveSpeed;                       //이동 속도

    public float MoveSpeed
    {
        get { return m_moveSpeed; }
        set { m_moveSpeed = value; }
    }

    [SerializeField]
    private float m_coolTimeRate;                    //쿨타임 감소

    public float CoolTimeRate
    {
        get { return m_coolTimeRate; }
        set { m_coolTimeRate = value; }
    }

    [SerializeField]
    private float m_increaseHP;                      //HP 증가 수치

    public float IncreaseHP
    {
        get { return m_increaseHP; }
        set { m_increaseHP = value; }
    }

    [SerializeField]
    private float m_increaseAtk;                     //공격력 증가 수치

    public float IncreaseAtk
    {
        get { return m_increaseAtk; }
        set { m_increaseAtk = value; }
    }

    [SerializeField]
    private float m_increaseDef;                     //방어력 증가 수치

    public float IncreaseDef
    {
        get { return m_increaseDef; }
        set { m_increaseDef = value; }
    }

    [SerializeField]
    private float m_increaseSkillDamage;             //스킬 피해량 증가

    public float IncreaseSkillDamage
    {
        get { return m_increaseSkillDamage; }
        set { m_increaseSkillDamage = value; }
    }

    [SerializeField]
    private float m_decreaseSkillDamage;             //스킬 피해량 감소

    public float DecreaseSkillDamage
    {
        get { return m_decreaseSkillDamage; }
        set { m_decreaseSkillDamage = value; }
    }

    [SerializeField]
    private float m_decreaseCritical;                //크리티컬 확률 감소

    public float DecreaseCritical
    {
        get { return m_decreaseCritical; }
        set { m_decreaseCritical = value; }
    }

    [SerializeField]
    private float m_decreaseCriticalDamage;          //크리티컬 감소 비율

    public float DecreaseCriticalDamage
    {
        get { return m_decreaseCriticalDamage; }
        set { m_decreaseCriticalDamage = value; }
    }

    [SerializeField]
    private float m_decreasePenetarte;               //관통력 감소

    public float DecreasePenetarte
    {
        get { return m_decreasePenetarte; }
        set { m_decreasePenetarte = value; }
    }

    /// <summary>
    /// Init assigns the table's own array here, not a copy, so writing into these elements changes
    /// the shared table data.
    /// </summary>
    [SerializeField]
    private float[] m_attack1Time;

    public float[] Attack1Time
    {
        get { return m_attack1Time; }
        set { m_attack1Time = value; }
    }

    [SerializeField]
    private float[] m_attack2Time;

    public float[] Attack2Time
    {
        get { return m_attack2Time; }
        set { m_attack2Time = value; }
    }

    #endregion

    public void Init(CharacterBase cb)
    {
        m_transform = transform;
        m_charBase = cb;

        // The add-stat table is built from the base table, so the two lookups must run in this
        // order.
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList = m_charBase.CharData.GetBaseStat(m_charBase.IsMonster);
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList = m_charBase.CharData.GetAddStat(baseStatList);
        
        // This MaxHp is provisional: GetStatValue(HealthPoint) reads it when the final MaxHp is
        // computed further down.
        MaxHp = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.HealthPoint, baseStatList, addStatList);
        Atk = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.Attack, baseStatList, addStatList);
        Def = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.Defence, baseStatList, addStatList);
        Cri = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.Critical, baseStatList, addStatList);
        CriDmg = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, baseStatList, addStatList);
        Dod = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.Dodge, baseStatList, addStatList);
        Hit = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.Hit, baseStatList, addStatList);
        Pen = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.Penetarte, baseStatList, addStatList);
        // For attack speed the added value is subtracted, because GetRealStatValue treats the stat
        // as a time.
        Asp = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed, baseStatList, addStatList);
        AttackRange = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.AttackRange, baseStatList, addStatList);
        MoveSpeed = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.MoveSpeed, baseStatList, addStatList);
        CoolTimeRate = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.CoolTimeRate, baseStatList, addStatList);
        IncreaseHP = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseHP, baseStatList, addStatList);
        IncreaseAtk = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseAtk, baseStatList, addStatList);
        IncreaseDef = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseDef, baseStatList, addStatList);
        IncreaseSkillDamage = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage, baseStatList, addStatList);
        DecreaseSkillDamage = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage, baseStatList, addStatList);
        DecreaseCritical = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.DecreaseCritical, baseStatList, addStatList);
        DecreaseCriticalDamage = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage, baseStatList, addStatList);
        DecreasePenetarte = GetRealStatValue(NobDefine.CHAR_STAT_TYPE.DecreasePenetarte, baseStatList, addStatList);

        // Both collections are created fresh on every Init; CalculatePassiveValue uses
        // Dictionary.Add, which would throw on keys left over from an earlier call.
        m_passiveList = new List<DungeonPassiveData>();
        m_statRateList = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();

        //정예 보유 스킬 패시브 맨앞에 추가
        SetPlayerSkillPassive();

        //던전 보너스 패시브 추가
        SetDungeonBuffPassive();

        //길드전 패시브 추가
        SetGuildBattleBuffPassive();

        //전력 분석전 버프 패시브 추가
        SetPowerWarfareBuffPassive();

        //패시브 리스트에 중첩 효과 붙여넣기
        CalculatePassiveValue();

        //정예 스킬 옵션 패시브 삭제
        RemovePlayerSkillPassive();

        // The order above matters: the rate table must be filled before GetBuffStatValue reads it.
        // Example: HP 1200 with a +0.05 HP rate gives 1260; if IncreaseHP resolves to 0.1, MaxHp
        // becomes 1260 × 1.1 = 1386.
        MaxHp = (GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.HealthPoint) * (1.0f + GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseHP)));
        // Each character starts at full HP and an empty skill gauge capped at 1000.
        Hp = MaxHp;
        MaxSp = 1000.0f;
        Sp = 0.0f;

        Attack1Time = m_charBase.CharData.tableData.atk1Time;
        Attack2Time = m_charBase.CharData.tableData.atk2Time;

        SearchRange = m_charBase.CharData.tableData.searchRange;
        
        Mass = m_charBase.CharData.tableData.mass;
    }

    #region passive

    //정예 보유 스킬 패시브 맨앞 추가
    private void SetPlayerSkillPassive()
    {
        // Turns elite skill options into PlayerSkill passives. The first block applies options
        // from the character's own side that target MYTEAM_*. The second block, which runs for
        // ENEMY characters or in PvP, applies the opposing side's options that target ENEMY_*.
        bool isPVP = DungeonManager.Instance.IsPvP();
        NobDefine.CHAR_TYPE mainType = m_charBase.CharData.tableData.mainType;

        //나의 팀
        if (!m_charBase.IsMonster)
        {
            // Monsters skip this block. An option is kept when its target is ALL, matches the
            // character's main type, or is the PVP target during PvP.
            List<NobTableData.SkillOptionTableData> optionList = GetMyPlayerSkillOptions(isPVP);
            for (int i = 0; i < optionList.Count; i++)
            {
                NobTableData.SkillOptionTableData info = optionList[i];
                if (null == info)
                {
                    continue;
                }

                // Options with no stat type carry no value to apply, so they are skipped before
                // any target matching.
                if (info.statType.Equals(NobDefine.CHAR_STAT_TYPE.None))
                {
                    continue;
                }

                bool add = false;
                if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_ALL))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_OFFENSE) && mainType.Equals(NobDefine.CHAR_TYPE.OFFENSE))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_DEFENCE) && mainType.Equals(NobDefine.CHAR_TYPE.DEFENSE))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_SUPPORT) && mainType.Equals(NobDefine.CHAR_TYPE.SUPPORT))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_PVP) && isPVP)
                {
                    add = true;
                }

                if (add)
                {
                    DungeonPassiveData data = new DungeonPassiveData();

                    data.passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.PlayerSkill;
                    data.statType = info.statType;
                    // Plain multipliers are turned into rates. A non-percentage stat with no
                    // condition and value 1.1 becomes +0.1, while conditioned or percentage-stat
                    // values are kept as they are.
                    data.referenceValue = !info.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None) || Util.IsPercentageStat(info.statType) ? info.GetReferenceValue(0) : info.GetReferenceValue(0) - 1.0f;
                    data.isDecrease = info.isDecrease;

                    // Attack speed is a time, so a positive bonus is negated to shorten it.
                    if (info.statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed))
                    {
                        data.referenceValue *= -1.0f;
                    }

                    // Duplicate entries for the same stat are all kept; CalculatePassiveValue adds
                    // them together.
                    m_passiveList.Add(data);
                }
            }
        }

        //스킬옵션이 전체 적용(all)이면 스킬 옵션 타입 상관 없이 패시브 실행.
        //상대팀은 스킬 옵션 타입대로 패시브 실행.
        if (m_charBase.TeamType.Equals(TEAM_TYPE.ENEMY) || isPVP)
        {
            // For an enemy monster outside PvP, this reads the player's options, so the player's
            // ENEMY_* skills lower the monster's stats.
            List<NobTableData.SkillOptionTableData> optionList = GetEnemyPlayerSkillOptions(isPVP);
            for (int i = 0; i < optionList.Count; i++)
            {
                NobTableData.SkillOptionTableData info = optionList[i];
                if (null == info)
                {
                    continue;
                }

                if (info.statType.Equals(NobDefine.CHAR_STAT_TYPE.None))
                {
                    continue;
                }

                bool add = false;
                if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_ALL))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_OFFENSE) && mainType.Equals(NobDefine.CHAR_TYPE.OFFENSE))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_DEFENCE) && mainType.Equals(NobDefine.CHAR_TYPE.DEFENSE))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_SUPPORT) && mainType.Equals(NobDefine.CHAR_TYPE.SUPPORT))
                {
                    add = true;
                }
                else if (info.targetType.Equals(NobDefine.SKILL_TARGET_TYPE.ENEMY_PVP) && isPVP)
                {
                    add = true;
                }

                if (add)
                {
                    DungeonPassiveData data = new DungeonPassiveData();

                    data.passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.PlayerSkill;
                    data.statType = info.statType;
                    // Same value conversion and attack-speed sign flip as for the own-team options
                    // above.
                    data.referenceValue = !info.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None) || Util.IsPercentageStat(info.statType) ? info.GetReferenceValue(0) : info.GetReferenceValue(0) - 1.0f;
                    data.isDecrease = info.isDecrease;

                    if (info.statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed))
                    {
                        data.referenceValue *= -1.0f;
                    }

                    m_passiveList.Add(data);
                }
            }
        }

    }

    //정예 스킬 패시브 옵션 가져오기
    private List<NobTableData.SkillOptionTableData> GetMyPlayerSkillOptions(bool isPVP)
    {
        // Any team other than MYTEAM is served from the enemy data, so "my" options always come
        // from the character's own side.
        if (m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            return Singleton<WorldData>.Instance.m_playerData.GetPlayerSkillOptions(isPVP);
        }
        else
        {
            return Singleton<WorldData>.Instance.m_enemyData.GetPlayerSkillOptions(isPVP);
        }
    }

    //정예 스킬 패시브 옵션 가져오기
    private List<NobTableData.SkillOptionTableData> GetEnemyPlayerSkillOptions(bool isPVP)
    {
        // Mirror of GetMyPlayerSkillOptions: returns the opposite side's option list.
        if (m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            return Singleton<WorldData>.Instance.m_enemyData.GetPlayerSkillOptions(isPVP);
        }
        else
        {
            return Singleton<WorldData>.Instance.m_playerData.GetPlayerSkillOptions(isPVP);
        }
    }

    //던전 패시브 추가
    private void SetDungeonBuffPassive()
    {
        // Only the player's team gets dungeon bonuses. Each set flag bit adds a flat 0.05 rate to
        // one stat, e.g. Buff1|Buff3 gives +0.05 Attack and +0.05 HP.
        if (m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            float value = 0.05f;

            if ((Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff1) != 0)
            {
                DungeonPassiveData buff1 = new DungeonPassiveData();

                buff1.passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                buff1.statType = NobDefine.CHAR_STAT_TYPE.Attack;
                buff1.referenceValue = value;
                buff1.isDecrease = false;

                m_passiveList.Add(buff1);
            }

            if ((Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff2) != 0)
            {
                DungeonPassiveData buff2 = new DungeonPassiveData();

                buff2.passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                buff2.statType = NobDefine.CHAR_STAT_TYPE.Defence;
                buff2.referenceValue = value;
                buff2.isDecrease = false;

                m_passiveList.Add(buff2);
            }

            if ((Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff3) != 0)
            {
                DungeonPassiveData buff3 = new DungeonPassiveData();

                buff3.passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                buff3.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                buff3.referenceValue = value;
                buff3.isDecrease = false;

                m_passiveList.Add(buff3);
            }

            if ((Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff4) != 0)
            {
                DungeonPassiveData buff4 = new DungeonPassiveData();

                buff4.passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                // Critical gets the same 0.05. If it is a percentage stat, GetBuffStatValue adds
                // it directly instead of multiplying.
                buff4.statType = NobDefine.CHAR_STAT_TYPE.Critical;
                buff4.referenceValue = value;
                buff4.isDecrease = false;

                m_passiveList.Add(buff4);
            }
        }
    }

    //길드전 패시브 추가
    private void SetGuildBattleBuffPassive()
    {
        //guildOffence보너스
        if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.GuildBattle))
        {
            // The cast assumes that in GuildBattle mode the dungeon manager instance is a
            // DungeonManager_GarmunPVP; any other type throws InvalidCastException here.
            DungeonManager_GarmunPVP _manager = (DungeonManager_GarmunPVP)DungeonManager.Instance;
            List<NobTableData.GuildWarBuffData.DataGroup> _dataList = null;

            if (m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
            {
                _dataList = _manager.m_MyBuffData;
            }
            else
            {
                _dataList = _manager.m_EnemyBuffData;
            }

            // Each side's guild-war buff entries become passives, and the icon name is carried
            // along for display.
            for (int i = 0; i < _dataList.Count; i++)
            {
                NobTableData.GuildWarBuffData.DataGroup _buffData = _dataList[i];
                DungeonPassiveData _newPassive = new DungeonPassiveData()
                {
                    passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.GuildBattleBuff,
                    statType = _buffData.type,
                    isDecrease = false,
                    referenceValue = _buffData.value,
                    iconName = _buffData.iconName
                };

                m_passiveList.Add(_newPassive);
            }
        }
    }

    //전력 분석전 버프 패시브 추가
    private void SetPowerWarfareBuffPassive()
    {
        // Power-warfare bonuses are read from the player's data, and this code applies them to
        // every character, with no check on team.
        if (DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.PowerWarfare))
        {
            foreach (KeyValuePair<NobDefine.CHAR_STAT_TYPE, float> pair in Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.IncreaseStatus)
            {
                DungeonPassiveData _newPassive = new DungeonPassiveData()
                {
                    passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.PowerWarfareBuff,
                    statType = pair.Key,
                    isDecrease = false,
                    referenceValue = pair.Value,
                    iconName = string.Empty,
                };

                m_passiveList.Add(_newPassive);
            }
        }
    }

    //패시브 리스트 중첩 부분 계산
    private void CalculatePassiveValue()
    {
        //초기화
        foreach (NobDefine.CHAR_STAT_TYPE statType in System.Enum.GetValues(typeof(NobDefine.CHAR_STAT_TYPE)))
        {
            // Seeds a zero rate for each enum value so that every later lookup finds a key.
            m_statRateList.Add(statType, 0.0f);
        }

        // Sums all passives per stat, subtracting those flagged isDecrease. Example: +0.05 and
        // +0.1 Attack and a decreasing 0.03 Attack give a rate of 0.12.
        for (int i = 0; i < m_passiveList.Count; i++)
        {
            NobDefine.CHAR_STAT_TYPE statType = m_passiveList[i].statType;
            // Always true for a defined enum value, given the seeding loop above.
            if (m_statRateList.ContainsKey(statType))
            {
                if (m_passiveList[i].isDecrease)
                {
                    m_statRateList[statType] -= m_passiveList[i].referenceValue;
                }
                else
                {
                    m_statRateList[statType] += m_passiveList[i].referenceValue;
                }
            }
        }
    }

    //정예 스킬 옵션 패시브 삭제
    private void RemovePlayerSkillPassive()
    {
        // The index advances only when nothing is removed, so the entry that shifts into slot i
        // after RemoveAt is still checked.
        for (int i = 0; i < m_passiveList.Count;)
        {
            // The player-skill rates are already in m_statRateList; removing them here leaves only
            // the other kinds in the list that GetPassiveList and GetPassiveCount expose.
            if (m_passiveList[i].passiveType.Equals(NobDefine.DUNGEON_PASSIVE_TYPE.PlayerSkill))
            {
                m_passiveList.RemoveAt(i);
            }
            else
            {
                ++i;
            }
        }
    }

    #endregion

    /// <summary>
    /// Combines table base and added values. The Dictionary indexer throws KeyNotFoundException if
    /// either table lacks the type.
    /// </summary>
    private float GetRealStatValue(NobDefine.CHAR_STAT_TYPE type, Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList, Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList)
    {
        if (type.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed))
        {
            //공격속도은 시간으로 되어 있어서 감소해야 늘어나는 결과가 되므로 빼준다
            return baseStatList[type] - addStatList[type];
        }
        else if (type.Equals(NobDefine.CHAR_STAT_TYPE.AttackRange) || type.Equals(NobDefine.CHAR_STAT_TYPE.MoveSpeed))
        {
            // Here the added value is a rate on the base, e.g. base 2.0 with add 0.1 gives 2.2.
            return baseStatList[type] + (baseStatList[type] * addStatList[type]); 
        }

        // All other stats add the two values directly, e.g. Attack 100 plus 20 gives 120.
        return baseStatList[type] + addStatList[type];
    }

    #region Stat

    //기본 스탯 + 추가 되는 스탯
    public void AddStat(CharacterBase sendChar, DamageInfo damageInfo)
    {
        // Only HP changes go through the damage pipeline; any other stat goes straight to
        // AddStatValue.
        if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint))
        {
            // A negative resultDamage is damage and a positive one is healing; healing skips the
            // invulnerability, absorb and shield checks.
            if(damageInfo.resultDamage < 0.0f)
            {
                // Under Unbeatable the hit becomes a zero non-critical change, which still flows
                // through AddHp so a label appears.
                if(m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.Unbeatable) == true)
                {
                    damageInfo.resultDamage = 0.0f;
                    damageInfo.isCritical = false;
                }
                else
                {
                    Buff absorb = m_charBase.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Absorb);
                    if(null != absorb)
                    {
                        // Absorb lowers the damage magnitude by StatRate with a floor of zero,
                        // e.g. -100 with StatRate 30 becomes -70, and StatRate 150 gives 0.
                        damageInfo.resultDamage = -Mathf.Max((-damageInfo.resultDamage) - absorb.StatRate, 0.0f);
                    }
                    
                    Buff shield = m_charBase.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.Shield);
                    if (null != shield)
                    {
                        // The shield takes over the hit. The return also skips AddHp, statistics
                        // and the dungeon manager report.
                        shield.DecreaseShieldAmount(damageInfo);
                        return;
                    }
                    else
                    {
                        // The white flash plays only for unshielded, non-Unbeatable damage.
                        m_charBase.Renderer.SetWhiteColorDuringTime(0.05f);
                    }
                }
            }

            // 이전 체력 체크
            double beforeHealth = Hp;

            AddHp(sendChar, damageInfo);
            if (null != sendChar)
            {
                DungeonManager.Instance.AddHpDamage(sendChar, m_charBase, beforeHealth, damageInfo.resultDamage);
            }
        }
        else
        {
            // Routes to the additive stat path; this path has no death or clamping logic.
            AddStatValue(damageInfo);
        }
    }

    //이펙트로 들어오는 HP증감
    public void AddHp(CharacterBase sendChar, DamageInfo damageInfo)
    {
        // UnableRecovery blocks healing entirely: HP, UI and statistics stay unchanged.
        if(damageInfo.resultDamage > 0.0f)
        {
            Buff unableRecovery = m_charBase.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.UnableRecovery);
            if(null != unableRecovery)
            {
                return;
            }
        }

        // The change is applied and then clamped to 0..MaxHp, e.g. Hp 50 with -80 clamps to 0.
        Hp += damageInfo.resultDamage;
        
        if (Hp < 0.0f)
        {
            Hp = 0.0f;
        }
        else if (Hp > MaxHp)
        {
            Hp = MaxHp;
        }

        m_charBase.CharUI.UpdateHP();
        m_charBase.CharUI.AddDamageLabel(damageInfo);
        // Misses and zero changes are left out of statistics. A change of -250 records HIT 250 for
        // this character and ATK 250 for the sender, while +250 records HEAL 250 for the sender.
        if (!damageInfo.isMiss && !damageInfo.resultDamage.Equals(0.0f))
        {
            if (damageInfo.resultDamage < 0.0f)
            {
                AddStatisticsInfo(UIStatisticsWindow.SORT_TYPE.HIT, -damageInfo.resultDamage);

                if (null != sendChar)
                {
                    sendChar.Stat.AddStatisticsInfo(UIStatisticsWindow.SORT_TYPE.ATK, -damageInfo.resultDamage);
                }
            }
            else if (null != sendChar)
            {
                sendChar.Stat.AddStatisticsInfo(UIStatisticsWindow.SORT_TYPE.HEAL, damageInfo.resultDamage);
            }
        }

        m_charBase.UpdateBossGauge();

        // Team or own immortality buffs keep the character at 1 HP; failing those, the dungeon
        // manager may grant immortality. Only when both fail is the death reported, with sendChar
        // as the killer.
        if (Hp <= 0.0)
        {
			bool isInputUnbeatable = m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.TeamImmortal) || m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.OwnImmortal);
            if(isInputUnbeatable)
			{
                Hp = 1.0;
			}
			else if(DungeonManager.Instance.TryImmortal(m_charBase))
			{
                Hp = 1.0;
			}
			else
			{
                DungeonManager.Instance.OnDieCharacter(m_charBase, sendChar);
			}
        }        
    }

    /// <summary>
    /// Trap variant of AddHp: it applies no UnableRecovery block and records no statistics, and a
    /// death is reported with no killer character.
    /// </summary>
    public void AddHP(TrapBase sendTrap, DamageInfo damageInfo)
    {
        // Clamped to 0..MaxHp the same way as AddHp.
        Hp += damageInfo.resultDamage;

        if (Hp < 0.0f)
        {
            Hp = 0.0f;
        }
        else if (Hp > MaxHp)
        {
            Hp = MaxHp;
        }

        m_charBase.CharUI.UpdateHP();
        m_charBase.CharUI.AddDamageLabel(damageInfo);  
        m_charBase.UpdateBossGauge();

        if (Hp <= 0.0)
        {
            bool isInputUnbeatable = m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.TeamImmortal) || m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.OwnImmortal);
            if (isInputUnbeatable)
            {
                Hp = 1.0;
            }
            else if (DungeonManager.Instance.TryImmortal(m_charBase))
            {
                Hp = 1.0;
            }
            else
            {
                DungeonManager.Instance.OnDieCharacter(m_charBase, null);
            }            
        }
    }

    //스킬 게이지 증가 감소
    public void AddSp(float sp)
    {
        // Monsters have no skill gauge, so changes to it are ignored.
        if (false == m_charBase.IsMonster)
        {
            // Clamped to 0..MaxSp, e.g. Sp 950 plus 100 gives 1000 and Sp 30 minus 50 gives 0.
            Sp = Mathf.Clamp(Sp + sp, 0.0f, MaxSp);
            m_charBase.CharUI.UpdateSP();

            // Only the player's team triggers the skill-availability check.
            if (m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
            {
                //던전매니저가 파괴되었는지 확인
                if(null == DungeonManager.Instance)
                {
                    return;
                }

                if(null == DungeonManager.Instance.SkillManager)
                {
                    return;
                }

                //스킬 사용가능한지 체크해야 하지만 스팸일 방지르 여기서 확인
                DungeonManager.Instance.CheckSkillSP(m_charBase);
            }            
        }
    }

    /// <summary>
    /// Unlike AddSp, there is no monster check here, so monsters also have Sp zeroed and their SP
    /// UI updated.
    /// </summary>
    public void ResetSp()
    {
        Sp = 0.0f;
        m_charBase.CharUI.UpdateSP();

        if (m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            //던전매니저가 파괴되었는지 확인
            if (null == DungeonManager.Instance)
            {
                return;
            }

            if (null == DungeonManager.Instance.SkillManager)
            {
                return;
            }

            //스킬 사용가능한지 체크해야 하지만 스팸일 방지르 여기서 확인
            DungeonManager.Instance.CheckSkillSP(m_charBase);
        }
    }

    /// <summary>
    /// Returns the raw current stat with no passive or buff rates. HealthPoint maps to MaxHp, not
    /// to current Hp, and any type not listed, such as None, yields 0.
    /// </summary>
    public float GetStatValue(NobDefine.CHAR_STAT_TYPE statType)
    {
        if (statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint))
        {
            return (float)MaxHp;
        }
        else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Attack))
        {
            return (float)Atk;
        }
        else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Defence))
        {
            return (float)Def;
        }
        else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Dodge))
        {
            return (float)Dod;
        }
        else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Hit))
        {
            return (float)Hit;
        }
        else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Critical))
        {
            return (float)Cri;
        }
        else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed))
        {
            return (float)Asp;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackRange))
        {
            return (float)AttackRange;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.MoveSpeed))
        {
            return MoveSpeed;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage))
        {
            return (float)CriDmg;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.CoolTimeRate))
        {
            return CoolTimeRate;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Penetarte))
        {
            return (float)Pen;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseHP))
        {
            return IncreaseHP;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseAtk))
        {
            return IncreaseAtk;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseDef))
        {
            return IncreaseDef;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage))
        {
            return IncreaseSkillDamage;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage))
        {
            return DecreaseSkillDamage;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseCritical))
        {
            return DecreaseCritical;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage))
        {
            return DecreaseCriticalDamage;
        }
        else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreasePenetarte))
        {
            return DecreasePenetarte;
        }

        return 0.0f;
    }

    /// <summary>
    /// Adds resultDamage to one of ten stats; any other type, such as the Increase or Decrease
    /// stats, is left unchanged. AddStat sends HealthPoint to AddHp, so this HealthPoint branch,
    /// which raises MaxHp, runs only on direct calls.
    /// </summary>
    public void AddStatValue(DamageInfo damageInfo)
    {
        if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint))
        {
            MaxHp += damageInfo.resultDamage;
        }
        else if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.Attack))
        {
            Atk += damageInfo.resultDamage;
        }
        else if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.Defence))
        {
            Def += damageInfo.resultDamage;
        }
        else if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.Dodge))
        {
            Dod += damageInfo.resultDamage;
        }
        else if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.Hit))
        {
            Hit += damageInfo.resultDamage;
        }
        else if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.Critical))
        {
            Cri += damageInfo.resultDamage;
        }
        else if(damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed))
        {
            Asp += damageInfo.resultDamage;
        }
        else if (damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackRange))
        {
            AttackRange += damageInfo.resultDamage;
        }        
        else if (damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.MoveSpeed))
        {
            MoveSpeed += damageInfo.resultDamage;
        }
        else if (damageInfo.statType.Equals(NobDefine.CHAR_STAT_TYPE.CoolTimeRate))
        {
            CoolTimeRate += damageInfo.resultDamage;
        }
    }

    /// <summary>
    /// Final stat value from the raw stat, the summed passive rate and the current buff rate.
    /// </summary>
    public float GetBuffStatValue(NobDefine.CHAR_STAT_TYPE statType)
    {
        float stat = GetStatValue(statType);
        float addRate = m_statRateList[statType]; //패시브 증감 수치
        float buffRate = m_charBase.Buff.GetBuffStatRate(statType);
        float calRate = addRate + buffRate;

        if(statType.Equals(NobDefine.CHAR_STAT_TYPE.MoveSpeed))
        {
            // The combined move-speed rate never goes below -0.7, so speed keeps at least 30%,
            // e.g. 5 with -0.9 clamps to 5 × 0.3 = 1.5.
            calRate = Mathf.Max(-0.7f, calRate);
        }

        // Percentage stats add the rate directly, e.g. Critical 0.2 + 0.05 = 0.25. Other stats
        // scale, e.g. Attack 100 with rate 0.15 gives 115.
        if (Util.IsPercentageStat(statType))
        {
            return (stat + calRate);
        }

        return (stat * (1.0f + calRate));
    }

    #endregion

    /// <summary>
    /// Returns the live list, not a copy; callers that modify it change this character's passives.
    /// </summary>
    public List<DungeonPassiveData> GetPassiveList()
    {
        return m_passiveList;
    }

    public int GetPassiveCount()
    {
        return m_passiveList.Count;
    }

    public void AddStatisticsInfo(UIStatisticsWindow.SORT_TYPE type, float value)
    {
        // Monsters and the wave-stone character are never counted in the statistics window.
        if (m_charBase.IsMonster || m_charBase.CharData.tableIndex.Equals(NobDefine.Constant.WAVE_STONE_INDEX))
        {
            return;
        }

        // The statistics window may not exist; in that case the value is dropped.
        UIStatisticsWindow statWindow = DungeonManager.Instance.UIManager.ResultWindow.GetStatisticWindow();
        if (null != statWindow)
        {
            statWindow.AddStatisticData(m_charBase.CharData, m_charBase.TeamType, type, value);
        }
    }
}
