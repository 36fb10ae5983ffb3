using System.Collections.Generic;

/// <summary>
/// 유저가 보유한 캐릭터 정보 (DB 인덱스별)
/// </summary>
public class CharInvenData
{
    private Dictionary<int, CharData> charDic;

    public void Init()
    {
        charDic = new Dictionary<int, CharData>();
    }

    public Dictionary<int, CharData> GetList()
    {
        return charDic;
    }

    public int GetCount()
    {
        return charDic.Count;
    }

    public CharData GetByDataIndex(int dataIndex)
    {
        CharData charData;
        return charDic.TryGetValue(dataIndex, out charData) ? charData : null;
    }

    /// <summary>
    /// A new hero is also reported to the collection: its group, and its max level when reached.
    /// The manager itself skips groups already recorded.
    /// </summary>
    public void AddItem(int dbIndex, CharData data, bool sendCollection = true)
    {
        charDic[dbIndex] = data;

        if (sendCollection && data.tableData != null)
        {
            Singleton<CollectionManager>.Instance.SendSetCollection(data.tableIndex, 1);

            if (data.level >= data.GetMaxLevel())
                Singleton<CollectionManager>.Instance.SendSetCollection(data.tableIndex, 2);
        }
    }

    public void RemoveItem(int dbIndex)
    {
        charDic.Remove(dbIndex);
    }

    public void SetCharacterLockData(int dataIndex, bool isLock)
    {
        GetByDataIndex(dataIndex).isLock = isLock;
    }

    public void SetCharacterStrengthenData(int dataIndex, int str, int strExp)
    {
        CharData charData = GetByDataIndex(dataIndex);

        charData.str = str;
        charData.strExp = strExp;
    }

    public void SetCharSkillEnchant(int dataIndex, NobDefine.SKILL_TYPE type, int enchant)
    {
        GetByDataIndex(dataIndex).skillDic[type].enchant = enchant;
    }

    /// <summary>
    /// 장착한 블러드스톤 추가 / 슬롯 해제 / 전체 해제 (인벤토리 반영은 호출측에서 한다)
    /// </summary>
    public void AddBloodStone(int charDbIndex, ItemData itemData)
    {
        GetByDataIndex(charDbIndex).itemDataList.Add(itemData);
    }

    public void RemoveBloodStone(int charDbIndex, int slotNum)
    {
        List<ItemData> itemList = GetByDataIndex(charDbIndex).itemDataList;

        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].slot == slotNum)
            {
                itemList.RemoveAt(i);
                return;
            }
        }
    }

    public void RemoveAllBloodStone(int charDbIndex)
    {
        GetByDataIndex(charDbIndex).itemDataList.Clear();
    }

    /// <summary>
    /// 개조 재료 슬롯 수: 같은 그룹의 최고 등급 캐릭터 (자신 제외)
    /// </summary>
    public int GetEqualGroupIndexCount(int dataIndex, int groupIndex)
    {
        int count = 0;

        foreach (KeyValuePair<int, CharData> pair in charDic)
        {
            if (pair.Key != dataIndex && pair.Value.tableData.groupIndex == groupIndex && pair.Value.tableData.value == NobDefine.Constant.MAX_CHARACTER_GRADE)
                count++;
        }

        return count;
    }

    /// <summary>
    /// 개조권 대상 슬롯 수: 최대 강화, 최고 등급, 개조가 남은 캐릭터
    /// </summary>
    public int GetImproveAbleCharCount()
    {
        int count = 0;

        foreach (CharData charData in charDic.Values)
        {
            if (charData.str == NobDefine.Constant.MAX_CHAR_ENCHANT && charData.tableData.value == NobDefine.Constant.MAX_CHARACTER_GRADE
                && charData.GetImproveLevel() < NobDefine.Constant.MAX_IMPROVE_COUNT * 3)
                count++;
        }

        return count;
    }

    /// <summary>
    /// 해당 코스튬을 입은 캐릭터 (없으면 null)
    /// </summary>
    public CharData GetWearCostumeCharacter(int costumeIndex)
    {
        foreach (CharData charData in charDic.Values)
        {
            if (charData.costumeIndex == costumeIndex)
                return charData;
        }

        return null;
    }

    public bool isNewCharacter()
    {
        foreach (CharData charData in charDic.Values)
        {
            if (charData.isNew)
                return true;
        }

        return false;
    }

    public void SetCharacterNewFlag()
    {
        foreach (CharData charData in charDic.Values)
        {
            charData.isNew = false;
        }
    }
}
