using System.Collections.Generic;

/// <summary>
/// 배운 계정 스킬 (스킬 테이블 인덱스별)
/// </summary>
public class PlayerSkillData
{
    private Dictionary<int, SkillData> skillDic;

    public void Init()
    {
        skillDic = new Dictionary<int, SkillData>();
    }

    public Dictionary<int, SkillData> GetList()
    {
        return skillDic;
    }

    public void Clear()
    {
        skillDic.Clear();
    }

    public void Add(SkillData data)
    {
        skillDic[data.tableIndex] = data;
    }

    /// <summary>
    /// 상대의 스킬 설정 (0은 빈 슬롯)
    /// </summary>
    public void SetPlayerSkillData(noblesse.Common.PlayerSkill info)
    {
        Clear();

        List<int> list = new List<int>(info.attack_skill);
        list.AddRange(info.defense_skill);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != 0)
                Add(new SkillData(list[i], 0));
        }
    }

    /// <summary>
    /// 다음에 배울 스킬: the first row of the lowest tier of this type with no skill learned yet,
    /// or null when every tier has one.
    /// </summary>
    private NobTableData.PlayerSkillTableData GetNextPlayerSkillTable(NobDefine.PlayerSkillType type)
    {
        NobTableData.PlayerSkillTableData next = null;
        List<NobTableData.PlayerSkillTableData> list = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList(type);

        for (int i = 0; i < list.Count; i++)
        {
            if (IsLearnedTier(type, list[i].NeedLevel))
                continue;

            if (next == null || list[i].NeedLevel < next.NeedLevel || (list[i].NeedLevel == next.NeedLevel && list[i].tableIndex < next.tableIndex))
                next = list[i];
        }

        return next;
    }

    private bool IsLearnedTier(NobDefine.PlayerSkillType type, int needLevel)
    {
        List<NobTableData.PlayerSkillTableData> tier = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillCount(type, needLevel);

        for (int i = 0; i < tier.Count; i++)
        {
            if (skillDic.ContainsKey(tier[i].tableIndex))
                return true;
        }

        return false;
    }

    public NobTableData.PlayerSkillTableData GetNextOffencePlayerSkillTable()
    {
        return GetNextPlayerSkillTable(NobDefine.PlayerSkillType.PlayerSkillAttack);
    }

    public NobTableData.PlayerSkillTableData GetNextDefencePlayerSkillTable()
    {
        return GetNextPlayerSkillTable(NobDefine.PlayerSkillType.PlayerSkillDefence);
    }

    public NobTableData.PlayerSkillTableData GetNextUtilPlayerSkillTable()
    {
        return GetNextPlayerSkillTable(NobDefine.PlayerSkillType.PlayerSkillUtil);
    }

    /// <summary>
    /// A skill of some type can be learnt at this account level.
    /// </summary>
    public bool IsLearnSkill(int level)
    {
        NobTableData.PlayerSkillTableData[] nexts = { GetNextOffencePlayerSkillTable(), GetNextDefencePlayerSkillTable(), GetNextUtilPlayerSkillTable() };

        for (int i = 0; i < nexts.Length; i++)
        {
            if (nexts[i] != null && nexts[i].NeedLevel <= level)
                return true;
        }

        return false;
    }
}
