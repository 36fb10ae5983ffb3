/*
 * Runs the skills of one dungeon character in combat. Init must be called first: it splits the
 * character's skill table into active DungeonSkillData entries, whose cool-downs are already
 * running, and passive options with a condition. Those passive options are either kept in the four
 * revive and immortal fields or handed to DungeonManager. A cast goes through IsUsableSkill, then
 * UseSkill (cool-downs, aim point and scope marker), then ProcessSkill once per damage timing,
 * with GetTargetList and IsInScope deciding who is affected. StartSkillException, CheckPush and
 * EndSkillException add movement during a cast. UpdateCoroutine ticks the cool-downs each frame,
 * and m_curSkill is the shared current-cast state that ResetAllSkill clears.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

/// <summary>
/// The skills of one dungeon character. Active skills keep their cool-down and are cast on the
/// targets their options select; passive options with a condition are handed to the dungeon
/// (always-on ones) or fire on this character's attacks (timed ones). Revive and immortal options
/// are kept here and used once.
/// </summary>
public class CharacterSkill : MonoBehaviour
{
    CharacterBase m_charBase = null;
    List<DungeonSkillData> m_skillList = null;
    /// <summary>
    /// Set by UseSkill; read by ProcessSkill, GetTargetList and ApplyCondition; cleared by
    /// ResetAllSkill.
    /// </summary>
    DungeonSkillData m_curSkill = null;
    /// <summary>
    /// Timed condition passives that ProcessArousedPassive applies on the last landed hit of each
    /// normal attack.
    /// </summary>
    List<PassiveSkillData> m_attackPassiveList = null;

    /// <summary>
    /// Each of these four fields holds at most one option, and a later option with the same
    /// condition replaces an earlier one. Its getter empties the field.
    /// </summary>
    PassiveSkillData m_ownRevive = null;
    PassiveSkillData m_teamRevive = null;
    PassiveSkillData m_ownImmortal = null;
    PassiveSkillData m_teamImmortal = null;

    GameObject m_scopeObj = null;
    GameObject m_exCameraObj = null;
    /// <summary>
    /// The exception of the current cast. EndSkillException reads it to stop a dash, and CheckPush
    /// reads it to allow pushing.
    /// </summary>
    SKILL_EXCEPTION_TYPE m_curException = SKILL_EXCEPTION_TYPE.None;
    /// <summary>
    /// Enemies already knocked back in the current dash. The list is cleared at each
    /// StartSkillException, so each enemy is pushed at most once per dash.
    /// </summary>
    List<CharacterBase> m_pushedList = null;

    #region Init

    public void Init(CharacterBase cb)
    {
        m_charBase = cb;
        m_skillList = new List<DungeonSkillData>();
        m_attackPassiveList = new List<PassiveSkillData>();
        m_pushedList = new List<CharacterBase>();
        m_curSkill = null;

        // m_skillList follows the dictionary's enumeration order, which is also the order
        // UpdateCoroutine tries skills in.
        foreach (KeyValuePair<SKILL_TYPE, SkillData> item in cb.CharData.skillDic)
        {
            if (IsActiveType(item.Key))
            {
                DungeonSkillData skillData = new DungeonSkillData();
                skillData.skillData = item.Value;
                skillData.owner = cb;
                // Every skill starts on its full cool-down.
                skillData.SetCoolTime(GetCoolTime(skillData));
                m_skillList.Add(skillData);
            }
            else
            {
                // Every skill type not listed in IsActiveType is treated as passive.
                AddPassive(item.Key, item.Value);
            }
        }
    }

    bool IsActiveType(SKILL_TYPE type)
    {
        return type.Equals(SKILL_TYPE.Active1) || type.Equals(SKILL_TYPE.Active2) || type.Equals(SKILL_TYPE.Extreme)
            || type.Equals(SKILL_TYPE.RaidBossActive1) || type.Equals(SKILL_TYPE.RaidBossActive2) || type.Equals(SKILL_TYPE.RaidBossActive3)
            || type.Equals(SKILL_TYPE.RaidBossActive4) || type.Equals(SKILL_TYPE.RaidBossExtreme);
    }

    /// <summary>
    /// Only options with a condition are kept: plain stat options are already in the character's
    /// stats (CharData.GetAddStat).
    /// </summary>
    void AddPassive(SKILL_TYPE type, SkillData skillData)
    {
        for (int i = 0; i < skillData.tableData.options.Length; ++i)
        {
            NobTableData.SkillOptionTableData option = skillData.tableData.options[i];
            // A null entry in the options array is skipped instead of failing.
            if (null == option || option.conditionType.Equals(CHAR_CONDITION_TYPE.None))
            {
                continue;
            }

            PassiveSkillData data = new PassiveSkillData();
            data.enchant = skillData.enchant;
            data.owner = m_charBase;
            data.type = type;
            data.option = option;

            // Revive and immortal options stay here for the one-time getters; every other
            // condition option is passed to the dungeon.
            if (option.conditionType.Equals(CHAR_CONDITION_TYPE.OwnRevive)) m_ownRevive = data;
            else if (option.conditionType.Equals(CHAR_CONDITION_TYPE.TeamRevive)) m_teamRevive = data;
            else if (option.conditionType.Equals(CHAR_CONDITION_TYPE.OwnImmortal)) m_ownImmortal = data;
            else if (option.conditionType.Equals(CHAR_CONDITION_TYPE.TeamImmortal)) m_teamImmortal = data;
            else DungeonManager.Instance.AddConditionPassive(data);
        }
    }

    float GetCoolTime(DungeonSkillData skillData)
    {
        // Monster cool-downs come from MonsterBase, not from the skill table. The type check keeps
        // the cast valid when IsMonster is set on some other class.
        if (m_charBase.IsMonster && m_charBase is MonsterBase)
        {
            return ((MonsterBase)m_charBase).GetSkillCoolTime(skillData.Type);
        }

        return skillData.skillData.tableData.coolTime;
    }

    #endregion


    #region Get

    public List<DungeonSkillData> GetSkillList()
    {
        return m_skillList;
    }

    public DungeonSkillData GetCurSkillData()
    {
        return m_curSkill;
    }

    /// <summary>
    /// This method only lowers the values passed in. The caller seeds leftTime, for example with a
    /// large number, and gets back the shortest cool-down and its skill type. If no skill is
    /// shorter, the caller's values come back unchanged. The comparison is strict, so on a tie the
    /// earlier skill in the list wins.
    /// </summary>
    public void GetLeastLeftSkillTime(ref float leftTime, ref SKILL_TYPE skillType)
    {
        for (int i = 0; i < m_skillList.Count; ++i)
        {
            if (m_skillList[i].leftUseTime < leftTime)
            {
                leftTime = m_skillList[i].leftUseTime;
                skillType = m_skillList[i].Type;
            }
        }
    }

    public PassiveSkillData GetOwnReviveOption()
    {
        return UseOnce(ref m_ownRevive);
    }

    public PassiveSkillData GetTeamReviveOption()
    {
        return UseOnce(ref m_teamRevive);
    }

    public PassiveSkillData GetOwnImmortalOption()
    {
        return UseOnce(ref m_ownImmortal);
    }

    public PassiveSkillData GetTeamImmortalOption()
    {
        return UseOnce(ref m_teamImmortal);
    }

    PassiveSkillData UseOnce(ref PassiveSkillData data)
    {
        // Returns the stored option and empties the field, so a second call returns null and each
        // revive or immortal option fires at most once per Init.
        PassiveSkillData result = data;
        data = null;
        return result;
    }

    #endregion


    #region Use

    /// <summary>
    /// Extreme skills of heroes need a full SP gauge; every other skill needs its cool-down to be
    /// over. Silence, stun, sleep, freeze, paralysis and fear block every skill, and a skill aimed
    /// at enemies needs a living target within its range.
    /// </summary>
    public bool IsUsableSkill(DungeonSkillData skillData, bool checkCoolTime = true, bool checkSp = true, bool checkState = true)
    {
        if (null == skillData || m_charBase.IsDead(true))
        {
            return false;
        }

        CharacterBuff buff = m_charBase.Buff;
        // These conditions are checked before anything else, and none of the three flags can
        // bypass them.
        if (buff.IsBuffed(CHAR_CONDITION_TYPE.Silent) || buff.IsBuffed(CHAR_CONDITION_TYPE.Stun) || buff.IsBuffed(CHAR_CONDITION_TYPE.Sleep)
            || buff.IsBuffed(CHAR_CONDITION_TYPE.Freeze) || buff.IsBuffed(CHAR_CONDITION_TYPE.Paralysis) || buff.IsBuffed(CHAR_CONDITION_TYPE.Fear))
        {
            return false;
        }

        // checkState lets a caller skip the busy-state test, for example to check a skill while
        // the character is still attacking.
        if (checkState && (m_charBase.IsAttacking() || m_charBase.State.Equals(CHAR_STATE.KNOCKDOWN) || m_charBase.State.Equals(CHAR_STATE.STUN)))
        {
            return false;
        }

        // SP skills skip the cool-down test entirely, and other skills skip the SP test.
        if (IsSpSkill(skillData))
        {
            if (checkSp && m_charBase.Stat.Sp < m_charBase.Stat.MaxSp)
            {
                return false;
            }
        }
        else if (checkCoolTime && skillData.leftUseTime > 0f)
        {
            return false;
        }

        NobTableData.SkillTableData tableData = skillData.skillData.tableData;
        if (null != tableData.mainOption && tableData.mainOption.isDecrease)
        {
            CharacterBase target = m_charBase.TargetChar;
            if (null == target || target.IsDead(true))
            {
                return false;
            }

            // Range is measured edge to edge. With centres 5 apart and radii 0.5 and 1, the
            // distance is 3.5: a skillRange of 4 allows the cast and 3 does not. A skillRange of 0
            // or less turns the range check off.
            if (tableData.skillRange > 0f && Vector3.Distance(target.Position, m_charBase.Position) - target.Radius - m_charBase.Radius > tableData.skillRange)
            {
                return false;
            }
        }

        return true;
    }

    bool IsSpSkill(DungeonSkillData skillData)
    {
        // Monsters gain no SP, so their extreme skill runs on its cool-down.
        return skillData.Type.Equals(SKILL_TYPE.Extreme) && !m_charBase.IsMonster;
    }

    /// <summary>
    /// Starts the cast: the skill's own cool-down (shortened by the CoolTimeRate stat), the global
    /// cool-down on the other skills, and the point the skill is aimed at.
    /// </summary>
    public void UseSkill(DungeonSkillData skillData)
    {
        // Set first so that ProcessSkill, ApplyCondition and GetTargetList all see the skill being
        // cast.
        m_curSkill = skillData;

        if (IsSpSkill(skillData))
        {
            m_charBase.Stat.ResetSp();
        }
        else
        {
            // CoolTimeRate cuts the cool-down proportionally and the factor is clamped to 0 to 1.
            // A rate of 0.2 on a 10 s skill gives 8 s, a rate of 1 or more gives 0 s, and a
            // negative rate gives the full 10 s, never more.
            float rate = Mathf.Clamp01(1f - m_charBase.Stat.GetBuffStatValue(CHAR_STAT_TYPE.CoolTimeRate));
            skillData.SetCoolTime(GetCoolTime(skillData) * rate);
        }

        for (int i = 0; i < m_skillList.Count; ++i)
        {
            // The global cool-down only raises shorter timers. A skill with 0.3 s left is raised
            // to GLOBAL_SKILL_COOLTIME, while one with more time left is untouched.
            if (!m_skillList[i].Equals(skillData) && m_skillList[i].leftUseTime < Constant.GLOBAL_SKILL_COOLTIME)
            {
                m_skillList[i].SetCoolTime(Constant.GLOBAL_SKILL_COOLTIME);
            }
        }

        NobTableData.SkillOptionTableData mainOption = skillData.skillData.tableData.mainOption;
        // Reset on every cast, so a skill without a scope reports NO_POS, and effects, explosions
        // and conditions fall back to the caster or its target.
        skillData.skillBasePos = Constant.NO_POS;
        if (null != mainOption && mainOption.isScope)
        {
            // Only a circle aimed at enemies, with a target present, is centred on that target;
            // every other scope is centred on the caster.
            bool atTarget = mainOption.scopeType.Equals(SKILL_SCOPE_TYPE.CIRCLE) && mainOption.isDecrease && null != m_charBase.TargetChar;
            skillData.skillBasePos = atTarget ? m_charBase.TargetChar.Position : m_charBase.Position;

            // Monsters show where their skill lands, so it can be dodged.
            if (m_charBase.IsMonster)
            {
                ShowScope(mainOption, skillData.skillBasePos);
            }
        }

        if (m_charBase.IsMonster && m_charBase.Equals(DungeonManager.Instance.Boss) && m_charBase is MonsterBase)
        {
            DungeonManager.Instance.UIManager.ShowBossSkillWarning(((MonsterBase)m_charBase).GetSkillWaitTime(skillData.Type));
        }
    }

    void ShowScope(NobTableData.SkillOptionTableData option, Vector3 pos)
    {
        HideScope();

        m_scopeObj = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/SkillScope");
        // The height is fixed at 0.05, while X and Z follow the aim point.
        m_scopeObj.transform.position = new Vector3(pos.x, 0.05f, pos.z);
        m_scopeObj.transform.rotation = m_charBase.Transform.rotation;
        // The scale matches IsInScope. A circle of radius 3 becomes 6 by 6. A radial scope is
        // twice scopeParam1 wide and scopeParam1 deep. A linear or rect scope is scopeParam2 wide
        // and scopeParam1 long.
        float width = option.scopeType.Equals(SKILL_SCOPE_TYPE.CIRCLE) || option.scopeType.Equals(SKILL_SCOPE_TYPE.RADIAL) ? option.scopeParam1 * 2f : option.scopeParam2;
        m_scopeObj.transform.localScale = new Vector3(width, 1f, option.scopeType.Equals(SKILL_SCOPE_TYPE.CIRCLE) ? width : option.scopeParam1);
    }

    public void HideScope()
    {
        if (null != m_scopeObj)
        {
            Destroy(m_scopeObj);
            m_scopeObj = null;
        }
    }

    /// <summary>
    /// Applies the current skill at one of its damage timings. Damaging options without a
    /// condition hit on every timing, scaled by its damage rate; every other option applies once,
    /// at its conditionTiming. A skill cast with bubbles gets its table's bonus: more damage, time
    /// or probability, or the extra bubble option.
    /// </summary>
    public void ProcessSkill(float damageRate, int curAtkCount, int lastAtkCount)
    {
        if (null == m_curSkill)
        {
            return;
        }

        NobTableData.SkillTableData tableData = m_curSkill.skillData.tableData;
        bool bubble = m_curSkill.successUseBubble;
        // Without bubbles the apply type is None, so none of the bonuses below apply.
        SKILL_APPLY_TYPE applyType = bubble ? tableData.applyType : SKILL_APPLY_TYPE.None;

        // The options are copied so the bubble option can be appended without changing the table's
        // own array.
        List<NobTableData.SkillOptionTableData> options = new List<NobTableData.SkillOptionTableData>(tableData.options);
        if (applyType.Equals(SKILL_APPLY_TYPE.AddOption))
        {
            options.Add(tableData.bubbleOption);
        }

        // Only ApplyValue and AddOption bubbles pass applyValue to Hitted; ApplyTime and ApplyProb
        // use tableData.applyValue further down instead.
        float applyValue = (applyType.Equals(SKILL_APPLY_TYPE.ApplyValue) || applyType.Equals(SKILL_APPLY_TYPE.AddOption)) ? tableData.applyValue : 0f;
        int enchant = m_curSkill.skillData.enchant;

        for (int i = 0; i < options.Count; ++i)
        {
            NobTableData.SkillOptionTableData option = options[i];
            if (null == option)
            {
                continue;
            }

            // Targets are resolved again for each option on every call, so each timing hits
            // whoever is in range at that moment.
            List<CharacterBase> targetList = GetTargetList(option);
            // Plain damage options hit at every timing, scaled by that timing's damageRate; for
            // example, three timings at 0.3, 0.3 and 0.4 share out the full damage.
            if (option.conditionType.Equals(CHAR_CONDITION_TYPE.None) && option.isDecrease)
            {
                for (int j = 0; j < targetList.Count; ++j)
                {
                    targetList[j].Hitted(m_charBase, m_charBase.State, damageRate, applyValue, m_curSkill, option);
                }
            }
            else if (curAtkCount.Equals(Mathf.Min(option.conditionTiming, lastAtkCount)))
            {
                // This branch runs only when curAtkCount equals conditionTiming capped at
                // lastAtkCount, so a timing of 5 on a skill whose last hit is 3 still fires on hit
                // 3. An ApplyTime bubble lengthens the duration by a fraction: an applyValue of
                // 0.5 turns 4 s into 6 s. An ApplyProb bubble adds applyValue directly to the
                // probability.
                float durationTime = option.GetDurationTime(enchant) * (applyType.Equals(SKILL_APPLY_TYPE.ApplyTime) ? 1f + tableData.applyValue : 1f);
                float probability = option.GetProbability(enchant) + (applyType.Equals(SKILL_APPLY_TYPE.ApplyProb) ? tableData.applyValue : 0f);
                for (int j = 0; j < targetList.Count; ++j)
                {
                    if (option.conditionType.Equals(CHAR_CONDITION_TYPE.None))
                    {
                        // A non-damaging option without a condition hits once at rate 1, whatever
                        // the current damageRate is.
                        targetList[j].Hitted(m_charBase, m_charBase.State, 1f, applyValue, m_curSkill, option);
                    }
                    else
                    {
                        ApplyCondition(targetList[j], option, enchant, durationTime, probability);
                    }
                }
            }
        }
    }

    void ApplyCondition(CharacterBase target, NobTableData.SkillOptionTableData option, int enchant, float durationTime, float probability)
    {
        // Conditions use the skill's aim point as their impact point, or the caster's position
        // when there is none.
        Vector3 impactPos = (null != m_curSkill && !m_curSkill.skillBasePos.Equals(Constant.NO_POS)) ? m_curSkill.skillBasePos : m_charBase.Position;
        // Damage is computed at rate 1 with the given enchant and passed to Buffed together with
        // the probability.
        DamageInfo damageInfo = target.CalculateCharDamage(m_charBase, 1f, enchant, option);
        target.Buffed(impactPos, option.conditionType, option.durationType, durationTime, m_charBase.gameObject, option.GetReferenceValue(enchant), damageInfo, probability);
    }

    #endregion


    #region Target

    public List<CharacterBase> GetMainOptionTargetList()
    {
        // Returns an empty list when there is no current skill.
        return GetTargetList(null == m_curSkill ? null : m_curSkill.skillData.tableData.mainOption);
    }

    /// <summary>
    /// The living characters an option acts on. A scoped option takes everyone of its team inside
    /// the scope around the skill's aim point.
    /// </summary>
    public List<CharacterBase> GetTargetList(NobTableData.SkillOptionTableData option)
    {
        List<CharacterBase> result = new List<CharacterBase>();
        if (null == option)
        {
            return result;
        }

        DungeonManager dunManager = DungeonManager.Instance;
        SKILL_TARGET_TYPE targetType = option.targetType;
        // Any target type not listed here, such as ENEMY_SINGLE, selects the other team. isScope
        // is tested before the type, so a scoped PLAYER_SINGLE option takes every ally inside the
        // scope.
        bool isMyTeam = targetType.Equals(SKILL_TARGET_TYPE.PLAYER_SINGLE) || targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_ALL) || targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_LOWESTHP)
            || targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_RANDOM) || targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_DEFENCE) || targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_OFFENSE)
            || targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_SUPPORT) || targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_PVP);
        // Every team other than MYTEAM counts as the enemy side, and its opponents are MYTEAM.
        TEAM_TYPE otherTeam = m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;
        TEAM_TYPE teamType = isMyTeam ? m_charBase.TeamType : otherTeam;

        if (option.isScope)
        {
            result.AddRange(dunManager.GetTeamCharList(teamType));
            // A scoped option is centred on the skill's aim point, or on the caster when there is
            // no current skill or the skill has no aim point.
            Vector3 basePos = (null != m_curSkill && !m_curSkill.skillBasePos.Equals(Constant.NO_POS)) ? m_curSkill.skillBasePos : m_charBase.Position;
            result.RemoveAll(cb => !IsInScope(option, basePos, cb.Position));
        }
        else if (targetType.Equals(SKILL_TARGET_TYPE.PLAYER_SINGLE))
        {
            result.Add(m_charBase);
        }
        else if (targetType.Equals(SKILL_TARGET_TYPE.ENEMY_SINGLE))
        {
            // TargetChar may be null; the RemoveAll at the end drops it, as it does for an empty
            // lowest-HP or random pick.
            result.Add(m_charBase.TargetChar);
        }
        else if (targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_LOWESTHP) || targetType.Equals(SKILL_TARGET_TYPE.ENEMY_LOWESTHP))
        {
            result.Add(dunManager.GetLowestHPChar(teamType));
        }
        else if (targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_RANDOM) || targetType.Equals(SKILL_TARGET_TYPE.ENEMY_RANDOM))
        {
            result.Add(dunManager.GetRandomChar(teamType));
        }
        else if (targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_DEFENCE) || targetType.Equals(SKILL_TARGET_TYPE.ENEMY_DEFENCE))
        {
            result.AddRange(dunManager.GetCharListByCharType(CHAR_TYPE.DEFENSE, teamType));
        }
        else if (targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_OFFENSE) || targetType.Equals(SKILL_TARGET_TYPE.ENEMY_OFFENSE))
        {
            result.AddRange(dunManager.GetCharListByCharType(CHAR_TYPE.OFFENSE, teamType));
        }
        else if (targetType.Equals(SKILL_TARGET_TYPE.MYTEAM_SUPPORT) || targetType.Equals(SKILL_TARGET_TYPE.ENEMY_SUPPORT))
        {
            result.AddRange(dunManager.GetCharListByCharType(CHAR_TYPE.SUPPORT, teamType));
        }
        else
        {
            // Any other target type takes the chosen team's whole character list.
            result.AddRange(dunManager.GetTeamCharList(teamType));
        }

        // Every branch passes through this filter, so null and dead characters are never returned
        // and the list may come back empty.
        result.RemoveAll(cb => null == cb || cb.IsDead(true));
        return result;
    }

    /// <summary>
    /// CIRCLE: within scopeParam1 of the aim point. RADIAL: the same, inside a cone of scopeParam2
    /// degrees around the character's facing. LINEAR and RECT: a strip scopeParam1 long and
    /// scopeParam2 wide ahead of the aim point.
    /// </summary>
    bool IsInScope(NobTableData.SkillOptionTableData option, Vector3 basePos, Vector3 pos)
    {
        // Height is ignored; only the offset in X and Z counts.
        Vector3 diff = new Vector3(pos.x - basePos.x, 0f, pos.z - basePos.z);
        // The direction always comes from the caster's facing, even when the scope is centred on
        // the target.
        Vector3 forward = m_charBase.Transform.forward;
        if (option.scopeType.Equals(SKILL_SCOPE_TYPE.CIRCLE))
        {
            return diff.magnitude <= option.scopeParam1;
        }
        else if (option.scopeType.Equals(SKILL_SCOPE_TYPE.RADIAL))
        {
            // For example, a scopeParam2 of 90 accepts anything up to 45 degrees to either side of
            // forward.
            return diff.magnitude <= option.scopeParam1 && Vector3.Angle(forward, diff) <= option.scopeParam2 * 0.5f;
        }
        else if (option.scopeType.Equals(SKILL_SCOPE_TYPE.LINEAR) || option.scopeType.Equals(SKILL_SCOPE_TYPE.RECT))
        {
            // length is the distance ahead and side is the sideways offset. With scopeParam1 6 and
            // scopeParam2 2, points from 0 to 6 ahead and within 1 to either side are inside;
            // anything behind the aim point is outside.
            float length = Vector3.Dot(diff, forward);
            float side = Vector3.Dot(diff, m_charBase.Transform.right);
            return length >= 0f && length <= option.scopeParam1 && Mathf.Abs(side) <= option.scopeParam2 * 0.5f;
        }

        // Any other scope type accepts every candidate.
        return true;
    }

    #endregion


    #region Passive

    /// <summary>
    /// Always-on options become a passive buff on this character; timed ones fire on its attacks
    /// (ProcessArousedPassive).
    /// </summary>
    public void SetConditionPassive(PassiveSkillData data)
    {
        // An infinite option is added as a buff with duration 0 and probability 1, with damage
        // computed from the option's owner.
        if (data.option.durationType.Equals(SKILL_DURATION_TYPE.BUFF_INFINITE))
        {
            DamageInfo damageInfo = m_charBase.CalculateCharDamage(data.owner, 1f, data.enchant, data.option);
            m_charBase.Buff.AddBuff(m_charBase.Position, data.option.conditionType, data.option.durationType, 0f, data.owner.gameObject, data.option.GetReferenceValue(data.enchant), damageInfo, 1f, true);
        }
        else if (!m_attackPassiveList.Contains(data))
        {
            // The Contains check keeps the same data object from being registered twice.
            m_attackPassiveList.Add(data);
        }
    }

    public void ProcessArousedPassive()
    {
        // Each timed passive resolves its targets anew and applies with its own enchanted duration
        // and probability.
        for (int i = 0; i < m_attackPassiveList.Count; ++i)
        {
            PassiveSkillData data = m_attackPassiveList[i];
            List<CharacterBase> targetList = GetTargetList(data.option);
            for (int j = 0; j < targetList.Count; ++j)
            {
                ApplyCondition(targetList[j], data.option, data.enchant, data.option.GetDurationTime(data.enchant), data.option.GetProbability(data.enchant));
            }
        }
    }

    public void ProcessImmortal(PassiveSkillData skill)
    {
        // The immortal buff uses the option's duration, with reference value 0, an empty
        // DamageInfo and probability 1.
        m_charBase.Buff.AddBuff(m_charBase.Position, skill.option.conditionType, skill.option.durationType, skill.option.GetDurationTime(skill.enchant), skill.owner.gameObject, 0f, new DamageInfo(), 1f);
    }

    #endregion


    #region Reset

    public void ResetAllSkill()
    {
        // Stops any running dash before the skill is cleared; EndSkillException also resets the
        // exception to None.
        EndSkillException(m_curException);
        HideScope();
        m_curSkill = null;

        DungeonSkillManager skillManager = DungeonManager.Instance.GetSkillManager(m_charBase.TeamType);
        // The null test is part of the loop condition, so nothing is removed when the team has no
        // skill manager.
        for (int i = 0; null != skillManager && i < m_skillList.Count; ++i)
        {
            skillManager.RemoveReservationSkill(m_skillList[i]);
        }
    }

    public void ResetExtremeSkill()
    {
        DungeonSkillManager skillManager = DungeonManager.Instance.GetSkillManager(m_charBase.TeamType);
        for (int i = 0; null != skillManager && i < m_skillList.Count; ++i)
        {
            // Only extreme skills lose their reservation here.
            if (m_skillList[i].Type.Equals(SKILL_TYPE.Extreme))
            {
                skillManager.RemoveReservationSkill(m_skillList[i]);
            }
        }
    }

    #endregion


    #region Exception

    /// <summary>
    /// Dash skills run at the target within the exception's time, passing through everyone unless
    /// they push (CheckPush); a back jump leaps 3 units back; a pull drags the main targets in.
    /// </summary>
    public void StartSkillException(DungeonSkillData skillData, float delay)
    {
        m_curException = skillData.skillData.tableData.exceptionType;
        m_pushedList.Clear();
        // delay is clamped to at least 0.01 s, so the speed division below never divides by zero.
        // For example, a 2-unit dash over 0.5 s moves at 4 units per second.
        delay = Mathf.Max(delay, 0.01f);

        if (m_curException.Equals(SKILL_EXCEPTION_TYPE.Dash) || m_curException.Equals(SKILL_EXCEPTION_TYPE.DashAndPush))
        {
            CharacterBase target = m_charBase.TargetChar;
            if (null == target)
            {
                return;
            }

            Vector3 dir = (target.Position - m_charBase.Position).normalized;
            // The dash distance is edge to edge and never negative. With centres 4 apart and radii
            // 0.5 and 1 the dash is 2.5 units, and overlapping characters get 0.
            float distance = Mathf.Max(0f, Vector3.Distance(target.Position, m_charBase.Position) - target.Radius - m_charBase.Radius);
            m_charBase.Collider.enabled = m_curException.Equals(SKILL_EXCEPTION_TYPE.DashAndPush);
            m_charBase.Movement.StartDashMove(dir, distance / delay, distance);
        }
        else if (m_curException.Equals(SKILL_EXCEPTION_TYPE.BackJump))
        {
            const float BACKJUMP_DISTANCE = 3f;
            // The back jump goes against the facing; for example, a delay of 0.3 s gives a speed
            // of 10 units per second.
            m_charBase.Movement.StartDashMove(-m_charBase.Transform.forward, BACKJUMP_DISTANCE / delay, BACKJUMP_DISTANCE);
        }
        else if (m_curException.Equals(SKILL_EXCEPTION_TYPE.Pull))
        {
            List<CharacterBase> targetList = GetMainOptionTargetList();
            for (int i = 0; i < targetList.Count; ++i)
            {
                // Every living target of the main option is pulled toward the caster's current
                // position.
                targetList[i].Movement.StartPulling(m_charBase.gameObject, m_charBase.Position);
            }
        }
    }

    public void EndSkillException(SKILL_EXCEPTION_TYPE exceptionType)
    {
        // Pull and None have no dash to stop, and a dash-type exception ends the dash only if it
        // is still running.
        if (!exceptionType.Equals(SKILL_EXCEPTION_TYPE.None) && !exceptionType.Equals(SKILL_EXCEPTION_TYPE.Pull) && m_charBase.Movement.IsDashing())
        {
            m_charBase.Movement.EndDashMove();
        }

        m_curException = SKILL_EXCEPTION_TYPE.None;
    }

    /// <summary>
    /// During a pushing dash every enemy the dasher touches is knocked back, once.
    /// </summary>
    public void CheckPush()
    {
        if (!m_curException.Equals(SKILL_EXCEPTION_TYPE.DashAndPush))
        {
            return;
        }

        // Only characters of the opposing team can be pushed.
        List<CharacterBase> list = DungeonManager.Instance.GetTeamCharList(m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM);
        for (int i = 0; i < list.Count; ++i)
        {
            CharacterBase cb = list[i];
            // The touch range is the two radii plus 0.5, so radii of 0.5 and 1 push at a distance
            // of 2.0 or less.
            if (!cb.IsDead(true) && !m_pushedList.Contains(cb) && Vector3.Distance(cb.Position, m_charBase.Position) <= cb.Radius + m_charBase.Radius + 0.5f)
            {
                m_pushedList.Add(cb);
                cb.Movement.StartKnockBack(m_charBase.gameObject, m_charBase.Position);
            }
        }
    }

    #endregion


    #region Extreme Camera

    /// <summary>
    /// The hero's extreme skill camera, "Character/{basePath}/{basePath}_ExCamera", loaded on first
    /// use and kept on the character. Monsters have none.
    /// </summary>
    public Animation GetExtreamSkillCameraAnimation()
    {
        if (m_charBase.IsMonster)
        {
            return null;
        }

        // The camera is loaded once and reused. If the prefab is missing, each call returns null
        // and the next call tries the load again.
        if (null == m_exCameraObj)
        {
            string basePath = m_charBase.CharData.tableData.basePath;
            Object res = ResourcesLoader.Load(Util.CombineString("Character/", basePath, "/", basePath, "_ExCamera"));
            if (null == res)
            {
                return null;
            }

            m_exCameraObj = Instantiate(res) as GameObject;
            m_exCameraObj.transform.parent = m_charBase.Transform;
            m_exCameraObj.transform.localPosition = Vector3.zero;
            m_exCameraObj.transform.localRotation = Quaternion.identity;
        }

        // Returns null if the loaded object has no Animation component.
        return m_exCameraObj.GetComponent<Animation>();
    }

    public void DestroyExSkillCamera()
    {
        if (null != m_exCameraObj)
        {
            Destroy(m_exCameraObj);
            m_exCameraObj = null;
        }
    }

    #endregion


    #region Update

    /// <summary>
    /// Cool-downs run with the character's time scale. Monsters without a team skill manager cast
    /// their first usable skill themselves whenever they stand idle in play.
    /// </summary>
    public void UpdateCoroutine(float deltaTime)
    {
        for (int i = 0; i < m_skillList.Count; ++i)
        {
            if (m_skillList[i].leftUseTime > 0f)
            {
                // Timers never go below 0. With 0.1 s left, a delta of 0.05 and a TimeScale of 3,
                // the result is 0, not -0.05.
                m_skillList[i].leftUseTime = Mathf.Max(0f, m_skillList[i].leftUseTime - deltaTime * m_charBase.TimeScale);
            }
        }

        DungeonManager dunManager = DungeonManager.Instance;
        // Heroes, and monsters whose team has a skill manager, only tick their cool-downs here;
        // their casts are not started by this method.
        if (!m_charBase.IsMonster || null != dunManager.GetSkillManager(m_charBase.TeamType))
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.IDLE) || !dunManager.State.Equals(DUNGEON_STATE.PLAY))
        {
            return;
        }

        for (int i = 0; i < m_skillList.Count; ++i)
        {
            // Skills are tried in list order with all checks on, and at most one skill starts per
            // call.
            if (IsUsableSkill(m_skillList[i]))
            {
                m_charBase.StartCoroutine(m_charBase.UseSkill(m_skillList[i]));
                return;
            }
        }
    }

    #endregion
}
