/*
 * Runs the character enhancement screen: the player picks a target character, registers other
 * characters as materials, previews the resulting level and stat change, and sends the enhancement
 * request. Draw resets the screen and sets EnchantTargetIndex. Manual or automatic registration
 * then fills dic_enchant, and each change recomputes the projected level with GetEnchantExp,
 * redraws the slider, the after-stats and the gold price. CheckCharacterEnchant,
 * RequestCharacterEnchant and StartCharacterEnchant run in that order, adding confirmation and
 * gold checks before the request goes to the network. OnCharacterEnchant applies the server result
 * to PlayerData and starts the animation, and ResultEnchantData clears the materials when it ends.
 */
using UnityEngine;

using System.Collections.Generic;
using noblesse;

public class OnCharacterStrengtnen : MonoBehaviour
{
	[SerializeField]
    private Transform m_transform;

	/// <summary>
	/// Material slot widgets in display order; Init creates MAX_ENCHANT_MATERIAL_COUNT of them, and
	/// dic_enchant entries are drawn into them from index 0.
	/// </summary>
	private List<SlotData> m_enchantList = new List<SlotData>();

	/// <summary>
	/// Slot prefab, loaded once in Init and instantiated for both target slots and every material
	/// slot.
	/// </summary>
	private Object objectPath;
    private GameObject slotObj;

    private Transform m_beforeInfo;
    private SlotData m_targetSlot_A;
    private OnDefaultStat m_beforeStat;
    private UILabel m_lbBeforeName;

    private Transform m_afterInfo;
    private SlotData m_targetSlot_B;
    private OnDefaultStat m_afterStat;
    private UILabel m_lbAfterName;

    private UILabel m_curEnchant_Label;
    private UILabel m_comEnchant_Label;

    private SetSlider m_enchantPoint_Slider;
    private UISprite m_enchantSprite;
    private UILabel m_enchantValue;

    private NoblessButton m_enchantButton;
    private NoblessButton m_btnAutoRegister;
    private UILabel m_enchantPrice_Label;

    /// <summary>
    /// dbIndex of the target character; GetEnchantExp, GetEnchantGold and the request all look the
    /// target up through it, so it must be set before any of them run.
    /// </summary>
    private int m_enchantTargetIndex;

	/// <summary>
	/// Remembers the clicked material, because the confirmation box callback
	/// OnRegisterStrengthenCharacter takes no argument.
	/// </summary>
	private CharData m_curMaterialChar;

	/// <summary>
	/// Projected level from the last update, kept so the next slider animation can start from it.
	/// </summary>
	private float m_curEnchantExp;

	// 도움말 버튼.
	private NoblessButton m_btnHelp;

    private bool m_isEnchantProcess;
    /// <summary>
    /// Target's raw enhancement exp when the request was sent; ResultCharacterStrengthen adds
    /// materials to it one at a time.
    /// </summary>
    private float pre_exp;

    /// <summary>
    /// Registered materials keyed by dbIndex, which also serve as the material_list of the request
    /// and make each character count once.
    /// </summary>
    private Dictionary<int, CharData> dic_enchant = new Dictionary<int, CharData>();
    public int EnchantTargetIndex
	{
        get { return m_enchantTargetIndex; }
        set { m_enchantTargetIndex = value; }
    }

    public void Init()
    {
        m_transform = transform;

		// The slot prefab is loaded before the slots below are instantiated from it.
		objectPath = ResourcesLoader.Load("UI/Common/Slot");

		// 1. 강화 정보.
		m_curEnchant_Label = m_transform.FindChild("DefaultWidget/BG_Slider/beforeValue").GetComponent<UILabel>();
		m_comEnchant_Label = m_transform.FindChild("DefaultWidget/BG_Slider/afterValue").GetComponent<UILabel>();

		m_enchantPoint_Slider = m_transform.FindChild("DefaultWidget/BG_Slider/Slider").GetComponent<SetSlider>();
		m_enchantSprite = m_enchantPoint_Slider.transform.FindChild("Sprite").GetComponent<UISprite>();
		m_enchantValue = m_enchantPoint_Slider.transform.FindChild("value").GetComponent<UILabel>();

		m_enchantButton = m_transform.FindChild("Button_Strengthen").GetComponent<NoblessButton>();
        m_enchantButton.IsColorChange = false;
        m_enchantButton.setMethod(gameObject, "CheckCharacterEnchant");
        m_btnAutoRegister = m_transform.FindChild("Button_AutoRegister").GetComponent<NoblessButton>();
        m_btnAutoRegister.setMethod(EventLobbyCharacter.Instance.gameObject, "AutoSetCharacterEnchant");
        m_enchantPrice_Label = m_transform.FindChild("CashAmount/LabelValue").GetComponent<UILabel>();

        // 2. 강화 캐릭터 슬롯 정보.
		m_beforeInfo = m_transform.FindChild("BG_1").transform;
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = m_beforeInfo;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;
		m_targetSlot_A = slotObj.GetComponent<SlotData>();
		m_targetSlot_A.Init(true, null, "empty");
        m_beforeStat = m_transform.FindChild("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
        m_beforeStat.Init();
        m_lbBeforeName = m_transform.FindChild("BG_1/name").GetComponent<UILabel>();

		m_afterInfo = m_transform.FindChild("BG_2").transform;
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = m_afterInfo;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;
		m_targetSlot_B = slotObj.GetComponent<SlotData>();
		m_targetSlot_B.Init(true, null, "empty");
        m_afterStat = m_transform.FindChild("BG_2/DefaultStat").GetComponent<OnDefaultStat>();
        m_afterStat.Init();
        m_lbAfterName = m_transform.FindChild("BG_2/name").GetComponent<UILabel>();

        // 3. 강화 슬롯 정보.
		for (int i = 0; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
		{
			slotObj = Instantiate(objectPath) as GameObject;
			slotObj.name = "slot_" + i.ToString();
			slotObj.transform.parent = m_transform.FindChild("DefaultWidget(Material)").transform;
			// Material slots are laid out 72 units apart from x = -532, so slot 0 is at -532 and
			// slot 3 at -316.
			slotObj.transform.localPosition = new Vector3(-532 + (i * 72), -207, 0);
			slotObj.transform.localScale = Vector3.one * 0.65f;

			string slotName = "DefaultWidget(Material)/slot_" + i.ToString();
			// Finds the new slot again by the name given above, under the parent it was just
			// attached to.
			SlotData slotData = m_transform.FindChild(slotName).GetComponent<SlotData>();
			slotData.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", false);

			m_enchantList.Add(slotData);
		}

		// 도움말 버튼.
		m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "ShowHelpUI");

        // hide ui-
        NGUITools.SetActive(this.transform.gameObject, false);
    }

    /// <summary>
    /// Reset runs before the target index is set, because it zeroes the index and clears the
    /// materials; GetEnchantExp then works on the new target with no materials.
    /// </summary>
    public void Draw(CharData charData)
	{
		if (charData == null)
			return;

		EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Enchant;

		Reset();

		EnchantTargetIndex = charData.dbIndex;
        EventLobbyCharacter.Instance.EnchantSlotUpdate();

		m_curEnchantExp = GetEnchantExp();

		m_targetSlot_A.SetCharData(charData, false, false, false, false);
		m_targetSlot_B.SetCharData(charData, false, false, false, false);

        m_beforeStat.Set(charData, "EFB720FF");
        m_lbBeforeName.text = charData.tableData.name;

        m_afterStat.Set(charData, "EFB720FF");
        m_lbAfterName.text = charData.tableData.name;

        m_curEnchant_Label.text = "+" + charData.str;
        m_comEnchant_Label.text = "+" + charData.str;

        m_enchantPoint_Slider.Init(m_enchantSprite, m_enchantValue);
        m_enchantPoint_Slider.SetData(NobDefine.Slider_Type.STRENGTHEN, m_curEnchantExp);
	}

    public void Show(CharData charData)
    {
        Draw(charData);
		NGUITools.SetActive(this.transform.gameObject, true);
    }


	public Dictionary<int, CharData> GetEnchatMaterialDic()
	{
		return dic_enchant;
	}

	/// <summary>
	/// Handles a material click or an automatic registration. In the manual path, clicking a
	/// character that is already registered removes it again, and a new one is checked against the
	/// level cap and the slot limit. Enhanced or equipped characters need confirmation before they
	/// are registered. The automatic path skips quietly when full and rejects materials of a higher
	/// grade than the target or with str above 0.
	/// </summary>
	public void SetEnchantMaterialData(CharData charData, bool autoRegister = false)
	{
		if (charData == null)
			return;

		m_curMaterialChar = charData;

		// 강화 캐릭터 선택 해제(선택 해제는 어디서든 가능)
		if (!autoRegister) // 강화 캐릭터 선택 슬롯 처리
		{
			if (dic_enchant.ContainsKey(charData.dbIndex))
			{
				// 선택 해제시에는 메세지 박스 필요 없슴.
				Singleton<SoundManager>.Instance.PlayUISound("ui_charrelease");
				dic_enchant.Remove(charData.dbIndex);
				EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, false);
				// The projected level is clamped to the range 0 to 5 before it is shown.
				float exp = (GetEnchantExp() < 0f) ? 0f : GetEnchantExp() > 5f ? 5f : GetEnchantExp();

                m_enchantPoint_Slider.Init(m_enchantSprite, m_enchantValue);
                m_enchantPoint_Slider.SetData(NobDefine.Slider_Type.STRENGTHEN, m_curEnchantExp, exp, 3);

                m_comEnchant_Label.text = "+" + Mathf.Floor(exp);
                m_curEnchantExp = exp;

				EnchantMaterialSlotUpdate();

                CharData targetCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
                int charStr = targetCharData.str;
                // Raises the target's str for a moment to the projected level, capped at
                // MAX_CHAR_ENCHANT, so m_afterStat draws the preview stats; the alternate color
                // string is used when the level changes. The original value is restored just
                // after.
                targetCharData.str = ((int)exp > NobDefine.Constant.MAX_CHAR_ENCHANT) ? NobDefine.Constant.MAX_CHAR_ENCHANT : (int)exp;

                m_afterStat.Set(targetCharData, (charStr != targetCharData.str ? "2EED1F" : "EFB720FF"));

                targetCharData.str = charStr;
                // 골드 소비.
                m_enchantPrice_Label.text = Util.IntToStrBySpecificCulture(GetEnchantGold(targetCharData));

				return;
			}
			else
			{
				// No more materials are taken once the projected level has reached the cap.
				if (GetEnchantExp() >= NobDefine.Constant.MAX_CHAR_ENCHANT)
				{
					CommonMsgBox.ShowToastMessageByStringKey("00126");
					return;
				}

				if (dic_enchant.Count >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
				{
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_298"));
					return;
				}

				string message = string.Empty;

				// 강화된 캐릭은 강화재료로 사용 불가.
				if (charData.str > 0)
				{
					message = LanguageManager.GetText("UiText_299");
					// The box calls OnRegisterStrengthenCharacter on confirm, which registers
					// m_curMaterialChar.
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, message, 26, this.gameObject, "OnRegisterStrengthenCharacter", null, "CloseWindow");
				}
				else if (charData.itemDataList.Count > 0)
				{
					message = LanguageManager.GetText("UiText_300");
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, message, 26, this.gameObject, "OnRegisterStrengthenCharacter", null, "CloseWindow");
				}
				else
				{
					RegisterStrengthenCharacter(charData);
				}
			}


		}
		else
		{
			if (GetEnchantExp() >= NobDefine.Constant.MAX_CHAR_ENCHANT)
			{
				CommonMsgBox.ShowToastMessageByStringKey("00126");
				return;
			}

			if (dic_enchant.Count >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
				return;

			// 강화대상 캐릭터에 비해 등급이 높을 시 등록 불가.
			if (Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex).tableData.value < charData.tableData.value)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_301"));
				return;
			}

            // 강화 경험치 보너스가 있을 시 자동등록에서 제외.
            if (charData.str > 0)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_302"));
                return;
            }

            RegisterStrengthenCharacter(charData, autoRegister);
		}
	}

    void OnRegisterStrengthenCharacter()
    {
        CommonMsgBox.close();
        RegisterStrengthenCharacter(m_curMaterialChar);
    }

    /// <summary>
    /// Ignores duplicates and plays the equip sound only for manual picks, so an automatic fill of
    /// several materials stays silent. Then it updates the slider, the label, the slots and the
    /// preview the same way as the removal path.
    /// </summary>
    void RegisterStrengthenCharacter(CharData charData, bool autoRegister = false)
    {
        if (!dic_enchant.ContainsKey(charData.dbIndex))
        {
            dic_enchant.Add(charData.dbIndex, charData);

            if (!autoRegister)
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
            }
        }

        // Caps the projected level at MAX_CHAR_ENCHANT, so the label test below can only take its
        // floor branch.
        float exp = (GetEnchantExp() >= NobDefine.Constant.MAX_CHAR_ENCHANT) ? NobDefine.Constant.MAX_CHAR_ENCHANT : GetEnchantExp();

        m_enchantPoint_Slider.Init(m_enchantSprite, m_enchantValue);
        m_enchantPoint_Slider.SetData(NobDefine.Slider_Type.STRENGTHEN, m_curEnchantExp, exp, 3);

		// 최대 강화수치를 넘어갈 시 강화 최대치로 표시.
		m_comEnchant_Label.text = exp > NobDefine.Constant.MAX_CHAR_ENCHANT ? "+" + NobDefine.Constant.MAX_CHAR_ENCHANT : "+" + Mathf.Floor(exp);
        m_curEnchantExp = exp;

		EnchantMaterialSlotUpdate();

        CharData targetCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
        int charStr = targetCharData.str;
        targetCharData.str = ((int)exp > NobDefine.Constant.MAX_CHAR_ENCHANT) ? NobDefine.Constant.MAX_CHAR_ENCHANT : (int)exp;

        m_afterStat.Set(targetCharData, (charStr != targetCharData.str?"2EED1F":"EFB720FF"));

        targetCharData.str = charStr;

		// 골드 소비.
        m_enchantPrice_Label.text = Util.IntToStrBySpecificCulture(GetEnchantGold(targetCharData));
    }

	/// <summary>
	/// Clears the materials, the target slots, the scroll check marks and the labels; the caller
	/// sets a new target afterward.
	/// </summary>
	private void Reset()
	{
		m_curEnchantExp = 0;

		EnchantTargetIndex = 0;

		dic_enchant.Clear();

		EnchantMaterialSlotUpdate();

		m_targetSlot_A.Reset();
		m_targetSlot_B.Reset();

		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

		m_curEnchant_Label.text = string.Empty;
		m_comEnchant_Label.text = string.Empty;
		m_enchantSprite.fillAmount = 0f;
		m_enchantValue.text = "0%";

		m_enchantPrice_Label.text = "0";
	}

	/// <summary>
	/// 강화재료 등록에 따른 강화수치 상승.
	/// </summary>
	public float GetEnchantExp()
	{
		CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
		NobTableData.CharCostTableData charCoTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);

		Dictionary<int, CharData>.Enumerator enumerator = dic_enchant.GetEnumerator();

		// 강화 대상 캐릭터의 강화치를 기준치로 사용.
		float exp = GetCurrentEnchantExp(charData);

		while (enumerator.MoveNext())
		{
			CharData selectedData = enumerator.Current.Value;
			NobTableData.CharCostTableData costTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(selectedData.tableData.coIndex);
			exp += Mathf.Floor((costTableData.strExp*(1f + 0.01f * (selectedData.level - 1) * 0.5f)*costTableData.AddstrExp));
		}

		return exp/ charCoTableData.strExp;
	}

	private float GetCurrentEnchantExp(CharData charData)
	{
        NobTableData.CharCostTableData charCoTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
		// Total exp so far: the exp left over within the current level plus str full levels of
		// strExp.
		return charData.strExp + (charData.str * charCoTableData.strExp);
	}

	private int GetEnchantGold(CharData charData)
	{
		NobTableData.CharCostTableData charCoTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);

		// The price is the target's per-material strGold times the number of registered materials,
		// so no materials cost 0.
		return (charCoTableData.strGold * dic_enchant.Count);
	}

	/// <summary>
	/// SetSlotClickPosition fills slots 0 to Count-1, and this loop hides the rest. It relies on
	/// Count staying within MAX_ENCHANT_MATERIAL_COUNT, which the add paths check before
	/// registering.
	/// </summary>
	public void EnchantMaterialSlotUpdate()
	{
		SetSlotClickPosition();

		// 강화 대상 캐릭터
		for (int i = dic_enchant.Count; i < NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT; i++)
		{
			m_enchantList[i].Reset();
			NGUITools.SetActive(m_enchantList[i].gameObject, false);
		}
	}

	public void SetSlotClickPosition()
	{
		// Clears every scroll check mark first, then marks each registered key and draws it into
		// the next slot in dictionary enumeration order.
		Dictionary<int, CharData>.Enumerator enumerator = dic_enchant.GetEnumerator();

		// 초기화.
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

		int slotCount = 0;

		while (enumerator.MoveNext())
		{
			EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(enumerator.Current.Key, true);  
			m_enchantList[slotCount].SetCharData(enumerator.Current.Value, false, false, false, false);
			m_enchantList[slotCount].DisenableCharLevel();
			NGUITools.SetActive(m_enchantList[slotCount].gameObject, true);
			slotCount++;
		}
	}

	public bool IsEnchantSlider()
	{
		return m_enchantPoint_Slider.IsCharging();
	}

	/// <summary>
	/// Stops with a toast when no material is registered. If any material has tableData.value above
	/// 3, the player must confirm first.
	/// </summary>
	public void CheckCharacterEnchant()
	{
		if (dic_enchant.Count == 0)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_303"));
			return;
		}

		bool isHighMaterial = false;
		Dictionary<int, CharData>.Enumerator enumerator = dic_enchant.GetEnumerator();

		while (enumerator.MoveNext())
		{
			if (enumerator.Current.Value.tableData.value > 3)
			{
				isHighMaterial = true;
				break;
			}
		}

		if (isHighMaterial)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_304"), 26, this.gameObject, "RequestCharacterEnchant", null, "CloseWindow");
		}
		else
			RequestCharacterEnchant();
	}

	private void RequestCharacterEnchant()
	{
		CommonMsgBox.close();

		// 골드 체크
		CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
		// Compares the total price with the player's current gold; if it falls short, the
		// lack-of-goods popup opens and no request is sent.
		if (GetEnchantGold(charData) > Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold))
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
		}
		else
		{
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Character_Enchant, false, this.gameObject, "StartCharacterEnchant");
		}
	}

    public void StartCharacterEnchant()
    {
        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);

        // Saves the target's raw exp before the server changes it, as the starting point for
        // ResultCharacterStrengthen.
        pre_exp = GetCurrentEnchantExp(charData);

        noblesse.Request request = new noblesse.Request();
        request.command = noblesse.Request.Command.HERO_ENCHANT;
        request.hero_enchant = new noblesse.Request.HeroEnchant();
        request.hero_enchant.event_info = new noblesse.Common.EventQuestAction();

        List<noblesse.Common.EventQuestAction.UpdateAction> clearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_ENCHANT);
        // Clear data for event quests of the enhancement type is sent along with the request, and
        // event_update says whether the list has any.
        if (clearList.Count == 0)
        {
            request.hero_enchant.event_info.event_update = false;
        }
        else
        {
            request.hero_enchant.event_info.event_update = true;
            request.hero_enchant.event_info.update_list.AddRange(clearList);
        }

        request.hero_enchant.hero_uid = EnchantTargetIndex;
        request.hero_enchant.material_list.AddRange(dic_enchant.Keys);

        // The same handler is passed for success and failure, and OnCharacterEnchant tells them
        // apart through res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(request, OnCharacterEnchant, OnCharacterEnchant, true);
    }

    void OnCharacterEnchant(noblesse.Response res)
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        // The flag stays true on success until ResultEnchantData clears it after the animation; on
        // failure it is cleared at once.
        m_isEnchantProcess = true;

        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(dic_enchant.Keys.Count);

            PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
            // Takes the new level and exp from the server response and removes the consumed
            // materials from PlayerData.
            playerData.SetCharacterStrengthenData(res.hero_enchant.hero_uid, res.hero_enchant.enchant_lv, res.hero_enchant.enchant_exp);

            for (int i = 0; i < res.hero_enchant.material_list.Count; i++)
            {
                playerData.RemoveCharData(res.hero_enchant.material_list[i]);
            }

            // use_money is subtracted from gold by passing it negated.
            playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -res.hero_enchant.use_money);

            // 버튼 비활성화.
            SetButtonState(false);

            int enchantcnt = dic_enchant.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT ? NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT : dic_enchant.Count;
            EventLobbyCharacter.Instance.StartStrengthenProcess(m_enchantList, m_targetSlot_B.transform, enchantcnt, 
                NobDefine.INVENTORY_TYPE.Character, res.hero_enchant.enchant_lv, null);
            EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
        }
        else
        {
            m_isEnchantProcess = false;
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

	/// <summary>
	/// Runs after the enhancement animation. It empties every material slot and the dictionary, and
	/// closes the window once resultStr reaches MAX_CHAR_ENCHANT.
	/// </summary>
	public void ResultEnchantData(int resultStr)
	{
		for (int i = 0; i < m_enchantList.Count; i++)
		{
			m_enchantList[i].Reset();
			NGUITools.SetActive(m_enchantList[i].gameObject, false);
		}

		dic_enchant.Clear();

		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();

		m_enchantPrice_Label.text = "0";
		EventLobbyCharacter.Instance.EnchantSlotUpdate();

		m_isEnchantProcess = false;

		if (resultStr >= NobDefine.Constant.MAX_CHAR_ENCHANT)
		{
			LobbyUIManager.Instance.CloseWindow();
		}
	}

	public void SetButtonState(bool isActive)
	{
		// Turns the collider and the gray tint on or off together, so the disabled button both
		// looks inactive and ignores touches.
		m_enchantButton.GetComponent<BoxCollider>().enabled = isActive;
		m_enchantButton.GetComponent<UISprite>().color = !isActive ? Color.gray : Color.white;
	}

    /// <summary>
	/// 강화수치 표기용 계산.
	/// </summary>
	public int ResultCharacterStrengthen(CharData charData)
	{
		CharData targetCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EnchantTargetIndex);
		NobTableData.CharCostTableData charCoTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(targetCharData.tableData.coIndex);
		NobTableData.CharCostTableData costTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);

		pre_exp += Mathf.Floor((costTableData.strExp * (1f + 0.01f * (charData.level - 1) * 0.5f) * costTableData.AddstrExp));

		float exp = pre_exp / charCoTableData.strExp;
		return (int)exp;
    }

	private void ShowHelpUI()
	{
		Util.CafeLinkHelp(3, 2);
	}

	/// <summary>
	/// Returns 1 or 2 for the first material, in enumeration order, that has tableData.value above
	/// 3 or str above 0, checked in that order for each entry; returns 0 if none match or the
	/// dictionary is empty.
	/// </summary>
	public int HighMaterialCheck ()
	{
		Dictionary<int, CharData>.Enumerator enumerator = dic_enchant.GetEnumerator();

		while (enumerator.MoveNext())
		{
            if (enumerator.Current.Value.tableData.value > 3)
            {
                return 1;
			}

			if (enumerator.Current.Value.str > 0) 
			{
				return 2;
			}
		}

		return 0;
	}
}
