/*
 * Builds a character's runtime state from a server item record, a server hero record, or a bare
 * table index, and computes its stats. Each constructor copies the server fields and resolves the
 * character table row. Only when that row is found does it fill skills, equipment and improvement
 * rows. It then picks a costume. GetBaseStat and GetAddStat read these lists, and GetAddStat takes
 * GetBaseStat's result as input for flat set bonuses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NobDefine;
using NobTableData;

[System.Serializable]
public class CharData
{
	public int dbIndex;
	public int tableIndex;
	public int exp;
	public int level;
	public int str;
	public int amount;
	public float strExp;
	public bool isLock;
	public bool isNew;
	public List<ItemData> itemDataList = new List<ItemData>();
	public List<ItemData> SubitemDataList = new List<ItemData>();
	public int transLv;
	public bool goingAventure;
	/// <summary>
	/// Null when the table lookup fails. SetSkillData, GetMaxLevel and the stat methods dereference
	/// it, so they need a resolved row.
	/// </summary>
	public NobTableData.CharTableData tableData;
	public int costumeIndex;
	public Dictionary<NobDefine.SKILL_TYPE, SkillData> skillDic = new Dictionary<NobDefine.SKILL_TYPE, SkillData>();
	public List<NobTableData.CharacterImproveTableData> improveList = new List<NobTableData.CharacterImproveTableData>();

	/// <summary>
	/// Level is clamped to at least 1, so a server level of 0 becomes 1. The item uid is passed to
	/// the equipment builder so each built item records its owner.
	/// </summary>
	public CharData(noblesse.Common.ItemInfo info)
	{
		dbIndex = info.item_uid;
		tableIndex = info.item_id;
		exp = info.exp;
		level = Mathf.Max (1, info.level);
		str = info.enchant_lv;
		amount = info.item_cnt;
		strExp = info.enchant_exp;
		isLock = info.is_lock;
		isNew = true;
		transLv = info.trans_lv;

		// Must run first, because SetSkillData iterates tableData.skillDic. The result is also
		// written as originValue onto the table row object the loader returned.
		SetTableData();
		if(tableData != null)
		{
			SetSkillData(info);
			SetEquipItemData(info.equip_list, info.item_uid);
			SetImproveData(info);
			tableData.originValue = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(tableData.groupIndex);
		}

		// No costume row gives 0. A LIMIT costume is kept only while the player owns it. Any other
		// type is kept as sent.
		NobTableData.CostumeTableData costumeTable = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(info.costume_index);
		
		if(costumeTable == null)
		{
			costumeIndex = 0;
		}
		else if(costumeTable.type == NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT)
		{
			if(Singleton<WorldData>.Instance.m_playerData.IsOwnCostume(info.costume_index))
				costumeIndex = info.costume_index;
			else
				costumeIndex = 0;
		}
		else
		{	
			costumeIndex = info.costume_index;
		}		
	}
	
	/// <summary>
	/// Amount is fixed at 1. Equipment comes from a list of slot indices resolved against the
	/// player's inventory, not from full item records.
	/// </summary>
	public CharData(noblesse.Common.HeroInfo info)
	{
		dbIndex = info.uid;
		tableIndex = info.hero_index;
		exp = info.exp;
		level = Mathf.Max (1, info.level);
		str = info.enchant_lv;
		amount = 1;
		strExp = info.enchant_exp;
		isLock = info.is_lock;
		isNew = true;
		transLv = info.trans_lv;
		
		SetTableData();
		if(tableData != null)
		{
			SetSkillData(info);
			SetEquipItemData(info.slot_list);
			SetImproveData(info);
			tableData.originValue = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(tableData.groupIndex);
		}
		
		NobTableData.CostumeTableData costumeTable = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(info.costume_index);
		
		if(costumeTable == null)
		{
			costumeIndex = 0;
		}
		else if(costumeTable.type == NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT)
		{
			if(Singleton<WorldData>.Instance.m_playerData.IsOwnCostume(info.costume_index))
				costumeIndex = info.costume_index;
			else
				costumeIndex = 0;
		}
		else
		{	
			costumeIndex = info.costume_index;
		}		
	}
		
	/// <summary>
	/// Skills start at enchant 0, and no equipment or improvements are loaded. Amount is never
	/// assigned, so it stays 0.
	/// </summary>
	public CharData(int tableIdx)
	{
		dbIndex = 0;
		tableIndex = tableIdx;
		exp = 0;
		level = 1;
		str = 0;
		strExp = 0;
		isLock = false;
		isNew = true;
		transLv = 0;

		SetTableData();
		if(tableData != null)
		{
			SetSkillData();
			tableData.originValue = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(tableData.groupIndex);
		}

		costumeIndex = 0;
	}

	/// <summary>
	/// Sums the levels of the improvement rows and skips null entries. Rows at levels 2 and 3 give
	/// 5; an empty list gives 0.
	/// </summary>
	public int GetImproveLevel()
	{
		int lv = 0;

		for(int i = 0; i < improveList.Count; ++i)
		{
			if(improveList[i] == null)
				continue;

			lv += improveList[i].level;
		}

		return lv;
	}

	void SetTableData()
	{
		tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(tableIndex);
		// Index 0 is not logged, so a zero index leaves tableData null silently.
		if(tableData == null && tableIndex != 0)
			Debuger.LogError("not found Char Data :" + tableIndex);
	}


	/// <summary>
	/// For each table skill (key is skill type, value is skill id), creates a SkillData at enchant
	/// 0 and keeps it only if its table row resolved. Its enchant comes from any server skill with
	/// the same id; if several match, the last wins. Dictionary.Add throws on a repeated key, so
	/// this runs once per instance.
	/// </summary>
	public void SetSkillData(noblesse.Common.ItemInfo info)
	{
		foreach(var item in tableData.skillDic)
		{
			SkillData skillData = new SkillData(item.Value, 0);
			
			if(skillData.tableData != null)
			{
				if(info != null && info.skill_list != null)
				{
					foreach(noblesse.Common.HeroSkill serverData in info.skill_list)
					{
						// This local shadows the tableIndex field and holds the server skill id,
						// not the character index.
						int tableIndex = serverData.skill_id;
						
						if(tableIndex.Equals(item.Value))
						{
							skillData.enchant = serverData.skill_lv;
						}
					}
				}
				
				skillDic.Add(item.Key, skillData);
			}
		}

	}
	
	
	/// <summary>
	/// Same matching as the ItemInfo overload, reading the hero record's skill list.
	/// </summary>
	public void SetSkillData(noblesse.Common.HeroInfo info)
	{
		foreach(var item in tableData.skillDic)
		{
			SkillData skillData = new SkillData(item.Value, 0);
			
			if(skillData.tableData != null)
			{
				if(info != null && info.skill_list != null)
				{
					foreach(noblesse.Common.HeroSkill serverData in info.skill_list)
					{
						int tableIndex = serverData.skill_id;
						
						if(tableIndex.Equals(item.Value))
						{
							skillData.enchant = serverData.skill_lv;
						}
					}
				}
				
				skillDic.Add(item.Key, skillData);
			}
		}
	}

	/// <summary>
	/// With no server data, every resolved skill keeps enchant 0.
	/// </summary>
	public void SetSkillData()
	{
		foreach(var item in tableData.skillDic)
		{
			SkillData skillData = new SkillData(item.Value, 0);

			if(skillData.tableData != null)
				skillDic.Add(item.Key, skillData);
		}
	}

	void SetEquipItemData(List<noblesse.Common.EquipItem> itemlist, int itemUID)
	{
		if(itemlist.Count == 0)
			return ;

		// At most MAX_EQUIP_ITEM_COUNT plus MAX_EQUIP_SUBITEM_COUNT records are read; any beyond
		// that are ignored.
		for(int i = 0; i < Mathf.Min(itemlist.Count,Constant.MAX_EQUIP_ITEM_COUNT+Constant.MAX_EQUIP_SUBITEM_COUNT); i++)
		{
			ItemData itemData = new ItemData();

			itemData.slot = itemlist[i].slot;
			itemData.tableIndex = itemlist[i].item_id;
			itemData.enchant_lv = itemlist[i].enchant_lv;
			itemData.enchant_exp = itemlist[i].enchant_exp;
			itemData.special_enchant_lv = itemlist[i].main_enchant_lv;
			itemData.special_enchant_exp = itemlist[i].main_enchant_exp;
			itemData.isLock = false;
			itemData.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemlist[i].item_id);
			itemData.equipedCharDbIndex = itemUID;
			
			itemData.optionList = new List<ItemOptionTableData>();
			
			// The first option entry is built from the item's own table stat with tableIndex 0.
			// One entry per server option id follows it.
			ItemOptionTableData itemoption = new ItemOptionTableData();
			itemoption.tableIndex = 0;
			itemoption.statType = itemData.tableData.statType;
			itemoption.statValue = itemData.tableData.statValue;
			
			itemData.optionList.Add(itemoption);
			
			
			if(itemlist[i].option_list != null)
			{
				for(int j = 0; j < itemlist[i].option_list.Count; ++j)
				{
					ItemOptionTableData op = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(itemlist[i].option_list[j]);
					itemData.optionList.Add(op);
				}
			}
				
			// Items go to the main or sub list by item type, not by their position in the server
			// list.
			if (itemData.tableData.type == NobDefine.ITEM_TYPE.Item_SubEquipItem)
			{
				SubitemDataList.Add(itemData);
			}
			else
			{
				itemDataList.Add(itemData);
			}
		}
	}
	
	/// <summary>
	/// Position i below MAX_EQUIP_ITEM_COUNT is looked up in the Item inventory; later positions
	/// use SubItem. Slot numbers are 1-based (i+1). Indices that resolve to nothing are skipped,
	/// which leaves gaps, but the other items keep their own slot numbers.
	/// </summary>
	void SetEquipItemData(List<int> slotList)
	{
		if(slotList.Count == 0)
			return ;
		
		for(int i = 0; i < Mathf.Min(slotList.Count,Constant.MAX_EQUIP_ITEM_COUNT+Constant.MAX_EQUIP_SUBITEM_COUNT); i++)
		{
			ItemData itemData = null;
			
			if( i < Constant.MAX_EQUIP_ITEM_COUNT)
				itemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.Item, slotList[i]);
			else
				itemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.SubItem, slotList[i]);
			
			if( itemData != null)
			{
				itemData.slot = i+1;
				// Writes the slot and owner onto the object returned by the player data lookup.
				itemData.equipedCharDbIndex = dbIndex;
			}
			
			if( itemData == null)
				continue;
			
			if (itemData.tableData.type == NobDefine.ITEM_TYPE.Item_SubEquipItem)
			{
				SubitemDataList.Add(itemData);
			}
			else
			{
				itemDataList.Add(itemData);
			}
		}
	}	


	void SetImproveData(noblesse.Common.ItemInfo info)
	{
		// A null record or list leaves improveList untouched. Otherwise the list is cleared and
		// rebuilt, and ids without a table row are logged and skipped.
		if(info == null || info.remodeling_list == null)
			return;
		
		improveList.Clear();

		for(int i = 0; i < info.remodeling_list.Count; ++i)
		{
			NobTableData.CharacterImproveTableData improveData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(info.remodeling_list[i]);
			
			if(improveData == null)
			{
				Debuger.LogError("Can't Find ImproveData : " + info.remodeling_list[i]);
				continue;
			}
			improveList.Add(improveData);
		}
	}


	void SetImproveData(noblesse.Common.HeroInfo info)
	{
		if(info == null || info.remodeling_list == null)
			return;
		
		improveList.Clear();
		
		for(int i = 0; i < info.remodeling_list.Count; ++i)
		{
			NobTableData.CharacterImproveTableData improveData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(info.remodeling_list[i]);
			
			if(improveData == null)
			{
				Debuger.LogError("Can't Find ImproveData : " + info.remodeling_list[i]);
				continue;
			}
			improveList.Add(improveData);
		}
	}

	/// <summary>
	/// Produces one entry for each value of CHAR_STAT_TYPE, using CalculateBaseStat.
	/// </summary>
	public Dictionary<NobDefine.CHAR_STAT_TYPE, float> GetBaseStat(bool isMonster = false)
	{
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> statList = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();
		
		foreach(NobDefine.CHAR_STAT_TYPE var in System.Enum.GetValues(typeof(NobDefine.CHAR_STAT_TYPE)))
		{
			statList.Add(var, CalculateBaseStat(var, isMonster));
		}
		
		return statList;
	}
	
	/// <summary>
	/// Attack, Defence and HP use (table value + add * rate) * (1 + str * 0.06). Monsters use level
	/// - 1 as the rate; others use the cumulative rate from the exp table at the current level.
	/// Example: atk 100, addAtk 10, monster level 5 gives rate 4 and 140, then str 2 multiplies by
	/// 1.12 for 156.8. Every other stat returns its table value unscaled.
	/// </summary>
	float CalculateBaseStat(NobDefine.CHAR_STAT_TYPE statType, bool isMonster)
	{
		float addStat = 0;
		float sumStatRate = 0;
		
		float originValue = GetTableStatValue(statType);
		
		if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Attack))
		{
			addStat = tableData.addAtk;
			sumStatRate = isMonster ? (level -1) : (Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(level).sumAtkRate);
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Defence))
		{
			addStat = tableData.addDef;
			sumStatRate = isMonster ? (level -1) : (Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(level).sumDefRate);
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint))
		{
			addStat = tableData.addHp;
			sumStatRate = isMonster ? (level -1) : (Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(level).sumHpRate);
		}
		else
		{
			return originValue;
		}

		return (originValue + addStat * sumStatRate) * (1 + str * 0.06f);
	}
	
	public string GetCharLevelString()
	{
		return level >= GetMaxLevel() ? "MAX" : level.ToString();
	}
	
	public int GetMaxLevel()
	{
		// Each transcendence level raises the cap by LEVEL_BY_TRANCENDENCE.
		return tableData.maxLv + transLv * Constant.LEVEL_BY_TRANCENDENCE;
	}
	
	/// <summary>
	/// Bonuses accumulate in this order: main-list item stats, set bonuses, passive and awaken
	/// skill options, improvements, then costume. Sub-list items are not counted. Flat set bonuses
	/// scale the total reached so far, so reordering these steps changes results.
	/// </summary>
	public Dictionary<NobDefine.CHAR_STAT_TYPE, float> GetAddStat(Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList)
	{
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> statList = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();

		foreach(NobDefine.CHAR_STAT_TYPE var in System.Enum.GetValues(typeof(NobDefine.CHAR_STAT_TYPE)))
		{
			statList.Add(var, 0);

			for (int i = 0; i < itemDataList.Count; ++i)
			{
				ItemData itemdata = itemDataList[i];
				statList[var] += itemdata.GetSumStat(var);
			}
		}

		NobTableData.ItemSetData setData;

		// Index setIndex-1 with eight entries means set indices must lie in 1..8. Any other value
		// throws.
		int[] setIndexCount = new int[8];

		for (int i = 0; i < itemDataList.Count; ++i)
		{
			int setIndex = itemDataList[i].tableData.setIndex;
			setIndexCount[setIndex-1]++;
		}
		
		for (int i = 0; i < itemDataList.Count; ++i)
		{
			int setIndex = itemDataList[i].tableData.setIndex;
			setData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(setIndex);
			
			// The item count divided by setData.count is the multiplier, so 4 items in a set of 2
			// give 2. Zeroing the count afterwards applies each set once, even though every member
			// item reaches this check.
			if(setIndexCount[setIndex-1] >= setData.count)
			{
				if (Util.IsPercentageStat(setData.statType))
				{
					// Percentage stats add the rate times the multiplier directly.
					statList[setData.statType] += setData.increaseAbilityRate * (setIndexCount[setIndex-1]/setData.count);
					
					setIndexCount[setIndex-1] = 0;
				}
				else
				{
					// Flat stats grow by base plus accumulated times rate. Base 100, accumulated
					// 20, rate 0.1 and multiplier 1 add 12.
					statList[setData.statType] += (baseStatList[setData.statType] + statList[setData.statType]) 
						* (setData.increaseAbilityRate * (setIndexCount[setIndex-1]/setData.count)) ;
					
					setIndexCount[setIndex-1] = 0;
				}
			}
		}

		// add skill option value
		foreach(var iter in skillDic)
		{
			if(iter.Value != null)
			{
				if(iter.Value.tableData != null)
				{
					if(iter.Value.tableData.type.Equals(NobDefine.SKILL_TYPE.Passive1) || iter.Value.tableData.type.Equals(NobDefine.SKILL_TYPE.Passive2) || iter.Value.tableData.type.Equals(NobDefine.SKILL_TYPE.Awaken) )
					{
						for(int i = 0; i < iter.Value.tableData.options.Length; ++i)
						{
							if(iter.Value.tableData.options[i] == null)
								continue;
							
							// Only unconditional options count, valued by GetReferenceValue at the
							// skill's enchant level.
							if(iter.Value.tableData.options[i].conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
							{
								int enchant = iter.Value.enchant;
								NobDefine.CHAR_STAT_TYPE stat = iter.Value.tableData.options[i].statType;
								
								if(stat != CHAR_STAT_TYPE.None){
									statList[stat] += iter.Value.tableData.options[i].GetReferenceValue(enchant);
								}
							}
						}
					}
				}
			}
		}

		for(int i = 0; i < improveList.Count; ++i)
		{
			NobDefine.CHAR_STAT_TYPE stat = improveList[i].statType;
			float value = improveList[i].value;

			if(stat != CHAR_STAT_TYPE.None)
			{
				// growType 0 adds the value; any other growType subtracts it.
				if(improveList[i].growType.Equals(0))
				{
					statList[stat] += value;
				}
				else
				{
					statList[stat] -= value;
				}
			}
		}
		
		NobTableData.CostumeTableData costumeTable = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(costumeIndex);
		
		// A basic costume (index a multiple of 10, including 0) adds nothing. Otherwise ability
		// entries 1 to 3 are applied, and null entries contribute 0.
		if(!GetBasicCostume() && costumeTable != null)
		{
			for(int i = 1; i <= 3; ++i)
			{
				NobDefine.CHAR_STAT_TYPE stat = (NobDefine.CHAR_STAT_TYPE)(costumeTable.costumeAbilityDic[i] == null ? 0 : costumeTable.costumeAbilityDic[i].statType);
				float value = costumeTable.costumeAbilityDic[i] == null ? 0 : costumeTable.costumeAbilityDic[i].value;
				
				if(stat != CHAR_STAT_TYPE.None)
				{
					statList[stat] += value;
				}
			}
		}
		
		return statList;
	}

	/// <summary>
	/// Maps a stat to its table field. The listed rate-style stats and any unlisted stat return 0.
	/// </summary>
	public float GetTableStatValue(NobDefine.CHAR_STAT_TYPE statType)
	{
		if (statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint))
		{
			return tableData.maxHp;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Attack))
		{
			return tableData.atk;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Defence))
		{
			return tableData.def;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Dodge))
		{
			return tableData.dod;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Hit))
		{
			return tableData.hit;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Critical))
		{
			return tableData.cri;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage))
		{
			return tableData.criDmg;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed))
		{
			return tableData.asp;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.Penetarte))
		{
			return tableData.pen;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackRange))
		{
			return tableData.attackRange;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.MoveSpeed))
		{
			return tableData.moveSpeed;
		}
		else if (statType.Equals(NobDefine.CHAR_STAT_TYPE.CoolTimeRate) || statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseHP)
			|| statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseAtk) || statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseDef)
			|| statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage) || statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage)
			|| statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseCritical) || statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage)
			|| statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreasePenetarte))
		{
			return 0;
		}
		
		return 0;
	}

	public bool GetBasicCostume()
	{
		// Index 120 counts as basic; 121 does not.
		return (costumeIndex % 10).Equals(0);
	}
}
