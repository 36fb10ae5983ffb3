/*
 * Runs the blood stone strengthening window, where the player registers material stones to raise a
 * target stone's basic or special enchant level, paid for in Point_PVP currency. Init must run
 * first: it builds the target, preview and material slots once and binds the buttons by method
 * name. Show then picks a mode and redraws the window. ItemStrengthenSlotUpdate receives the
 * material list and prices it. The strengthen button leads through CheckBloodStoneEnchant,
 * RequestBloodStoneEnchant and a confirm popup to SendBloodStoneEnchant, whose response handler
 * starts the strengthen animation. ResultEnchantData then resets the window and either reopens it
 * or closes it. EnchantItemData, EnchantList and IsSpecialEnchant are shared by every step.
 */
using UnityEngine;
using System.Collections.Generic;

public class OnBloodStoneStrengthen : MonoBehaviour
{
	/// <summary>
	/// Guards Init, so a second call does not clone another set of slots or add more entries to
	/// m_listMaterialSlot.
	/// </summary>
	bool m_IsInit = false;
	Transform m_transform = null;

	/// <summary>
	/// Static, so every instance shares it; closeWindow sets it to true.
	/// </summary>
	public static bool m_isBloodStoneInven = false;

	#region BUTTON
	NoblessButton m_closeBtn = null;
	NoblessButton m_strengthenBtn = null;
	NoblessButton m_btnAuto = null;
	NoblessButton m_btnSpecialEnchant = null;
	NoblessButton m_btnBasicEnchant = null;
	UILabel m_lbEnchantGold = null;
	#endregion

	#region TARGET SLOT
	SlotData m_targetSlotData = null;
	UILabel m_lbTargetName = null;
	UILabel m_lbTargetOption = null;
	UILabel m_lbTargetEnchant = null;
	#endregion

	#region PREVIEW SLOT
	SlotData m_previewSlotData = null;
	UILabel m_lbPreviewName = null;
	UILabel m_lbPreviewOption = null;
	UILabel m_lbPreviewEnchant = null;
	#endregion

	#region SLIDER
	SetSlider m_strengthenPointSlider = null;
	UISprite m_sliderSprite = null;
	UILabel m_sliderLabel = null;
	/// <summary>
	/// Floor of the last finishValue given to SetSliderData (3.7 gives 3). Unlike the preview
	/// label, it is not capped at 5.
	/// </summary>
	public int m_result_enchant = 0;
	#endregion

	#region LIST
	/// <summary>
	/// Filled in index order by Init, MAX_ENCHANT_MATERIAL_COUNT entries. SetSlotClickPosition puts
	/// EnchantList[i] into slot i.
	/// </summary>
	List<SlotData> m_listMaterialSlot = new List<SlotData>();
	#endregion

	/// <summary>
	/// Current materials. ItemStrengthenSlotUpdate stores the caller's list reference rather than a
	/// copy, so the Clear calls in Draw, SpecialDraw and ResultEnchantData also empty that caller's
	/// list.
	/// </summary>
	List<ItemData> EnchantList;
	/// <summary>
	/// Target stone, set by Show. Most methods below dereference it without a null check, so Show
	/// must have run before them.
	/// </summary>
	public ItemData EnchantItemData { get; set; }

	/// <summary>
	/// Selects the special enchant path in SetSliderData, SendBloodStoneEnchant and Show. OnDisable
	/// resets it to false.
	/// </summary>
	public bool IsSpecialEnchant;

	public void Init()
	{
		if (m_IsInit)
			return;

		m_transform = this.transform;
		// One slot prefab is loaded here and cloned for the target slot, the preview slot and each
		// material slot.
		var baseSlot = ResourcesLoader.Load("UI/Common/Slot");
		EnchantList = new List<ItemData>();

		// BUTTON
		m_closeBtn = m_transform.FindChild("Btn_X").GetComponent<NoblessButton>();
		// The handler is given as a method name string plus a target object, so these strings must
		// match the method names below.
		m_closeBtn.setMethod(gameObject, "Close", string.Empty, string.Empty);
		m_strengthenBtn = m_transform.FindChild("Button_Strengthen").GetComponent<NoblessButton>();
		m_strengthenBtn.setMethod(gameObject, "CheckBloodStoneEnchant", string.Empty, string.Empty);
		m_btnAuto = m_transform.FindChild("Button_AutoRegister").GetComponent<NoblessButton>();
		// Unlike the other buttons, auto-register is routed to the EventLobbyCharacter object
		// rather than to this window.
		m_btnAuto.setMethod(EventLobbyCharacter.Instance.gameObject, "AutoSetStoneEnchant", string.Empty, string.Empty);
		m_btnSpecialEnchant = m_transform.FindChild("Btn_SpecialEnchant").GetComponent<NoblessButton>();
		m_btnSpecialEnchant.setMethod(gameObject, "OnClickSpecialEnchant", string.Empty, string.Empty);
		m_btnBasicEnchant = m_transform.FindChild("Btn_BasicEnchant").GetComponent<NoblessButton>();
		m_btnBasicEnchant.setMethod(gameObject, "OnClickBasicEnchant", string.Empty, string.Empty);

		m_lbEnchantGold = m_transform.FindChild("CashAmount/LabelValue").GetComponent<UILabel>();


		// TARGET SLOT
		m_lbTargetName = m_transform.FindChild("BG_1/name").GetComponent<UILabel>();
		m_lbTargetOption = m_transform.FindChild("BG_1/value").GetComponent<UILabel>();
		m_lbTargetEnchant = m_transform.FindChild("DefaultWidget/BG_Slider/beforeValue").GetComponent<UILabel>();

		// The clone is parented first, so the local position and scale copied from BG_1/Default
		// are measured relative to BG_1.
		var cloneSlot = (GameObject)Instantiate(baseSlot);
		cloneSlot.transform.parent = m_transform.FindChild("BG_1").transform;
		cloneSlot.transform.localPosition = m_transform.FindChild("BG_1/Default").transform.localPosition;
		cloneSlot.transform.localScale = m_transform.FindChild("BG_1/Default").transform.localScale;

		m_targetSlotData = cloneSlot.GetComponent<SlotData>();
		m_targetSlotData.Init(true, null, "empty");


		// PREVIEW SLOT
		m_lbPreviewName = m_transform.FindChild("BG_2/name").GetComponent<UILabel>();
		m_lbPreviewOption = m_transform.FindChild("BG_2/value").GetComponent<UILabel>();
		m_lbPreviewEnchant = m_transform.FindChild("DefaultWidget/BG_Slider/afterValue").GetComponent<UILabel>();

		cloneSlot = (GameObject)Instantiate(baseSlot);
		cloneSlot.transform.parent = m_transform.FindChild("BG_2").transform;
		cloneSlot.transform.localPosition = m_transform.FindChild("BG_2/Default").transform.localPosition;
		cloneSlot.transform.localScale = m_transform.FindChild("BG_2/Default").transform.localScale;

		m_previewSlotData = cloneSlot.GetComponent<SlotData>();
		m_previewSlotData.Init(true, null, "empty");

		// SLIDER
		m_strengthenPointSlider = m_transform.FindChild("DefaultWidget/BG_Slider/Slider").GetComponent<SetSlider>();
		m_sliderSprite = m_strengthenPointSlider.transform.FindChild("Sprite").GetComponent<UISprite>();
		m_sliderLabel = m_strengthenPointSlider.transform.FindChild("value").GetComponent<UILabel>();
		m_strengthenPointSlider.Init(m_sliderSprite, m_sliderLabel);

		// MATERIAL SLOT
		for (int i = 0; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
		{
			cloneSlot = (GameObject)Instantiate(baseSlot);
			cloneSlot.name = Util.CombineString("MaterialSlot_", i.ToString());
			cloneSlot.transform.parent = m_transform.FindChild("Background_Material/MaterialGroup/Grid").transform;
			// Slots sit 72 units apart from x = -532, so slot 0 is at -532 and slot 3 at -316, all
			// at y = -207 and 70% scale.
			cloneSlot.transform.localPosition = new Vector3(-532 + (72 * i), -207, 0);
			cloneSlot.transform.localScale = Vector3.one * 0.7f;

			// Finds the clone again through the name and parent set just above, so both of those
			// lines must run before this lookup.
			var name = Util.CombineString("Background_Material/MaterialGroup/Grid/MaterialSlot_", i.ToString());
			SlotData materialSlotData = m_transform.FindChild(name).GetComponent<SlotData>();
			// Material slot clicks are handled by EventLobbyCharacter's OnClickItemSlot, not by
			// this window.
			materialSlotData.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickItemSlot", false);
			m_listMaterialSlot.Add(materialSlotData);
		}

		// The window starts hidden. Show activates it.
		SetActive(false);
		m_IsInit = true;
	}

	/// <summary>
	/// Basic-mode redraw: the target and preview both show the stone's current basic level and
	/// options, the materials are emptied, the price is reset to 0, and the bar shows progress
	/// toward the next basic level.
	/// </summary>
	void Draw(ItemData itemData)
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
		EventLobbyCharacter.Instance.DisEnableEquipCheckObjSetActive();
		EventLobbyCharacter.Instance.CloseStoneInfoBox();

		// Because EnchantList may be the caller's list, clearing it here also empties the list
		// that was passed to ItemStrengthenSlotUpdate.
		EnchantList.Clear();

		// TARGET SLOT
		m_lbTargetName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
		m_lbTargetEnchant.text = Util.CombineString("+", itemData.enchant_lv.ToString());
		m_lbTargetOption.text = Util.GetMakeStringBloodStone(itemData);


		// PREVIEW SLOT
		m_lbPreviewName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
		m_lbPreviewEnchant.text = Util.CombineString("+", itemData.enchant_lv.ToString());
		m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);

		// MATERIAL SLOT
		for (int i = 0; i < m_listMaterialSlot.Count; i++)
		{
			m_listMaterialSlot[i].SetItemData(null, false, false, true);
		}
		for (int i = 0; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
		{
			// This loop indexes up to MAX_ENCHANT_MATERIAL_COUNT, which relies on Init having
			// created exactly that many slots.
			m_listMaterialSlot[i].Reset();
		}

		// ENCHANT PRICE LABEL
		m_lbEnchantGold.text = "0";

		// At the level cap there is no next level to divide by, so the bar is drawn full with a
		// "0%" label.
		if (itemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
		{
			m_sliderSprite.fillAmount = 1f;
			m_sliderLabel.text = "0%";
		}
		else
        {
			// Ratio of current exp to the exp needed for the next level; for example, 30 of 120
			// fills a quarter of the bar and shows "25.00%" ("N2" keeps two decimals).
			float expRatio = itemData.enchant_exp / EventLobbyCharacter.Instance.GetNeedExp((int)itemData.tableData.grade, itemData.enchant_lv + 1);
			m_sliderSprite.fillAmount = expRatio;
			m_sliderLabel.text = Util.CombineString(((float)(expRatio*100f)).ToString("N2"), "%");
		}
	}

	/// <summary>
	/// RequestBloodStoneEnchant stops without opening the confirm popup while this returns true.
	/// </summary>
	public bool GetIsCharging()
	{
		return m_strengthenPointSlider.IsCharging();
	}

	/// <summary>
	/// True from the moment a strengthen response arrives until ResultEnchantData finishes, and
	/// reset to false at once when the server reports failure.
	/// </summary>
	bool m_isEnchantProcess;
	public bool GetIsEnchantProcess()
	{
		return m_isEnchantProcess;
	}

	/// <summary>
	/// Animates the bar from startValue to finishValue and previews the result. The integer part of
	/// finishValue is taken as the resulting level: it is written into the item for a moment,
	/// GetStat is read at that level and compared with the baseline, and the old level is then
	/// restored. For example, from level 2 a finishValue of 3.4 previews level 3 and shows the stat
	/// gain from 2 to 3.
	/// </summary>
	public void SetSliderData(ItemData itemData, NobDefine.Slider_Type type, float startValue, float finishValue, float speed = 1)
	{
		m_strengthenPointSlider.SetData(type, startValue, finishValue, speed);
		// Above MAX_ITEM_ENCHANT the label is the literal "+5"; otherwise it is the floored value,
		// so 2.8 shows "+2".
		m_lbPreviewEnchant.text = finishValue > NobDefine.Constant.MAX_ITEM_ENCHANT ? "+5" : Util.CombineString("+", Mathf.Floor(finishValue).ToString());
		m_result_enchant = (int)Mathf.Floor(finishValue);

		List<float> baseValue = new List<float>(); 

		// Captures every option's stat at the current level before any level is changed.
		// Percentage stats are rounded to two decimals and the rest to whole numbers, so later
		// deltas are measured against these rounded values.
		for (int i = 0; i < itemData.optionList.Count; i++)
		{
			float retValue = 0;
			NobDefine.CHAR_STAT_TYPE type2 = itemData.optionList[i].statType;

			if (Util.IsPercentageStat(type2))
			{
				retValue = itemData.GetStat(i);
				retValue = Util.Round(retValue, 2); // 소숫점 둘째자리까지
			}
			else
			{
				retValue = itemData.GetStat(i);
				retValue = Mathf.Round(retValue); // 정수
			}

			baseValue.Add(retValue);
		}

		m_lbPreviewOption.text = string.Empty;

		// 강화 시도 전 레벨...
		int baseLevel = IsSpecialEnchant ? itemData.special_enchant_lv : itemData.enchant_lv;

		if (IsSpecialEnchant)
		{
			// Temporary write. GetStat reads the level from the item, so the preview level has to
			// be stored on it.
			itemData.special_enchant_lv = finishValue > NobDefine.Constant.MAX_ITEM_ENCHANT ? 5 : (int)Mathf.Floor(finishValue);
	
			// 강화 전과 후의 LEVEL 이 동일할 경우
			if (baseLevel == itemData.special_enchant_lv)
			{
				m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);
			}
			else
			{
				float changeValue = 0f;

				// 강화 수치 조각형
				for (int i = 0; i < itemData.optionList.Count; i++)
				{
					changeValue = 0f;

					// Separates options with line breaks but puts none before the first one.
					if (i > 0)
						m_lbPreviewOption.text += "\n";

					string statTitleKorName = Util.GetStatTitleName(itemData.optionList[i].statType);

					// In special mode only option 0, the base option, shows a delta. Every later
					// option shows only its baseline value, in a green shade if isBestValue and in
					// the normal text colour otherwise.
					if (Util.IsPercentageStat(itemData.optionList[i].statType))
					{
						// 기본 옵션일 경우
						if ( i == 0)
						{
							changeValue = itemData.GetStat(i) - baseValue[i];
							changeValue = Util.Round(changeValue, 2);

							m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "%[-] ([00FF0C]+", changeValue.ToString(), "%)[-]");
						}
						else
						{
							// Best 옵션일 경우
							if (itemData.optionList[i].isBestValue)
								m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [2EED1F]", baseValue[i].ToString(), "%[-]");
							else
								m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "%[-]");

						}
					}
					else
					{
						// 기본 옵션일 경우
						if (i == 0)
						{
							changeValue = itemData.GetStat(i) - baseValue[i];
							changeValue = Util.Round(changeValue, 2);

							// For AttackSpeed the "+" prefix is left out, so the delta is shown
							// with only its own sign.
							if (itemData.optionList[i].statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
								m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-] ([00FF0C]", changeValue.ToString(), ")[-]");
							else
								m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-] ([00FF0C]+", changeValue.ToString(), ")[-]");

						}
						else
						{
							// Best 옵션일 경우
							if (itemData.optionList[i].isBestValue)
							{
								if (itemData.optionList[i].statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [2EED1F]", baseValue[i].ToString(), "[-]");
								else
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [2EED1F]", baseValue[i].ToString(), "[-]");
							}
							else
							{
								if (itemData.optionList[i].statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-]");
								else
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-]");
							}


						}
					}

				}
			}

			// 원래 레벨로 돌림
			itemData.special_enchant_lv = baseLevel;


		}
		else
		{
			// In basic mode every option line, not only the base one, shows its delta against the
			// baseline.
			itemData.enchant_lv = finishValue > NobDefine.Constant.MAX_ITEM_ENCHANT ? 5 : (int)Mathf.Floor(finishValue);
			

			// 강화 전과 후의 LEVEL 이 동일할 경우
			if (baseLevel == itemData.enchant_lv)
			{
				m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);
			}
			else
			{
				float changeValue = 0f;

				// 강화 수치 조각형
				for (int i = 0; i < itemData.optionList.Count; i++)
				{
					changeValue = 0f;

					if (i > 0)
						m_lbPreviewOption.text += "\n";

					string statTitleKorName = Util.GetStatTitleName(itemData.optionList[i].statType);

					if (Util.IsPercentageStat(itemData.optionList[i].statType))
					{

						// Delta between the stat at the preview level and the rounded baseline,
						// itself rounded to two decimals; for example, 12.5 minus 12.0 shows
						// "+0.5%".
						changeValue = itemData.GetStat(i) - baseValue[i];
						changeValue = Util.Round(changeValue, 2);
						
						// 기본 옵션일 경우
						if (i == 0)
						{
							m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "%[-] ([00FF0C]+", changeValue.ToString(), "%)[-]"); 
						}
						else
						{
							// Best 옵션일 경우
							if (itemData.optionList[i].isBestValue)
							m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [2EED1F]", baseValue[i].ToString(), "%[-] ([00FF0C]+", changeValue.ToString(), "%)[-]"); 
							else
							m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "%[-] ([00FF0C]+", changeValue.ToString(), "%)[-]"); 
						}
					}
					else
					{
						changeValue = itemData.GetStat(i) - baseValue[i];
						changeValue = Util.Round(changeValue, 2);

						// 기본 옵션일 경우
						if (i == 0)
						{
							if (itemData.optionList[i].statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
								m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-] ([00FF0C]", changeValue.ToString(), ")[-]");
							else
								m_lbPreviewOption.text += Util.CombineString("[E6DFB9]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-] ([00FF0C]+", changeValue.ToString(), ")[-]");

						}
						else
						{
							// Best 옵션일 경우
							if (itemData.optionList[i].isBestValue)
							{
								if (itemData.optionList[i].statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [2EED1F]", baseValue[i].ToString(), "[-] ([00FF0C]", changeValue.ToString(), ")[-]");
								else
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [2EED1F]", baseValue[i].ToString(), "[-] ([00FF0C]+", changeValue.ToString(), ")[-]");
							}
							else
							{
								if (itemData.optionList[i].statType == NobDefine.CHAR_STAT_TYPE.AttackSpeed)
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-] ([00FF0C]", changeValue.ToString(), ")[-]");
								else
									m_lbPreviewOption.text += Util.CombineString("[BCFF00]", statTitleKorName, "[-] : [E6DFB9]", baseValue[i].ToString(), "[-] ([00FF0C]+", changeValue.ToString(), ")[-]");
							}


						}
					}

				}
			}
			// Restores the real basic level, for the same reason as in the special branch.
			itemData.enchant_lv = baseLevel;

		}
	}

	/// <summary>
	/// A null item returns without any change. When opened from the lobby, an SS stone whose basic
	/// level is maxed opens in special mode and every other stone opens in basic mode. Otherwise
	/// the current mode is kept, which is how ResultEnchantData reopens the window after
	/// strengthening. The OnClick handlers may refuse with a toast and skip the redraw, but the
	/// slots are still filled and the window is still shown.
	/// </summary>
	public void Show(ItemData itemData, bool isLobbyOpen)
	{
		if (itemData == null)
			return;

		// Tutorial
		Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.BloodstoneStrengthen);

		// Must be set before the OnClick calls, because both read it.
		EnchantItemData = itemData;
		// Marks the lobby as strengthening. OnDisable and closeWindow set it back to INVEN.
		EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.STRENGTHEN;

		if(isLobbyOpen)
		{
			if (EnchantItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
			{
				if (EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
					OnClickSpecialEnchant();
				else
                    OnClickBasicEnchant();
			}
			else
			{
				OnClickBasicEnchant();
			}
		}
		else
		{
			if (IsSpecialEnchant)
				OnClickSpecialEnchant();
			else
				OnClickBasicEnchant();
		}

		// 강화 타겟 슬롯
		m_targetSlotData.SetItemData(EnchantItemData, false, false, true);

		// 미리보기 슬롯
		m_previewSlotData.SetItemData(EnchantItemData, false, false, true);

		// 강화 시 차감 골드 수치
		m_lbEnchantGold.text = "0";

		SetActive(true);
	}

	#region Util
	/// <summary>
	/// 아이템이 재료로 들어가 있는지 여부
	/// </summary>
	public bool IncludeMaterial(int dataIndex)
	{
		// Linear scan by dataIndex over the registered materials; an empty list returns false.
		for (int i = 0; i < EnchantList.Count; i++)
		{
			if (EnchantList[i].dataIndex == dataIndex)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the live list, so changes the caller makes show up here.
	/// </summary>
	public List<ItemData> GetEnchatMaterialList()
	{
		return EnchantList;
	}

	/// <summary>
	/// The Instance null check matters on teardown. Resetting IsSpecialEnchant means a later Show
	/// with isLobbyOpen false starts in basic mode.
	/// </summary>
	void OnDisable()
    {
		if(EventLobbyCharacter.Instance != null)
			EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.INVEN;

		IsSpecialEnchant = false;
	}

	void SetActive(bool b)
	{
		NGUITools.SetActive(gameObject, b);
	}

	/// <summary>
	/// When the stone is not equipped (equipedCharDbIndex is 0), it is added back to the player's
	/// item data. The item list is then refreshed, the window hidden, and the blood stone info tab
	/// opened.
	/// </summary>
	public void closeWindow()
	{
		m_isBloodStoneInven = true;

		EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.INVEN;

		if (EnchantItemData.equipedCharDbIndex.Equals(0))
		{
			// 인벤토리에 장비중이던 아이템 캐릭터에게 되돌리기 (무기, 방어구 전용)
			Singleton<WorldData>.Instance.m_playerData.AddItemData(EnchantItemData);
		}

		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);

		SetActive(false);
		
		EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Info);
       
    }

	/// <summary>
	/// Bound by name to the close button and to the confirm popup's close callback, and called by
	/// ResultEnchantData once the stone is maxed.
	/// </summary>
	void Close()
	{
		closeWindow();
	}

	#endregion

	#region ITEM STRENGTHEN

	/// <summary>
	/// Stores the new material list and prices it from the target's grade: unit price times
	/// material count, so three materials on a grade-B target cost three times
	/// ITEM_ENCHANT_GRADE_B. A grade outside the switch costs 0. The strengthen button is enabled
	/// only when at least one material is registered.
	/// </summary>
	public void ItemStrengthenSlotUpdate(List<ItemData> itemList)
	{

		EnchantList = itemList;
		if(EnchantList.Count == 0)
			EventLobbyCharacter.Instance.CloseStoneInfoBox();
		m_strengthenBtn.GetComponent<BoxCollider>().enabled = EnchantList.Count > 0 ? true : false;
		m_strengthenBtn.GetComponent<UISprite>().color = EnchantList.Count > 0 ? Color.white : Color.gray;

		int usePrice = 0;

		switch (EnchantItemData.tableData.grade)
		{
			case NobDefine.ITEM_GRADE.D:  usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_D * EnchantList.Count;  break;
			case NobDefine.ITEM_GRADE.C:  usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_C * EnchantList.Count;  break;
			case NobDefine.ITEM_GRADE.B:  usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_B * EnchantList.Count;  break;
			case NobDefine.ITEM_GRADE.A:  usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_A * EnchantList.Count;  break;
			case NobDefine.ITEM_GRADE.S:  usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_S * EnchantList.Count;  break;
			case NobDefine.ITEM_GRADE.SS: usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_SS * EnchantList.Count; break;
		}

		// Places the materials into the first slots and marks them as selected in the scroll list.
		SetSlotClickPosition();

		// Slots past the material count are reset and hidden, so removing a material clears its
		// old slot.
		for (int i = EnchantList.Count; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
		{
			m_listMaterialSlot[i].Reset();
			NGUITools.SetActive(m_listMaterialSlot[i].gameObject, false);
		}
		m_lbEnchantGold.text = Util.IntToStrBySpecificCulture(usePrice);
		// The price turns red when the player's Point_PVP balance is below it. A balance equal to
		// the price stays white.
		m_lbEnchantGold.color = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP) >= usePrice ? Color.white : Color.red;

		// item 등록이 바뀔 때 마다, 재료 슬롯 reset
		for (int i = EnchantList.Count; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
			m_listMaterialSlot[i].Reset();
	}

	/// <summary>
	/// Clears every scroll-list selection, then places materials in order: EnchantList[i] goes into
	/// slot i and is reselected. Entries beyond MAX_ENCHANT_MATERIAL_COUNT are neither placed nor
	/// reselected.
	/// </summary>
	public void SetSlotClickPosition()
	{
		int slotLocateCount = 0;
		EventLobbyCharacter.Instance.m_ItemScrollList.RemoveSelectedSlotAll();
		for (int i = 0; i < EnchantList.Count; i++)
		{
			if (slotLocateCount < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
				m_listMaterialSlot[slotLocateCount].SetItemData(EnchantList[i], false, false, true);
				EventLobbyCharacter.Instance.ShowStoneInfoBoxPosition(m_listMaterialSlot[slotLocateCount].gameObject, EnchantList[i]);
				
				EventLobbyCharacter.Instance.m_ItemScrollList.AddSelectedSlot(EnchantList[i]);
				slotLocateCount++;
			}
		}
	}

	/// <summary>
	/// An empty list or a missing target only shows a toast. If any material's grade sorts above B
	/// in ITEM_GRADE, a two-button confirm is shown whose accept calls RequestBloodStoneEnchant;
	/// otherwise the request goes ahead directly.
	/// </summary>
	void CheckBloodStoneEnchant()
	{
		if (EnchantItemData == null || EnchantList.Count == 0)
        {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_265")); // 강화할 항목을 등록해주시기 바랍니다.
			return;
		}
			
		bool isHighGrade = false;

		for (int i = 0; i < EnchantList.Count; i++)
		{
			if (EnchantList[i].tableData.grade > NobDefine.ITEM_GRADE.B)
			{
				isHighGrade = true;
				break;
			}
		}

        if (isHighGrade)
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_266"), 26, gameObject, "RequestBloodStoneEnchant", null, "CloseWindow");
		else
			RequestBloodStoneEnchant();
	}

	/// <summary>
	/// Closes the message box first, since this is also the confirm dialog's accept handler. Then
	/// it checks the cost and opens the final popup, which calls SendBloodStoneEnchant.
	/// </summary>
	void RequestBloodStoneEnchant()
	{
		CommonMsgBox.close();

		// 차감시킬 가격이
		if (EnchantPriceCheck())
		{
			// While the slider is still charging, this returns silently with no toast.
			if (GetIsCharging())
				return;
			
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.BloodStone_Enchant, false, gameObject, "SendBloodStoneEnchant", string.Empty, string.Empty, null, "Close");
		}
		else
		{
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
		}
	}

	/// <summary>
	/// Uses the same grade-times-count price as ItemStrengthenSlotUpdate, so the two switches must
	/// be changed together. A balance exactly equal to the price passes. A null or empty list
	/// fails.
	/// </summary>
	bool EnchantPriceCheck()
	{
		if (EnchantList == null)
			return false;

		if (EnchantList.Count == 0)
			return false;

		int usePrice = 0;

		switch (EnchantItemData.tableData.grade)
		{
			case NobDefine.ITEM_GRADE.D: usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_D * EnchantList.Count; break;
			case NobDefine.ITEM_GRADE.C: usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_C * EnchantList.Count; break;
			case NobDefine.ITEM_GRADE.B: usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_B * EnchantList.Count; break;
			case NobDefine.ITEM_GRADE.A: usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_A * EnchantList.Count; break;
			case NobDefine.ITEM_GRADE.S: usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_S * EnchantList.Count; break;
			case NobDefine.ITEM_GRADE.SS: usePrice = NobDefine.PriceConstant.ITEM_ENCHANT_GRADE_SS * EnchantList.Count; break;
		}

		if (usePrice > Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Builds the strengthen request. Special mode uses EQUIP_ENCHANT_MAIN and basic mode uses
	/// ENCHANT_EQUIP_ITEM, each with its own payload and response handler. Type 2 targets an
	/// unequipped stone by its own dataIndex. Type 1 targets an equipped stone by its character's
	/// index plus its slot. Pending equip-enchant event quest actions are attached when there are
	/// any.
	/// </summary>
	void SendBloodStoneEnchant()
	{
		List<int> listData = new List<int>();
		noblesse.Request sendData = new noblesse.Request();

		if (IsSpecialEnchant)
        {
			sendData.command = noblesse.Request.Command.EQUIP_ENCHANT_MAIN;
			sendData.equip_enchant_main = new noblesse.Request.EquipEnchantMain();
			sendData.equip_enchant_main.event_info = new noblesse.Common.EventQuestAction();

			List<noblesse.Common.EventQuestAction.UpdateAction> actionList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT);

			if (actionList.Count == 0)
				sendData.equip_enchant_main.event_info.event_update = false;
			else
			{
				sendData.equip_enchant_main.event_info.event_update = true;
				sendData.equip_enchant_main.event_info.update_list.AddRange(actionList);
			}

			listData.Clear();
			for (int i = 0; i < EnchantList.Count; i++)
			{
				listData.Add((int)EnchantList[i].dataIndex);
			}

			if (EnchantItemData.equipedCharDbIndex == 0)
			{
				sendData.equip_enchant_main.type = 2;
				sendData.equip_enchant_main.target_uid = EnchantItemData.dataIndex;
				sendData.equip_enchant_main.material_list.AddRange(listData);
			}

			else
			{
				sendData.equip_enchant_main.type = 1;
				sendData.equip_enchant_main.target_uid = EnchantItemData.equipedCharDbIndex;
				sendData.equip_enchant_main.slot = EnchantItemData.slot;
				sendData.equip_enchant_main.material_list.AddRange(listData);
			}

			// The same handler is passed for both callbacks, so it branches on res.result itself.
			Singleton<NetWork.NetworkManager>.Instance.Send(sendData, ReceiveBloodStoneEnchantMainOption, ReceiveBloodStoneEnchantMainOption);
		}
		else
        {
			sendData.command = noblesse.Request.Command.ENCHANT_EQUIP_ITEM;
			sendData.enchant_equip_item = new noblesse.Request.EnchantEquipItem();
			sendData.enchant_equip_item.event_info = new noblesse.Common.EventQuestAction();

			List<noblesse.Common.EventQuestAction.UpdateAction> actionList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT);

			if (actionList.Count == 0)
				sendData.enchant_equip_item.event_info.event_update = false;
			else
			{
				sendData.enchant_equip_item.event_info.event_update = true;
				sendData.enchant_equip_item.event_info.update_list.AddRange(actionList);
			}

			listData.Clear();
			for (int i = 0; i < EnchantList.Count; i++)
			{
				listData.Add((int)EnchantList[i].dataIndex);
			}

			if (EnchantItemData.equipedCharDbIndex == 0)
			{
				sendData.enchant_equip_item.type = 2;
				sendData.enchant_equip_item.target_uid = EnchantItemData.dataIndex;
				sendData.enchant_equip_item.material_list.AddRange(listData);
			}

			else
			{
				sendData.enchant_equip_item.type = 1;
				sendData.enchant_equip_item.target_uid = EnchantItemData.equipedCharDbIndex;
				sendData.enchant_equip_item.slot = EnchantItemData.slot;
				sendData.enchant_equip_item.material_list.AddRange(listData);
			}


			Singleton<NetWork.NetworkManager>.Instance.Send(sendData, ReceiveBloodStoneEnchant, ReceiveBloodStoneEnchant);
		}
	}

	/// <summary>
	/// Applies a basic strengthen response. On success, the server's level, exp and honor cost are
	/// applied, every material is removed from the player's items, the strengthen button is
	/// disabled and the animation is started. On failure, the flag is cleared and a toast is shown,
	/// specific for lack of honor or max enchant and the raw result name otherwise.
	/// </summary>
	void ReceiveBloodStoneEnchant(noblesse.Response res)
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		m_isEnchantProcess = true;

		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(EnchantList.Count);
			EnchantItemData.enchant_lv = res.enchant_equip_item.enchant_lv;
			EnchantItemData.enchant_exp = res.enchant_equip_item.enchant_exp;

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, -res.enchant_equip_item.use_honor);

			// 재료
			for (int i = 0; i < EnchantList.Count; i++)
			{
				Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.Item, EnchantList[i].dataIndex);
			}
			
			SetButtonState(false);
			// Caps the animated slot count at the number of slots; a longer list still has all of
			// its materials removed above.
			int countMaterial = EnchantList.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT ? NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT : EnchantList.Count;
			EventLobbyCharacter.Instance.StartStrengthenProcess(m_listMaterialSlot, m_previewSlotData.transform, countMaterial, NobDefine.INVENTORY_TYPE.Item, res.enchant_equip_item.enchant_lv);

		}
		else
		{
			m_isEnchantProcess = false;

			switch (res.result)
			{
				case noblesse.Response.Result.HONOR_POINT_LACK:
					// 보유한 명예점수가 부족합니다.
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
					break;
				case noblesse.Response.Result.MAX_ENCHANT:
					// 이미 최대치까지 강화된 아이템입니다.
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
					break;
				default:
					CommonMsgBox.ShowToastMessage(res.result.ToString());
					break;
			}
		}
	}

	/// <summary>
	/// Same flow as ReceiveBloodStoneEnchant, but it writes the special enchant level and exp and
	/// reads the equip_enchant_main response.
	/// </summary>
	void ReceiveBloodStoneEnchantMainOption(noblesse.Response res)
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		m_isEnchantProcess = true;

		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(EnchantList.Count);
			EnchantItemData.special_enchant_lv = res.equip_enchant_main.enchant_lv;
			EnchantItemData.special_enchant_exp = res.equip_enchant_main.enchant_exp;

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, -res.equip_enchant_main.use_honor);

			// 재료
			for (int i = 0; i < EnchantList.Count; i++)
			{
				Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.Item, EnchantList[i].dataIndex);
			}

			SetButtonState(false);
			int countMaterial = EnchantList.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT ? NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT : EnchantList.Count;
			EventLobbyCharacter.Instance.StartStrengthenProcess(m_listMaterialSlot, m_previewSlotData.transform, countMaterial, NobDefine.INVENTORY_TYPE.Item, res.equip_enchant_main.enchant_lv);

		}
		else
		{
			m_isEnchantProcess = false;

			switch (res.result)
			{
				case noblesse.Response.Result.HONOR_POINT_LACK:
					// 보유한 명예점수가 부족합니다.
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
					break;
				case noblesse.Response.Result.MAX_ENCHANT:
					// 이미 최대치까지 강화된 아이템입니다.
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
					break;
				default:
					CommonMsgBox.ShowToastMessage(res.result.ToString());
					break;
			}
		}
	}

	/// <summary>
	/// Resets the window after strengthening: the material list is cleared, the button re-enabled,
	/// every slot reset and hidden, and an equipped stone's character display redrawn. The window
	/// then closes when the stone can go no further: for SS that means both levels are at MAX, for
	/// other grades the basic level. Otherwise Show reopens it in the current mode.
	/// </summary>
	public void ResultEnchantData()
	{
		EnchantList.Clear();
		m_lbEnchantGold.text = "0";

		SetButtonState(true);

		for (int i = 0; i < m_listMaterialSlot.Count; i++)
		{
			m_listMaterialSlot[i].Reset();
			NGUITools.SetActive(m_listMaterialSlot[i].gameObject, false);
		}

		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);

		if (EnchantItemData.equipedCharDbIndex != 0)
		{
			EventLobbyCharacter.Instance.DrawEquipBloodStone(EnchantItemData.equipedCharDbIndex);
		}

		m_isEnchantProcess = false;

		if (EnchantItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
		{
			if(EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT && EnchantItemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
				Close();
			}
            else
            {
				Show(EnchantItemData, false);
			}
		}
		else
        {
			if (EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
				Close();
            }
			else
            {
				Show(EnchantItemData, false);
			}
		}
	}

	/// <summary>
	/// return 0 - 고단계 재료, 강화 재료 체크 안됨  / return 1 - 고단계 재료 체크 / return 2 - 강화 재료 체크
	/// </summary>
	public int HighMaterialCheck()
	{
		for (int i = 0; i < EnchantList.Count; i++)
		{
			if (EnchantList[i].tableData.grade > NobDefine.ITEM_GRADE.A)
			{
				return 1;
			}
			else if(EnchantList[i].enchant_lv > 0)
            {
				return 2;
            }
		}
		return 0;
	}

	public void SetButtonState(bool isActive)
	{
		m_strengthenBtn.GetComponent<BoxCollider>().enabled = isActive;
		// A disabled button is drawn gray and an enabled one white.
		m_strengthenBtn.GetComponent<UISprite>().color = isActive == false? Color.gray : Color.white;
	}

    #endregion

    #region SPECIAL ENCHANT

    /// <summary>
    /// Refuses with a toast once the basic level is maxed. Otherwise it marks the basic tab as
    /// selected (BTN_012 with a black label), switches to basic mode and refreshes the current exp
    /// before redrawing.
    /// </summary>
    void OnClickBasicEnchant()
    {
		if (EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
			CommonMsgBox.ShowToastMessageByStringKey("00098");
			return;
		}

        m_btnSpecialEnchant.GetComponent<UISprite>().spriteName = "BTN_011";
        m_btnSpecialEnchant.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
        m_btnBasicEnchant.GetComponent<UISprite>().spriteName = "BTN_012";
        m_btnBasicEnchant.transform.FindChild("Label").GetComponent<UILabel>().color = Color.black;
        IsSpecialEnchant = false;

        EventLobbyCharacter.Instance.SetCurrentEnchantExp();

        Draw(EnchantItemData);
    }

	/// <summary>
	/// Special mode needs a grade of at least SS by enum comparison and a special level below MAX.
	/// Otherwise a toast is shown and nothing changes.
	/// </summary>
	void OnClickSpecialEnchant()
    {
        if(EnchantItemData.tableData.grade < NobDefine.ITEM_GRADE.SS)
        {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("00206"));
			return;
		}

		if (EnchantItemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
			CommonMsgBox.ShowToastMessageByStringKey("00098");
			return;
		}

		m_btnSpecialEnchant.GetComponent<UISprite>().spriteName = "BTN_012";
        m_btnSpecialEnchant.transform.FindChild("Label").GetComponent<UILabel>().color = Color.black;
        m_btnBasicEnchant.GetComponent<UISprite>().spriteName = "BTN_011";
        m_btnBasicEnchant.transform.FindChild("Label").GetComponent<UILabel>().color = Color.white;
        IsSpecialEnchant = true;

        EventLobbyCharacter.Instance.SetCurrentEnchantExp();

        SpecialDraw(EnchantItemData);
    }

    /// <summary>
    /// Mirrors Draw using the special level and exp. GetSpecialNeedExp is not given the grade, and
    /// unlike Draw this does not call DisEnableEquipCheckObjSetActive.
    /// </summary>
    void SpecialDraw(ItemData itemData)
    {
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
        EventLobbyCharacter.Instance.CloseStoneInfoBox();

        EnchantList.Clear();

        // TARGET SLOT
        m_lbTargetName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
        m_lbTargetEnchant.text = Util.CombineString("+", itemData.special_enchant_lv.ToString());
        m_lbTargetOption.text = Util.GetMakeStringBloodStone(itemData);


        // PREVIEW SLOT
        m_lbPreviewName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
        m_lbPreviewEnchant.text = Util.CombineString("+", itemData.special_enchant_lv.ToString());
        m_lbPreviewOption.text = Util.GetMakeStringBloodStone(itemData);

        // MATERIAL SLOT
        for (int i = 0; i < m_listMaterialSlot.Count; i++)
        {
            m_listMaterialSlot[i].SetItemData(null, false, false, true);
        }
        for (int i = 0; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
        {
            m_listMaterialSlot[i].Reset();
        }

        // ENCHANT PRICE LABEL
        m_lbEnchantGold.text = "0";

        if (itemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            m_sliderSprite.fillAmount = 1f;
            m_sliderLabel.text = "0%";
        }
        else
        {
            // Special-level progress is computed like the basic ratio in Draw; for example, 45 of
            // 90 exp shows "50.00%".
            float expRatio = itemData.special_enchant_exp / EventLobbyCharacter.Instance.GetSpecialNeedExp(itemData.special_enchant_lv + 1);
            m_sliderSprite.fillAmount = expRatio;
            m_sliderLabel.text = Util.CombineString(((float)(expRatio * 100f)).ToString("N2"), "%");
        }
    }

    #endregion
}
