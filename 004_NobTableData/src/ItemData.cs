/*
 * Turns server item records or bare item-table indices into inventory items whose optionList holds
 * the table's base stat at position 0, followed by any extra option rows. It then derives
 * enchant-scaled stat totals and display numbers from that list. Both filling constructors resolve
 * tableData through the WorldData table loader, and GetSumStat and GetStat read tableData.grade
 * and the enchant levels to look up multipliers. SubItemData adds a sub-item table row that is
 * fetched on first read by dataIndex.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

[System.Serializable]
public class ItemData
{
    /// <summary>
    /// Server-side unique id (item_uid) for received items; 0 for items built from a table index
    /// alone.
    /// </summary>
    public int dataIndex;
    public int tableIndex;
    public int amount;
    public int enchant_lv;
    public int enchant_exp;
    public int special_enchant_lv;
    public int special_enchant_exp;
    public int slot;
    public bool isLock;
    public bool isNew;

    public NobTableData.ItemTableData tableData;

    public int equipedCharDbIndex;
    public bool isShowEquipEffect;
    public bool isEquipCharacter;

    /// <summary>
    /// Position 0 is the base stat copied from the item row; positions 1 and up come from the
    /// option table in server order. GetSumStat and GetStat depend on this layout.
    /// </summary>
    public List<NobTableData.ItemOptionTableData> optionList;

    /// <summary>
    /// Leaves optionList and tableData null, so the stat methods need those fields filled before
    /// they are called on an instance built this way.
    /// </summary>
    public ItemData() {}

    public ItemData(noblesse.Common.ItemInfo info)
    {
        dataIndex = info.item_uid;
        tableIndex = info.item_id;
        amount = 1;
        enchant_lv = info.enchant_lv;
        enchant_exp = info.enchant_exp;
        special_enchant_lv = info.main_enchant_lv;
        special_enchant_exp = info.main_enchant_exp;
        slot = 0;
        isLock = info.is_lock;
        isNew = true;
        isShowEquipEffect = false;
        isEquipCharacter = false;
        equipedCharDbIndex = 0;
        
        // tableData must resolve here, because the base option built on the following lines reads
        // its statType and statValue.
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableIndex);
        optionList = new List<NobTableData.ItemOptionTableData>();

        // The base option is built from the item row itself with tableIndex 0, instead of being
        // looked up in the option table.
        NobTableData.ItemOptionTableData firstOption = new NobTableData.ItemOptionTableData();
        firstOption.tableIndex = 0;
        firstOption.statType = tableData.statType;
        firstOption.statValue = tableData.statValue;
        optionList.Add(firstOption);

        // A null option_list leaves just the base option.
        if (info.option_list != null)
        {
            for (int i = 0; i < info.option_list.Count; ++i)
            {
                NobTableData.ItemOptionTableData option = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(info.option_list[i]);
                optionList.Add(option);
            }
        }
    }
    
    /// <summary>
    /// Builds an unowned, unenchanted item from a table index: uid 0, no extra options, only the
    /// base stat.
    /// </summary>
    public ItemData(int tableIdx)
    {
        dataIndex = 0;
        tableIndex = tableIdx;
        amount = 1;
        enchant_lv = 0;
        enchant_exp = 0;
        special_enchant_lv = 0;
        special_enchant_exp = 0;
        slot = 0;
        isLock = false;
        isNew = true;
        isShowEquipEffect = false;
        isEquipCharacter = false;
        equipedCharDbIndex = 0;
        
        tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableIndex);
        optionList = new List<NobTableData.ItemOptionTableData>();

        NobTableData.ItemOptionTableData firstOption = new NobTableData.ItemOptionTableData();
        firstOption.tableIndex = 0;
        firstOption.statType = tableData.statType;
        firstOption.statValue = tableData.statValue;
        optionList.Add(firstOption);
    }

    /// <summary>
    /// Sums every option whose stat matches. The base option is scaled by the normal enchant
    /// multiplier and then the main enchant multiplier, while extra options only get the normal
    /// enchant multiplier. Example: base Attack 100 with increaseAbility 1.1 and main 1.2 gives
    /// 132; one extra Attack option of 10 gives 11; the result is 143.
    /// </summary>
    public float GetSumStat(NobDefine.CHAR_STAT_TYPE statType)
    {
        float result = 0f;
        float sumStat = 0f;
        // One slot per non-base option; option i accumulates into slot i-1.
        float[] addOption = new float[NobDefine.Constant.MAX_ITEM_OPTION_COUNT - 1];

        if (statType.Equals(optionList[0].statType))
        {
            result += optionList[0].statValue;

            // Level 0 skips the lookup, and a missing enchant row leaves the value unscaled.
            if (enchant_lv > 0)
            {
                NobTableData.ItemEnchantData enchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemEnchantData((int)tableData.grade, enchant_lv);
                if (enchantData != null)
                    result *= enchantData.increaseAbility;
            }

            if (special_enchant_lv > 0)
            {
                NobTableData.ItemMainEnchantData mainEnchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemMainEnchantData(special_enchant_lv);
                if (mainEnchantData != null)
                    result *= mainEnchantData.increaseAbility;
            }
        }

        // Starts at 1 so the base option is not counted twice.
        for (int i = 1; i < optionList.Count; ++i)
        {
            if (optionList[i].statType.Equals(statType))
            {
                addOption[i - 1] += optionList[i].statValue;

                if (enchant_lv > 0)
                {
                    NobTableData.ItemEnchantData enchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemEnchantData((int)tableData.grade, enchant_lv);
                    if (enchantData != null)
                        addOption[i - 1] *= enchantData.increaseAbility;
                }
            }
        }

        for (int i = 0;  i < addOption.Length; ++i)
        {
            sumStat += addOption[i];
        }

        return result + sumStat;
    }

    /// <summary>
    /// Returns the display number for one option, or 0 when the index is past the end of the list.
    /// Example with no enchant rows: a percentage stat of 0.05 shows 5, MoveSpeed 0.002 shows 2,
    /// and AttackSpeed 0.002 shows -2.
    /// </summary>
    public float GetStat(int optionIndex)
    {
        if (optionList.Count <= optionIndex)
            return 0f;

        float result = optionList[optionIndex].statValue;

        // Unlike GetSumStat, the enchant lookup runs even at level 0; a null row leaves the value
        // unscaled.
        NobTableData.ItemEnchantData enchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemEnchantData((int)tableData.grade, enchant_lv);

        if (enchantData != null)
            result *= enchantData.increaseAbility;

        // Only the base option gets the main enchant multiplier.
        if (optionIndex == 0)
        {
            NobTableData.ItemMainEnchantData mainEnchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemMainEnchantData(special_enchant_lv);
            if (mainEnchantData != null)
                result *= mainEnchantData.increaseAbility;
        }

        if (Util.IsPercentageStat(optionList[optionIndex].statType))
            result *= 100f;
        else if (optionList[optionIndex].statType == NobDefine.CHAR_STAT_TYPE.MoveSpeed)
            result *= 1000f;
        else if (optionList[optionIndex].statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
            result *= -1000f;
        else
            result += 0.0001f;

        return result;
    }
}

[System.Serializable]
public class SubItemData : ItemData
{
    private NobTableData.SubItemTableData m_subItemTableData;

    public SubItemData() : base()
    {}

    /// <summary>
    /// Looks up by dataIndex, not tableIndex, and caches a hit. A miss leaves the field null, so
    /// the lookup repeats on the next read.
    /// </summary>
    public NobTableData.SubItemTableData SubItemTableData
    {
        get
        {
            if (m_subItemTableData == null)
                Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(this.dataIndex, out m_subItemTableData);

            return m_subItemTableData;
        }
    }
}
