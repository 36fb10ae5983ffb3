/*
 * Turns skill table rows into display text and runtime skill state. SkillData resolves its table
 * row from an index and builds a multi-line description: the table desc first, then one line per
 * non-null option, all scaled by the skill's enchant level. Active, extreme and raid boss active
 * types are worded by GetActiveOptionDesc, and every other type by GetPassiveOptionDesc.
 * DungeonSkillData wraps a SkillData with an owner, anti-cheat cooldown values and a cast
 * position, and decides which team the skill targets. PassiveSkillData is a plain holder for a
 * passive option.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class SkillData
{
    public int dataIndex;
    public int tableIndex;
    public NobTableData.SkillTableData tableData;
    public bool isLock;
    public int enchant;

    /// <summary>
    /// Sets only tableIndex, tableData and enchant; dataIndex and isLock keep their defaults. The
    /// description methods read tableData directly, so the index must resolve.
    /// </summary>
    public SkillData(int index,int str)
    {
        tableIndex = index;
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetSkillTableData(index);
        enchant = str;
    }

    public string GetSkillDesc()
    {
        string result = tableData.desc;

        // i counts null options too, so the aurora check below refers to the option's position in
        // the table array, not its printed order.
        for (int i = 0; i < tableData.options.Length; ++i)
        {
            NobTableData.SkillOptionTableData option = tableData.options[i];
            if (option == null)
                continue;

            // A newline separates each option line from the text before it; an empty desc lets the
            // text start with the first option line.
            if (!string.IsNullOrEmpty(result))
                result = Util.CombineString(new string[] {result, "\n"});

            // Active, extreme and raid boss skill types get active wording; every other type,
            // passives included, gets passive wording.
            if (tableData.type.Equals(NobDefine.SKILL_TYPE.Active1) ||
                tableData.type.Equals(NobDefine.SKILL_TYPE.Active2) ||
                tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme) ||
                tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive1) ||
                tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive2) ||
                tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive3) ||
                tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive4) ||
                tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossExtreme))
            {
                // Only the skill's main option passes its exceptionType to the target name lookup;
                // other options use None.
                NobDefine.SKILL_EXCEPTION_TYPE exType = (tableData.mainOption.Equals(option)) ? tableData.exceptionType : NobDefine.SKILL_EXCEPTION_TYPE.None;
                
                result = Util.CombineString(new string[] {result, GetActiveOptionDesc(option, enchant, exType)});
            }
            else
            {
                // The third option slot (index 2) of a Passive2 skill is worded as an effect that
                // repeats every 5 seconds in battle.
                bool isAurora = (tableData.type.Equals (NobDefine.SKILL_TYPE.Passive2) && (i.Equals (2)));
                result = Util.CombineString(new string[] {result, GetPassiveOptionDesc(option, enchant, isAurora)});
            }
        }

        
        return result;
    }

    /// <summary>
    /// Builds one active option line, chosen by condition type: plain damage or healing, buff
    /// release or steal, buff release with damage, or a timed effect for every other condition.
    /// Values come from the option at the given enchant level and are shown as percentages.
    /// </summary>
    public static string GetActiveOptionDesc(NobTableData.SkillOptionTableData option, int enchant, NobDefine.SKILL_EXCEPTION_TYPE exType)
    {
        string result = string.Empty;
        string valueA = string.Empty;
        string valueB = string.Empty;

        if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
        {
            // The amount phrase is added only when the reference value is positive; at 0 the
            // sentence names only the target and the effect.
            if (option.GetReferenceValue(enchant) > 0)
            {
                // A healing HP option stores a multiplier, so 1 is subtracted before converting,
                // and 1.25 shows 25. Other options convert directly, so 0.5 shows 50.
                if (option.statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint) && option.isDecrease == false)
                {
                    float referValue = (option.GetReferenceValue(enchant) - 1) * 100;
                    valueB = Util.FloatToStrN1(referValue);
                }
                else
                {
                    float referValue = option.GetReferenceValue(enchant) * 100;
                    valueB = Util.FloatToStrN1(referValue);
                }

                // When a reference stat is set, its display name goes before the amount, so the
                // text reads as a percentage of that stat.
                valueA = option.referenceStatType.Equals(NobDefine.CHAR_STAT_TYPE.None) ? string.Empty : Util.CombineString(new string[] {Util.GetStatTitleName(option.referenceStatType), "의 "});
                valueA = Util.CombineString(new string[] {valueA, valueB, "%만큼 "});
            }

            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, option.isDecrease, exType);
            // isDecrease chooses between the damage ending and the recovery ending.
            string decreaseText = option.isDecrease ? "피해를 준다." : "회복 효과를 준다.";

            result = Util.CombineString(new string[] {targetName, " ", valueA, decreaseText});
        }
        else if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuff1) ||
                 option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseDebuff1) ||
                 option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.StealBuff))
        {
            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, option.isDecrease, NobDefine.SKILL_EXCEPTION_TYPE.None);
            // Probability is rounded to a whole percent here (0.333 gives 33), while the passive
            // wording formats it with FloatToStrN1.
            string prob = Util.CombineString(new string[] {Mathf.RoundToInt(option.GetProbability(enchant) * 100).ToString(), "%의 확률로"});
            string cond = Util.GetBuffDesc(option.conditionType);
            // The reference value is the number of buffs affected, rounded to the nearest integer.
            int count = Mathf.RoundToInt(option.GetReferenceValue(enchant));
            result = Util.CombineString(new string[] {targetName, " ", prob, " ", cond, "(", count.ToString(), "개)", " 효과를 준다."});
        }
        else if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuffAndDamage))
        {
            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, option.isDecrease, NobDefine.SKILL_EXCEPTION_TYPE.None);
            string prob = Util.CombineString(new string[] {Mathf.RoundToInt(option.GetProbability(enchant) * 100).ToString(), "%의 확률로"});
            string cond = Util.GetBuffDesc(option.conditionType);
            int count = Mathf.RoundToInt(option.GetReferenceValue(enchant));
            // Worded like the release branch, with a fixed clause appended for damage of 200% of
            // attack per removed buff.
            result = Util.CombineString(new string[] {targetName, " ", prob, " ", cond, "(", count.ToString(), "개)", " 효과를 주고 해제된 버프 한개당 공격력의 200%만큼 피해를 준다."});
        }
        else
        {
            if (option.GetReferenceValue(enchant) > 0)
            {
                valueB = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100);

                // Anger and Rage conditions have their own amount wording tied to defence or
                // remaining life. Other conditions use the reference stat prefix, as in the
                // no-condition branch.
                if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Anger1))
                {
                    valueA = Util.CombineString(new string[] {"방어력의 ", valueB, "%만큼 "});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Anger2))
                {
                    valueA = Util.CombineString(new string[] {"방어력이 ", valueB, "%감소되며 감소된 방어력만큼 "});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Rage1))
                {
                    valueA = Util.CombineString(new string[] {"남은 생명력의 ", valueB, "%만큼 "});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Rage2))
                {
                    valueA = Util.CombineString(new string[] {"남은 생명력의 ", valueB, "%를 소모하여 소모한 생명력만큼 "});
                }
                else
                {
                    valueA = option.referenceStatType.Equals(NobDefine.CHAR_STAT_TYPE.None) ? string.Empty : Util.CombineString(new string[] {Util.GetStatTitleName(option.referenceStatType), "의 "});
                    valueA = Util.CombineString(new string[] {valueA, valueB, "%만큼 "});
                }
            }

            // The decrease flag for the target name comes from the condition's numeric value being
            // above 285, not from option.isDecrease.
            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, ((int)option.conditionType > 285) ? true : false, exType );
            // The duration text is formatted from the option's duration type and its
            // enchant-scaled time.
            string durationTime = Util.GetTimeString(option.durationType, option.GetDurationTime(enchant));
            string cond = Util.GetBuffDesc(option.conditionType);

            result = Util.CombineString(new string[] {targetName, " ", durationTime, " ", valueA, cond, " 효과를 준다."});
        }

        return result;
    }

    /// <summary>
    /// Builds one passive option line, with a branch per condition family: plain stat changes, buff
    /// release or steal, self or team revive, team or self immortality, the numeric condition range
    /// 247 to 263, and a general fallback. isAurora changes only the opening phrase, and only in
    /// the release and fallback branches.
    /// </summary>
    public static string GetPassiveOptionDesc(NobTableData.SkillOptionTableData option, int enchant, bool isAurora)
    {
        string result = string.Empty;

        if (!string.IsNullOrEmpty(result))
            result = Util.CombineString(new string[] {result, "\n"});

        // A plain stat option names the stat that rises or falls; isDecrease picks the direction
        // word.
        if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
        {
            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, option.isDecrease, NobDefine.SKILL_EXCEPTION_TYPE.None);
            string statName = Util.GetStatTitleName(option.statType);
            string status = option.isDecrease ? "감소" : "증가";

            // Percentage stats convert directly, so 0.1 shows 10. Other stats hold multipliers, so
            // 1.15 shows 15.
            if (Util.IsPercentageStat(option.statType))
            {
                string statValue = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100); ;
                string valueText = Util.CombineString(new string[] {statValue, "%"});
                result = Util.CombineString(new string[] {result, targetName, " ", statName, " ", valueText, status, " 효과를 준다."});
            }
            else
            {
                string statValue = Util.FloatToStrN1((option.GetReferenceValue(enchant) - 1) * 100);
                string valueText = Util.CombineString(new string[] {statValue, "%"});
                result = Util.CombineString(new string[] {result, targetName, " ", statName, " ", valueText, status, " 효과를 준다."});
            }

            return result;
        }
        else if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuff1) ||
                 option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseDebuff1) ||
                 option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.StealBuff))
        {
            // BUFF_INFINITE options are worded as active throughout battle, and others as
            // triggering on attack; aurora overrides both.
            bool isAlwaysEffect = option.durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE);
            
            string common;
            
            if(isAurora)
                common = "전투 시 매 5초마다";
            else
                common = (isAlwaysEffect) ? "전투 시" : "공격 시";

            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, option.isDecrease, NobDefine.SKILL_EXCEPTION_TYPE.None);
            string prob = Util.CombineString(new string[] {Util.FloatToStrN1(option.GetProbability(enchant) * 100), "%의 확률로"});
            string cond = Util.GetBuffDesc(option.conditionType);
            int count = Mathf.RoundToInt(option.GetReferenceValue(enchant));
            result = Util.CombineString(new string[] {common, " ", targetName, " ", prob, " ", cond, "(", count.ToString(), "개)", " 효과를 준다."});

            return result;
        }
        else if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnRevive) ||
                 option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.TeamRevive) )
        {
            // The reference value becomes the revive health percentage, so 0.3 shows 30.
            bool ownRevive = (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnRevive));
            
            string common = ownRevive ? "사망 시" : "팀원 사망 시";
            string perReviveHp = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100);
            string reviveHp = Util.CombineString(new string[]{ perReviveHp, "%의 체력으로" });
            string action = ownRevive ? "부활 한다." : "부활 시킨다.";

            result = Util.CombineString(new string[] { common, " ", reviveHp, " ", action });
            
            return result;
        }
        else if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.TeamImmortal) )
        {
            string common = "아군 체력이 1 이하가 될때 아군 전체에게";
            string durationTime = Util.GetTimeString(option.durationType, option.GetDurationTime(enchant));
            string action = "불사 효과를 준다.";
            
            result = Util.CombineString(new string[] { common, " ", durationTime, " ", action });
            
            return result;
        }
        else if (option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnImmortal) )
        {
            string common = "자신 체력이 1 이하가 될때 자신에게";
            string durationTime = Util.GetTimeString(option.durationType, option.GetDurationTime(enchant));
            string action = "불사 효과를 준다.";
            
            result = Util.CombineString(new string[] { common, " ", durationTime, " ", action });
            
            return result;
        }
        else if (((int)option.conditionType >= 247 && (int)option.conditionType <= 263))
        {
            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, option.isDecrease, NobDefine.SKILL_EXCEPTION_TYPE.None);
            string cond = Util.GetBuffDesc(option.conditionType);
            string prob = Util.CombineString(new string[] { Util.FloatToStrN1(option.GetProbability(enchant) * 100), "%의 확률로" });
            int count = Mathf.RoundToInt(option.GetReferenceValue(enchant));
			// A rounded count of 0 is worded as unlimited; any other count is shown as a number of
			// times.
			if(count.Equals(0))
				result = Util.CombineString(new string[] { targetName, " ", prob, " ", cond, "(무제한)", " 효과를 준다." });
			else
				result = Util.CombineString(new string[] { targetName, " ", prob, " ", cond, "(", count.ToString(), "회)", " 효과를 준다." });
			
			return result;
        }
        else
        {
            bool isAlwaysEffect = option.durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE);
            string common;
            
            if(isAurora)
                common = "전투 시 매 5초마다";
            else
                common = (isAlwaysEffect) ? "전투 시" : "공격 시";
            
            // Always-on effects leave out probability and duration, and the final sentence below
            // uses a shorter layout for them.
            string prob = (isAlwaysEffect) ? string.Empty : Util.CombineString(new string[] {Util.FloatToStrN1(option.GetProbability(enchant) * 100), "%의 확률로"});
            string targetName = Util.GetSkillTargetName(option.targetType, option.isScope, option.scopeType, option.isDecrease, NobDefine.SKILL_EXCEPTION_TYPE.None);
            string durationTime = (isAlwaysEffect) ? string.Empty : Util.GetTimeString(option.durationType, option.GetDurationTime(enchant));

            string valueText = string.Empty;

            // With a positive reference value, the amount wording depends on the condition.
            // Percentage stats, skill damage, gauge, berserk, absorb, anger, rage and added-damage
            // conditions each get their own phrasing, and any other condition falls back to the
            // reference stat prefix.
            if (option.GetReferenceValue(enchant) > 0)
            {
                string value = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100);

                // The stat tied to the condition decides whether the plain percentage phrase
                // applies.
                NobDefine.CHAR_STAT_TYPE statType = Util.GetStatTypeByCondition(option.conditionType);
                if(Util.IsPercentageStat(statType))
                {
                    valueText = Util.CombineString(new string[] {valueText, " ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.IncreaseSkillDamage) ||
                        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseSkillDamage))
                {
                    valueText = "스킬데미지의";
                    valueText = Util.CombineString(new string[] {valueText, " ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.IncreaseSp))
                {
                    valueText = "궁극게이지의";
                    valueText = Util.CombineString(new string[] {valueText, " ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Berserk1))
                {
                    valueText = "남은 체력에 비례하여 최대";
                    valueText = Util.CombineString(new string[] {valueText, " ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Berserk2))
                {
                    valueText = "적의 남은 체력이 50% 이하일때 데미지의";
                    valueText = Util.CombineString(new string[] {valueText, " ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Absorb))
                {
                    // Absorb shows the raw reference value without multiplying by 100, so 150
                    // stays 150.
                    value = Util.FloatToStrN1(option.GetReferenceValue(enchant));
                    valueText = Util.CombineString(new string[] {value, "만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Anger1))
                {
                    valueText = Util.CombineString(new string[] {"방어력의 ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Anger2))
                {
                    // Anger2 prints the same value twice, once for the defence reduction and once
                    // for the amount; Rage2 below does the same with remaining life.
                    valueText = Util.CombineString(new string[] {"방어력이 ", value, "%감소되며 방어력의 ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Rage1))
                {
                    valueText = Util.CombineString(new string[] {"남은 생명력의 ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Rage2))
                {
                    valueText = Util.CombineString(new string[] {"남은 생명력의 ", value, "%를 소모하여 남은 생명력의 ", value, "%만큼"});
                }
                else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.AddDamage) ||
                        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Boss) ||
                        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Crack) ||
                        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Normal) ||
                        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Offense) ||
                        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Defence) ||
                        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.AddDamage_Support))
                {
                    valueText = Util.CombineString(new string[] {"최종 데미지의 ", value, "%만큼" });
                }
                else
                {
                    valueText = option.referenceStatType.Equals(NobDefine.CHAR_STAT_TYPE.None) ? string.Empty : Util.CombineString(new string[] {Util.GetStatTitleName(option.referenceStatType), "의 "});
                    valueText = Util.CombineString(new string[] {valueText, value, "%만큼"});
                }
            }

            string activeCond = Util.GetBuffDesc(option.conditionType);

            result = (isAlwaysEffect) ?
                        Util.CombineString(new string[] { common, " ", targetName, " ", valueText, " ", activeCond, " 효과를 준다." }) :
                        Util.CombineString(new string[] { common, " ", prob, " ", targetName, " ", durationTime, " ", valueText, " ", activeCond, " 효과를 준다." });
            
            return result;
        }
    }
}

/// <summary>
/// Runtime state of a skill in a dungeon battle. Index and Type read straight through to the table
/// row, so skillData must be set before they are used.
/// </summary>
public class DungeonSkillData
{
    public SkillData skillData;
    public CharacterBase owner;
    public bool successUseBubble;

    /// <summary>
    /// ObscuredFloat from the anti-cheat library keeps these cooldown values from being held as
    /// plain floats in memory.
    /// </summary>
    public ObscuredFloat maxCoolTime;
    public ObscuredFloat leftUseTime;

    /// <summary>
    /// Starts at NobDefine.Constant.NO_POS until a position is assigned.
    /// </summary>
    public Vector3 skillBasePos = NobDefine.Constant.NO_POS;

    public int Index { get { return skillData.tableData.tableIndex; } }
    public NobDefine.SKILL_TYPE Type { get { return skillData.tableData.type; } }

    /// <summary>
    /// Sets the full cooldown and restarts the remaining time at the same value.
    /// </summary>
    public void SetCoolTime(float time)
    {
        maxCoolTime = time;
        leftUseTime = time;
    }

    /// <summary>
    /// Index of the last entry in damageTiming; an empty array gives -1.
    /// </summary>
    public int GetLastDamageTiming()
    {
        return skillData.tableData.damageTiming.Length - 1;
    }

    public TEAM_TYPE GetTargetTeamType()
    {
        if (skillData.tableData.mainOption != null)
        {
            // Area options hit the owner's enemies when decreasing and its allies otherwise.
            if (skillData.tableData.mainOption.isScope)
            {
                return skillData.tableData.mainOption.isDecrease ? (owner.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM) : owner.TeamType;
            }
            else
            {
                // Non-area options whose target type names the player or the owner's own team
                // return the owner's side: MYTEAM for a MYTEAM owner, ENEMY otherwise. For
                // example, an ENEMY owner casting MYTEAM_LOWESTHP targets ENEMY.
                NobDefine.SKILL_TARGET_TYPE targetType = skillData.tableData.mainOption.targetType;
                if (targetType.Equals(NobDefine.SKILL_TARGET_TYPE.PLAYER_SINGLE) ||
                    targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_ALL) ||
                    targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_DEFENCE) ||
                    targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_LOWESTHP) ||
                    targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_OFFENSE) ||
                    targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_PVP) ||
                    targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_RANDOM) ||
                    targetType.Equals(NobDefine.SKILL_TARGET_TYPE.MYTEAM_SUPPORT))
                    return owner.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.MYTEAM : TEAM_TYPE.ENEMY;
            }
        }

        // Every other case, including a missing main option and single-target enemy types, returns
        // the side opposite the owner: ENEMY for a MYTEAM owner, MYTEAM for any other owner.
        return owner.TeamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY: TEAM_TYPE.MYTEAM;
    }
}

/// <summary>
/// Plain holder tying one passive option to its owner, skill type and enchant level, with no
/// behaviour of its own.
/// </summary>
public class PassiveSkillData
{
    public int enchant;
    public CharacterBase owner;
    public NobDefine.SKILL_TYPE type;
    public NobTableData.SkillOptionTableData option;
}
