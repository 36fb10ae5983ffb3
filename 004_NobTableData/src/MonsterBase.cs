/*
 * Init turns a MonsterData row into an enemy character in four steps. It makes a CharData at the
 * given level and swaps its skills for the row's six slots. It passes that to the base Init as an
 * enemy and then scales the stats by the row's rates. Skill wait and cool times come from the row
 * by skill type. Rewards queued with AddRewardIndex become DropBox objects once, in
 * GetRewardObjectList.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

/// <summary>
/// A dungeon monster: a character built from its MonsterData row. The row gives the skills with
/// their enchant, cool and wait times, and multiplies the character's stats, as CharInfoPopup shows
/// them. Story rewards handed to the monster drop as boxes when it dies.
/// </summary>
public class MonsterBase : CharacterBase
{
    NobTableData.MonsterData m_monsterData = null;
    public NobTableData.MonsterData MonsterData { get { return m_monsterData; } }

    List<int> m_rewardIndexList = new List<int>();

    public void Init(NobTableData.MonsterData monsterData, int level, DungeonManager dunManager)
    {
        m_monsterData = monsterData;

        CharData charData = new CharData(monsterData.charIndex);
        charData.level = level;
        // The monster's own skill slots replace the character's.
        charData.skillDic.Clear();
        // Slot order matters: skillDic is keyed by skill type, so a later slot whose skill has the
        // same type as an earlier one overwrites it.
        AddSkill(charData, monsterData.sk1Index, monsterData.sk1Enchant);
        AddSkill(charData, monsterData.sk2Index, monsterData.sk2Enchant);
        AddSkill(charData, monsterData.skPs1Index, monsterData.skPs1Enchant);
        AddSkill(charData, monsterData.skPs2Index, monsterData.skPs2Enchant);
        AddSkill(charData, monsterData.skAwakeIndex, monsterData.skAwakeEnchant);
        AddSkill(charData, monsterData.skExIndex, monsterData.skExEnchant);

        // The stat scaling below runs after this call, so it works from the values Stat holds once
        // the character is set up.
        Init(charData, TEAM_TYPE.ENEMY, dunManager, true);
        gameObject.tag = "Monster";

        if (null != monsterData.statRateList)
        {
            foreach (KeyValuePair<CHAR_STAT_TYPE, float> pair in monsterData.statRateList)
            {
                DamageInfo info = new DamageInfo();
                info.statType = pair.Key;
                // The added amount is the value times (rate − 1), so the stat ends at value times
                // rate: 1000 at rate 1.5 adds 500, and at rate 0.8 adds −200.
                info.resultDamage = Stat.GetStatValue(pair.Key) * (pair.Value - 1f);
                Stat.AddStatValue(info);
            }

            // Refilling to the scaled MaxHp makes the monster start at full health. This happens
            // only when the row has stat rates.
            Stat.Hp = Stat.MaxHp;
            CharUI.UpdateHP(true);
        }
    }

    void AddSkill(CharData charData, int skillIndex, int enchant)
    {
        // Index 0 marks an empty slot in the row.
        if (skillIndex.Equals(0))
        {
            return;
        }

        SkillData skillData = new SkillData(skillIndex, enchant);
        // A skill index with no table row is left out.
        if (null != skillData.tableData)
        {
            charData.skillDic[skillData.tableData.type] = skillData;
        }
    }

    public float GetSkillWaitTime(SKILL_TYPE type)
    {
        if (type.Equals(SKILL_TYPE.Extreme) || type.Equals(SKILL_TYPE.RaidBossExtreme))
        {
            return m_monsterData.skExWaitTime;
        }

        // Extreme types take the ex times, Active2 types the sk2 times, and every other type,
        // passives included, the sk1 times.
        return (type.Equals(SKILL_TYPE.Active2) || type.Equals(SKILL_TYPE.RaidBossActive2)) ? m_monsterData.sk2WatiTime : m_monsterData.sk1WatiTime;
    }

    public float GetSkillCoolTime(SKILL_TYPE type)
    {
        if (type.Equals(SKILL_TYPE.Extreme) || type.Equals(SKILL_TYPE.RaidBossExtreme))
        {
            return m_monsterData.skExCoolTime;
        }

        return (type.Equals(SKILL_TYPE.Active2) || type.Equals(SKILL_TYPE.RaidBossActive2)) ? m_monsterData.sk2CoolTime : m_monsterData.sk1CoolTime;
    }

    public void AddRewardIndex(int rewardIndex)
    {
        m_rewardIndexList.Add(rewardIndex);
    }

    /// <summary>
    /// One hidden box per reward handed to this monster; each reward drops only once.
    /// </summary>
    public List<DropBox> GetRewardObjectList()
    {
        List<DropBox> list = new List<DropBox>();
        for (int i = 0; i < m_rewardIndexList.Count; ++i)
        {
            DropBox box = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/DropBox").AddComponent<DropBox>();
            box.Init(m_rewardIndexList[i]);
            list.Add(box);
        }

        // Clearing here means a second call returns an empty list unless new rewards were added in
        // between.
        m_rewardIndexList.Clear();
        return list;
    }

    public override void UpdateBossGauge()
    {
        // Only the monster the dungeon holds as its boss redraws the boss gauge.
        if (Equals(DungeonManager.Instance.Boss))
        {
            DungeonManager.Instance.UIManager.UpdateBossGauge();
        }
    }
}
