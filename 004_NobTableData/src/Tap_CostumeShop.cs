/*
 * Runs a costume shop tab. It builds shop entries from the costume shop table, each entry's reward
 * list and the player's owned costumes, fills a scroll list with them, and previews the selected
 * costume's name, stat options and character model. Init looks up the UI, builds the data and
 * selects the first entry while bfirst is set, so that first selection only previews. After Init,
 * clicking a buyable slot sends a purchase request through EventLobbyShop, and
 * UpdateCostumeShopData marks a bought costume unbuyable and refreshes the list. Close and
 * OnDisable hide the character model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NobTableData;
using static noblesse.Define;

public class Tap_CostumeShop : MonoBehaviour
{
	Transform m_transform;

	CostumeShopInvenScrollUI	m_CostumeShopInvenScrollUI;
	UILabel m_lbCharName;
	Transform	m_CostumeOptionBox;
	/// <summary>
	/// Number of option rows found under CostumeOptionBox, and the number of ability entries
	/// ShowCostumeModel reads.
	/// </summary>
	readonly int Max_Costume_Option_Count = 3;

	List<UILabel>	m_lbCostumeOptions;			// 코스튬 옵션
	List<UILabel>	m_lbCostumeValues;			// 코스튬 옵션 값
	List<GameObject> m_lbCostumeOptions_Back;			// 코스튬 옵션 Back

	NoblessButton	m_Btn_NormalCostume;
	/// <summary>
	/// Shop entries keyed by shop table index.
	/// </summary>
	Dictionary<int , CostumeShopData> m_DicCostumeShopData;
	/// <summary>
	/// Entry currently shown; SlotClick sets it.
	/// </summary>
	CostumeShopData m_CurCostumeSlotData;

	/// <summary>
	/// Set by ShowCostumeModel from the costume's equip group and read by OnNormalCostumeClick.
	/// </summary>
	CharTableData	m_CurCharTabledata;											// 임시로 사용하는 캐릭터 테이블 데이타!
	
	public void Init()
	{
		// While this is true, selecting an entry only previews it and sends no purchase request.
		bfirst = true;
		m_transform = transform;

		m_lbCharName = m_transform.FindChild("CharInfos/lb_name").GetComponent<UILabel>();
		m_CostumeOptionBox = m_transform.FindChild("CostumeOptionBox").transform;

		m_lbCostumeOptions = new List<UILabel>();
		m_lbCostumeValues = new List<UILabel>();
		m_lbCostumeOptions_Back = new List<GameObject>();
		for(int i = 0; i < Max_Costume_Option_Count; i++)
		{
			m_lbCostumeOptions.Add(m_transform.FindChild("CostumeOptionBox/lb_option_" + (i + 1).ToString()).GetComponent<UILabel>());
			m_lbCostumeValues.Add(m_transform.FindChild("CostumeOptionBox/lb_value_" + (i + 1).ToString()).GetComponent<UILabel>());
			m_lbCostumeOptions_Back.Add(m_transform.FindChild("CostumeOptionBox/Back_" + (i + 1).ToString()).gameObject);
		}


		// The scroll UI and the labels above must exist before SetCostumeShopData, which selects
		// the first entry and writes to them.
		m_CostumeShopInvenScrollUI = m_transform.FindChild("CostumeInvenScrollUI").GetComponent<CostumeShopInvenScrollUI>();
		m_CostumeShopInvenScrollUI.Init();
		SetCostumeShopData();

		m_Btn_NormalCostume = transform.FindChild("Btn_Panel/Btn_NormalCostume").GetComponent<NoblessButton>();
		m_Btn_NormalCostume.setMethod(gameObject, "OnNormalCostumeClick", string.Empty, string.Empty);

		ResetData();
		bfirst = false;
	}

	void RefreshTest()
	{
		//리프레쉬 실행
		CostumeShopData reqCostumeShopData = new CostumeShopData(3001);
		

		//테스트 구매코스튬
		CostumeShopData resCostumeShopData = new CostumeShopData(3001);




		//서버에서 코스튬 구매후 받아온 데이터로 갱신해서 다음처럼 하면 됨
		CostumeShopData tempCostumeShopData = UpdateCostumeShopData(resCostumeShopData);
	}

	/// <summary>
	/// Every entry with the response's costume index is marked unbuyable, and its grade, costume
	/// index and period type are copied into the response, which is returned after the list is
	/// redrawn. With no match, only the redraw happens.
	/// </summary>
	public CostumeShopData UpdateCostumeShopData(CostumeShopData resCostumeShopData)
	{
		int tableIndex	= resCostumeShopData.tableIndex;
		int costumeIdx	= resCostumeShopData.costumeIdx;

		foreach(var item in m_DicCostumeShopData)
		{
			if(item.Value.costumeIdx == costumeIdx)
			{
				item.Value.isBuyAble = false;
				resCostumeShopData.isBuyAble = false;
				resCostumeShopData.grade = item.Value.grade;
				resCostumeShopData.costumeIdx = item.Value.costumeIdx;
				resCostumeShopData.periodType = item.Value.periodType;
			}
		}
		m_CostumeShopInvenScrollUI.UpdataeSlot(m_DicCostumeShopData);

		return resCostumeShopData;
	}

	public void SetCostumeShopData()
	{
		List<ShopTableData> costumeShopData = Singleton<WorldData>.Instance.m_tableLoader.GetShopDataListByShopType(NobDefine.SHOP_TYPE.COSTUMESHOP);
		
		List<ShopTableData> allShopTable = new List<ShopTableData>();
		allShopTable.AddRange(costumeShopData);
		
		Debuger.Log("(코스튬샵) ShopTable allShopTable.Count  :  " + allShopTable.Count);
		
		Dictionary<int , List<RewardTableData>> dicRewardTable = new Dictionary<int, List<RewardTableData>>();
		
		if(allShopTable.Count > 0)
		{
			for(int i = 0; i < allShopTable.Count; i++)
			{
				// Each shop table index may appear only once, because Dictionary.Add throws on a
				// repeated key.
				dicRewardTable.Add(allShopTable[i].tableIndex , Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(allShopTable[i].rewardIndex));
			}
		}
		
		Debuger.Log("(코스튬샵) RewardTable dicRewardTable.Count  :  " + dicRewardTable.Count);

		Dictionary<int, CostumeTableData> dicCostumeTable = new Dictionary<int, CostumeTableData>();
		
		if(dicRewardTable.Count > 0)
		{
			foreach(var data in dicRewardTable)
			{
				List<RewardTableData> temp = data.Value;

				for(int k = 0; k < temp.Count; k++)
				{
					RewardTableData tempRewardTableData = temp[k];

					// Only costume rewards count, and each shop entry may hold at most one, since
					// a second Add with the same key throws.
					if(tempRewardTableData.category == NobDefine.ITEM_CATEGORY.CostumeItem)
					{
						int costumeTableDataIndex = tempRewardTableData.itemIndex;						
						CostumeTableData costumeTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(costumeTableDataIndex);
						dicCostumeTable.Add(data.Key , costumeTableData);
					}
				}
			}
		}
		
		Debuger.Log("(코스튬샵) CostumeTable dicCostumeTable.Count  :  " + dicCostumeTable.Count);

		m_DicCostumeShopData = new Dictionary<int, CostumeShopData>();



		List<CostumeShopData> ownCostumeData = Singleton<WorldData>.Instance.m_playerData.OwnCostumeList;
		
		// Working copy of owned costume indices; each match is removed as it is found.
		List<int> tempOwnCostumeList = new List<int>();
		
		for(int i = 0; i < ownCostumeData.Count; i++)
		{
			tempOwnCostumeList.Add(ownCostumeData[i].costumeIdx);
		}
		
		Debuger.Log("(코스튬샵) 소유한코스튬 ownCostumeData.Count  :  " + ownCostumeData.Count);
		
		// Entries whose costume lookup returned null are left out of the shop.
		foreach(var data in dicCostumeTable)
		{
			if(data.Value != null)
			{				
				int	dicCostumeTable_shopIdx = data.Key;
				int	dicCostumeTable_costumeIdx = data.Value.tableIndex;

				Debuger.Log("dicCostumeTable_shopIdx  :  " + dicCostumeTable_shopIdx + " , dicCostumeTable_costumeIdx  :  " + dicCostumeTable_costumeIdx);
				
				CostumeShopData temp = new CostumeShopData(dicCostumeTable_shopIdx);
				temp.costumeIdx = dicCostumeTable_costumeIdx;
				temp.isBuyAble = true;
				
				for(int i = 0; i < tempOwnCostumeList.Count; i++)
				{
					if(tempOwnCostumeList[i] == dicCostumeTable_costumeIdx)
					{
						temp.isBuyAble = false;
						tempOwnCostumeList.Remove(dicCostumeTable_costumeIdx);
					}
				}
				// periodType takes the costume row's type, and grade takes its grade.
				temp.periodType = dicCostumeTable[dicCostumeTable_shopIdx].type;
				
				temp.grade = dicCostumeTable[dicCostumeTable_shopIdx].grade;
				
				m_DicCostumeShopData.Add(dicCostumeTable_shopIdx , temp);
			}
		}

		Debuger.Log("(코스튬샵) 가공된 코스튬샵데이터 m_DicCostumeShopData.Count  :  " + m_DicCostumeShopData.Count);

		// Selects the first entry in dictionary enumeration order. SlotClick gets the default
		// isBuyAble of true, so if this runs after Init it also sends a purchase request.
		if(m_DicCostumeShopData.Count > 0 && m_DicCostumeShopData.Values.ToList()[0] != null)
		{
			m_CurCostumeSlotData = m_DicCostumeShopData.Values.ToList()[0];
			SlotClick(m_CurCostumeSlotData);
		}
	}

	public void Draw()
	{

		// Slots call OnSlotClick on this object by name.
		m_CostumeShopInvenScrollUI.CreateSlot(m_DicCostumeShopData, gameObject , "OnSlotClick");
		CostumeTableData costumeTableData = null;

		if(m_CurCostumeSlotData != null)
		{
			costumeTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_CurCostumeSlotData.costumeIdx);
			ShowCostumeModel(Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_CurCostumeSlotData.costumeIdx));
		}

		if(costumeTableData != null)
			ShowCostumeModel(costumeTableData);
	}


	public void Close()
	{
		m_CostumeShopInvenScrollUI.Close();
		ResetData();
		LobbyUIManager.Instance.characterObjectManager.SetActive(false);
	}

	void ResetData()
	{
	}

	void OnDisable()
	{
		// Hides the model whenever the tab is disabled, not only through Close.
		LobbyUIManager.Instance.characterObjectManager.SetActive(false);
	}

	void OnSlotClick (GameObject obj)
	{
		var sd = obj.GetComponent<CostumeShopSlot>();
		// Slots with no data are ignored; an owned costume is passed as unbuyable, so clicking it
		// only previews.
		if(sd.CostumeShopDatas == null)
			return;

		SlotClick(sd.CostumeShopDatas , sd.CostumeShopDatas.isBuyAble);
		m_CostumeShopInvenScrollUI.SetClickedSlot(sd);
	}

	bool bfirst = true;
	void SlotClick(CostumeShopData costumeShopData , bool isBuyAble = true)
	{
		// EventLobbyShop gets the entry before the purchase request below.
		EventLobbyShop.Instance.SetShopData(costumeShopData);
		m_CurCostumeSlotData = costumeShopData;
		
		if(bfirst == false && isBuyAble == true)
		{
			EventLobbyShop.Instance.onPurchaseItemRequest(m_CurCostumeSlotData);
		}
		
		ShowCostumeModel(Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_CurCostumeSlotData.costumeIdx));
	}

	void OnNormalCostumeClick()
	{
		// Returns unless a character is loaded and the costume belongs to that character's group.
		CostumeTableData tempCur_costumeTabledata = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(m_CurCostumeSlotData.costumeIdx);

		if(m_CurCharTabledata == null || tempCur_costumeTabledata.equipGroupIndex != m_CurCharTabledata.groupIndex)
			return;
		// Integer division drops the last digit, e.g. 3017 becomes 3010.
		int normal_costumeIdx = (m_CurCostumeSlotData.costumeIdx / 10) * 10;

		CostumeTableData costumeTabledata_normal = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(normal_costumeIdx);
		m_lbCharName.text = costumeTabledata_normal.name;

		Vector3 posCharacter = new Vector3(-200, -200, 0f);
		// Passes 0 as the last argument, where ShowCostumeModel passes the costume's table index.
		LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_CurCharTabledata, posCharacter, new Vector3(1f, 1.0f, 1.0f), 0);
		LobbyUIManager.Instance.characterObjectManager.SetActive(true);
	}

	void ShowCostumeModel(CostumeTableData costumeTabledata)
	{
		// A null costume changes nothing.
		if(costumeTabledata == null)
		{
			return;
		}

		m_lbCharName.text = costumeTabledata.name;

		// Ability entries are read by position, so the costume needs at least three. A row is
		// shown only when its stat type is above 0, and hidden rows keep their old text.
		for(int i = 0; i < m_lbCostumeOptions.Count; i++)
		{
			bool abValue = costumeTabledata.costumeAbilityDic.Values.ToList()[i].statType > 0;

			if(abValue == true)
			{
				m_lbCostumeOptions[i].text = Util.GetStatTitleName(costumeTabledata.costumeAbilityDic.Values.ToList()[i].statType);
				m_lbCostumeValues[i].text = "+" + costumeTabledata.costumeAbilityDic.Values.ToList()[i].value;
			}

			NGUITools.SetActive(m_lbCostumeOptions[i].gameObject, abValue);
			NGUITools.SetActive(m_lbCostumeValues[i].gameObject, abValue);
			NGUITools.SetActive(m_lbCostumeOptions_Back[i].gameObject, abValue);
		}

		// With no character for the equip group, the labels still update but no model is loaded.
		m_CurCharTabledata = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupDataAsWaken(costumeTabledata.equipGroupIndex);
		if(m_CurCharTabledata == null)
			return;

		// The model is placed at (-200, -200, 0) with unit scale.
		Vector3 posCharacter = new Vector3(-200, -200, 0f);
		LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_CurCharTabledata, posCharacter, new Vector3(1f, 1.0f, 1.0f), costumeTabledata.tableIndex);
		LobbyUIManager.Instance.characterObjectManager.SetActive(true);
	}
}
