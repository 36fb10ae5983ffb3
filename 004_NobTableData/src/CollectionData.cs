using System.Collections.Generic;

/// <summary>
/// 캐릭터 수집 정보: 모은 캐릭터 그룹, 최대 레벨을 달성한 그룹과 수집 세트별 보상 상태
/// </summary>
public class CollectionData
{
    public List<int> CollectList;

    public List<int> MaxLvList;

    private Dictionary<int, CollectData> collectDic;

    public void Init()
    {
        CollectList = new List<int>();
        MaxLvList = new List<int>();
        collectDic = new Dictionary<int, CollectData>();
    }

    /// <summary>
    /// 수집 세트 정보 (기록이 없으면 null)
    /// </summary>
    public CollectData GetCollectionData(int collectIndex)
    {
        CollectData data;
        return collectDic.TryGetValue(collectIndex, out data) ? data : null;
    }

    private CollectData GetOrAdd(int collectIndex)
    {
        CollectData data = GetCollectionData(collectIndex);

        if (data == null)
        {
            data = new CollectData(collectIndex);
            collectDic.Add(collectIndex, data);
        }

        return data;
    }

    /// <summary>
    /// Records a collected hero group in every set that holds it; a set with all its groups
    /// collected becomes rewardable.
    /// </summary>
    public void AddCollectList(int groupIndex)
    {
        if (!CollectList.Contains(groupIndex))
            CollectList.Add(groupIndex);

        foreach (NobTableData.CollectTableData tableData in Singleton<WorldData>.Instance.m_tableLoader.CollectDic.Values)
        {
            if (System.Array.IndexOf(tableData.CharGroupIndex, groupIndex) < 0)
                continue;

            CollectData data = GetOrAdd(tableData.tableIndex);
            if (!data.collection_list.Contains(groupIndex))
                data.collection_list.Add(groupIndex);

            data.isCollectionRewardAble = data.collection_list.Count >= data.childCount;
        }
    }

    /// <summary>
    /// The same for a hero group that reached its max level.
    /// </summary>
    public void AddMaxLevelList(int groupIndex)
    {
        if (!MaxLvList.Contains(groupIndex))
            MaxLvList.Add(groupIndex);

        foreach (NobTableData.CollectTableData tableData in Singleton<WorldData>.Instance.m_tableLoader.CollectDic.Values)
        {
            if (System.Array.IndexOf(tableData.CharGroupIndex, groupIndex) < 0)
                continue;

            CollectData data = GetOrAdd(tableData.tableIndex);
            if (!data.maxlv_list.Contains(groupIndex))
                data.maxlv_list.Add(groupIndex);

            data.isMaxLvRewardAble = data.maxlv_list.Count >= data.childCount;
        }
    }

    /// <summary>
    /// 이미 받은 보상 (서버 정보)
    /// </summary>
    public void SetRewardCollection(noblesse.Common.CollectionInfo info)
    {
        CollectData data = GetOrAdd(info.collect_group);

        data.isCollectionReward = info.collect_reward;
        data.isMaxLvReward = info.maxlv_reward;
    }

    /// <summary>
    /// 받을 수 있는 수집 보상이 있는지 (로비 New 아이콘)
    /// </summary>
    public bool isCollectionRewardAble()
    {
        foreach (CollectData data in collectDic.Values)
        {
            if ((data.isCollectionRewardAble && !data.isCollectionReward) || (data.isMaxLvRewardAble && !data.isMaxLvReward))
                return true;
        }

        return false;
    }
}
