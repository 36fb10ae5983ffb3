/*
 * Runs a combination panel. Init caches child widgets, builds six material slots and three goods
 * slots, and parks a hidden effect under the reward slot. SetCombinationData followed by Show or
 * Draw fills the reward, cost and material slots from one table row, then pushes every owned
 * character that could fill at least one slot into the shared character scroll list. Clicking a
 * character either places it in the first fitting empty slot or releases it if it is already
 * placed, and UpdateButton keeps the combine button in step with the slots. A confirmed
 * combination sends the placed character ids, updates local player data from the reply and plays a
 * staggered effect coroutine; m_isEffet blocks clicks until that coroutine ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using noblesse;

using NobDefine;
using NobTableData;

public class OnCharacterCombination : MonoBehaviour
{
	private Transform m_transform;

	private CombinationTableData m_data;

	/// <summary>
	/// True from the start of StartCombinationEffect until OnEndCombinationEffect; OnClickCharSlot
	/// and OnClickCombination return early while it is set.
	/// </summary>
	private bool m_isEffet;

	private NoblessButton m_combinationButton;

	private UISprite m_rewardFace;
	private UISprite m_rewardGrade;
	private UILabel m_rewardName;

	private List<CombinationMaterialSlot> m_matSlots;
	private List<GameObject> m_goodsSlots;

	private GameObject m_awakenWarningWidget;

	private GameObject m_applyEffect;

	public void Init()
	{
		m_transform = transform;
		// The panel starts hidden; Show activates it and draws.
		m_transform.gameObject.SetActive(false);
		
		m_combinationButton = m_transform.FindChild("Btn_Select").GetComponent<NoblessButton>();
		
		m_rewardFace = m_transform.FindChild("SlotWidget/Slot_Reward/Face").GetComponent<UISprite>();
		m_rewardGrade = m_transform.FindChild("SlotWidget/Slot_Reward/Grade").GetComponent<UISprite>();
		m_rewardName = m_transform.FindChild("SlotWidget/Slot_Reward/Name").GetComponent<UILabel>();

		m_awakenWarningWidget = m_transform.FindChild("AwakenWidget").gameObject;

		// Slots are found as Slot_Mat0 to Slot_Mat5, and StartCombination reads indices 0 to 5, so
		// the count must stay six.
		m_matSlots = new List<CombinationMaterialSlot>(6);
		for (int i = 0; i < 6; i++)
		{
			CombinationMaterialSlot slot = m_transform.FindChild("SlotWidget/Slot_Mat" + i).GetComponent<CombinationMaterialSlot>();
			slot.Init(this);
			m_matSlots.Add(slot);
		}

		// Draw indexes these by position in goodsIndexList, so that list is expected to hold at
		// most three entries.
		m_goodsSlots = new List<GameObject>(3);
		for (int i = 0; i < 3; i++)
		{
			GameObject goods = m_transform.FindChild("GoodsWidget/Goods" + i).gameObject;
			m_goodsSlots.Add(goods);
		}

		// The effect is parented to the reward slot with its local position and scale reset.
		// UpdateButton shows it whenever the combine button is enabled.
		m_applyEffect = ResourcesLoader.InstantiateAndReAssignShader("UI/Effect/Combination_satisfaction");
		m_applyEffect.transform.parent = m_transform.FindChild("SlotWidget/Slot_Reward");
		m_applyEffect.transform.localPosition = Vector3.zero;
		m_applyEffect.transform.localScale = Vector3.one;
		m_applyEffect.SetActive(false);
	}

	/// <summary>
	/// Only stores the row; nothing changes on screen until Draw or Show runs.
	/// </summary>
	public void SetCombinationData(CombinationTableData data)
	{
		m_data = data;
	}

	public void Draw()
	{
		if (m_data == null)
			return;

		// Sets the shared lobby's slot action type to Combination before the scroll list is
		// refilled below.
		EventLobbyCharacter.Instance.CharSlotActionType = CharSlot_ActionType.Combination;
		//보상
		if (m_data.rewardCategory.Equals(ITEM_CATEGORY.Character))
		{
			CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_data.rewardIndex);
			m_rewardFace.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
			m_rewardFace.spriteName = data.basePath;

			m_rewardGrade.gameObject.SetActive(true);

			if (data.wakenType.Equals(AWAKE_TYPE.PVP_Awaken))
			{
				// Awakened characters get a fixed grade sprite. Others build the sprite name from
				// the grade value, so value 5 gives "Rank05".
				m_rewardGrade.spriteName = "PVP_Rank06";
			}
			else if (data.wakenType.Equals(AWAKE_TYPE.PVE_Awaken))
			{
				m_rewardGrade.spriteName = "PVE_Rank06";
			}
			else
			{
				m_rewardGrade.spriteName = "Rank0" + data.value;
			}

			m_rewardGrade.MakePixelPerfect();

			string name = data.name;
			// Only the text after the last space is shown, so "ab cd" shows "cd". A name with no
			// space is shown whole, and a trailing space leaves an empty label.
			int idx = name.LastIndexOf(" ");
			if (idx < 0)
			{
				m_rewardName.text = data.name;
			}
			else
			{
				string realName = name.Substring(idx + 1, name.Length - (idx + 1));
				m_rewardName.text = realName;
			}
		}
		else
		{
			// Non-character rewards come from the item table with the BloodStone atlas, and the
			// grade sprite is hidden.
			ItemTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_data.rewardIndex);
			m_rewardFace.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
			m_rewardFace.spriteName = data.iconName;

			m_rewardGrade.gameObject.SetActive(false);

			m_rewardName.text = data.name;
		}

		//재료
		for (int i = 0; i < m_data.goodsIndexList.Length; i++)
		{
            // A goods index of 0 marks an unused cost slot. Otherwise the icon sprite name is the
            // index written as text, and the amount comes from the parallel goodsAmountList at the
            // same position, prefixed with "x".
            if (m_data.goodsIndexList[i].Equals(0))
            {
                m_goodsSlots[i].gameObject.SetActive(false);
                continue;
            }
            else
                m_goodsSlots[i].gameObject.SetActive(true);

            m_goodsSlots[i].transform.FindChild("Icon").GetComponent<UISprite>().spriteName = m_data.goodsIndexList[i].ToString();
			string amount = Util.IntToStrBySpecificCulture(m_data.goodsAmountList[i]);
			m_goodsSlots[i].transform.FindChild("Amount").GetComponent<UILabel>().text = "x" + amount;
		}

		for (int i = 0; i < m_matSlots.Count; i++)
		{
			// Positions past the ingredient list, or holding an id of 0 or less, are cleared with
			// null so that UpdateButton skips them. Normal rows look up ingredient rules and
			// AwakenChange rows look up a specific character. A slot under any other combination
			// type is left as it was.
			if (i >= m_data.ingredientList.Length || m_data.ingredientList[i] <= 0)
			{
				m_matSlots[i].SetCombIngreData(null);
				continue;
			}

			if (m_data.combinationType.Equals(COMBINATION_TYPE.Normal))
			{
				CombIngreTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCombIngreTableData(m_data.ingredientList[i]);
				m_matSlots[i].SetCombIngreData(data);
			}
			else if (m_data.combinationType.Equals(COMBINATION_TYPE.AwakenChange))
			{
				CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_data.ingredientList[i]);
				m_matSlots[i].SetCharTableData(data);
			}
		}

		// A character is listed if it fits at least one slot. In a Normal slot it must meet the
		// minimum grade and level, and also match the group unless the slot takes any character.
		// In an AwakenChange slot its tableIndex must match. For example, with a minimum grade of
		// 3 and level of 10, a character with grade 4 at level 12 passes, but one at level 9 does
		// not.
		Dictionary<int, CharData>.Enumerator it = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
		List<CharData> list = new List<CharData>();
		while (it.MoveNext())
		{
			bool isAble = false;
			for (int i = 0; i < m_matSlots.Count; i++)
			{
				if (m_data.combinationType.Equals(COMBINATION_TYPE.Normal))
				{
					CombIngreTableData matData = m_matSlots[i].GetMatData();
					if (matData == null)
					{
						continue;
					}
					else
					{
						if (matData.ingredientType.Equals(COMB_INGRE_TYPE.AnyCharacter))
						{
							if (it.Current.Value.tableData.value < matData.ingredientGrade)
								continue;

							if (it.Current.Value.level < matData.ingredientLevel)
								continue;

							isAble = true;
							break;
						}
						else if (it.Current.Value.tableData.groupIndex.Equals(matData.ingredientGroupID))
						{
							if (it.Current.Value.tableData.value < matData.ingredientGrade)
								continue;

							if (it.Current.Value.level < matData.ingredientLevel)
								continue;
							isAble = true;
							break;
						}
					}
				}
				else if (m_data.combinationType.Equals(COMBINATION_TYPE.AwakenChange))
				{
					CharTableData charTableData = m_matSlots[i].GetCharTableData();
					if (charTableData == null)
					{
						continue;
					}
					else
					{
						if (it.Current.Value.tableIndex.Equals(charTableData.tableIndex))
						{
							isAble = true;
							break;
						}
					}
				}
			}

			if (isAble)
				list.Add(it.Current.Value);
			
		}

		// The callbacks are passed by method name and are invoked on the lobby object.
		EventLobbyCharacter.Instance.m_charScrollUI.UpdateSlotData(list, 4, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, false, true);

		// The awaken warning is shown only for AwakenChange rows.
		m_awakenWarningWidget.SetActive(m_data.combinationType.Equals(COMBINATION_TYPE.AwakenChange));
		UpdateButton();
	}

	public void Show()
	{
		m_transform.gameObject.SetActive(true);
		Draw();
	}

	/// <summary>
	/// Checks run in this order: effect still playing, character in a deck, character locked,
	/// character already placed, then a search for a free slot.
	/// </summary>
	public void OnClickCharSlot(CharData charData)
	{
		if (IsEffect())
			return;
		
		if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_270"));
			return;
		}

		if (charData.isLock)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_271"));
			return;
		}

		// Clicking a character that is already placed releases its slot instead of placing it
		// again.
		for (int i = 0; i < m_matSlots.Count; i++)
		{
			CharData cd = m_matSlots[i].GetCharData();
			if (cd != null && charData.Equals(cd))
			{
				ReleaseCharSlot(m_matSlots[i]);
				return;
			}
		}

		CombinationMaterialSlot materialSlot = null;
		// An AwakenChange row takes the first empty slot whose required character has the same
		// tableIndex.
		if (m_data.combinationType.Equals(COMBINATION_TYPE.AwakenChange))
		{
			//기존에 매칭되는 특정 캐릭터 슬롯이 있는지 체크한다.
			for (int i = 0; i < m_matSlots.Count; i++)
			{
				CharTableData ctd = m_matSlots[i].GetCharTableData();
				if (charData == null || ctd == null || m_matSlots[i].IsRegistered())
					continue;

				if (charData.tableIndex.Equals(ctd.tableIndex))
				{
					materialSlot = m_matSlots[i];
					break;
				}
			}
		}
		else if (m_data.combinationType.Equals(COMBINATION_TYPE.Normal))
		{
			//기존에 매칭되는 캐릭터 슬롯이 있는지 체크한다.
			for (int i = 0; i < m_matSlots.Count; i++)
			{
				CombIngreTableData cittd = m_matSlots[i].GetMatData();
				if (cittd == null || cittd.ingredientType.Equals(COMB_INGRE_TYPE.AnyCharacter) || m_matSlots[i].IsRegistered())
					continue;

				if (cittd.ingredientGroupID.Equals(charData.tableData.groupIndex))
				{
					if (cittd.ingredientGrade <= charData.tableData.value && cittd.ingredientLevel <= charData.level)
					{
						materialSlot = m_matSlots[i];
						break;
					}
				}
			}

			if (null == materialSlot)
			{
				//어떤 캐릭터 슬롯 중 매칭될 수 있는 캐릭터 슬롯이 있는지 체크한다.
				for (int i = 0; i < m_matSlots.Count; i++)
				{
					CombIngreTableData cittd = m_matSlots[i].GetMatData();
					if (cittd == null || cittd.ingredientType.Equals(COMB_INGRE_TYPE.FixedCharacter) || m_matSlots[i].IsRegistered())
						continue;

					if (cittd.ingredientGrade <= charData.tableData.value && cittd.ingredientLevel <= charData.level)
					{
						materialSlot = m_matSlots[i];
						break;
					}
				}
			}
		}

		if (null != materialSlot)
		{
			materialSlot.RegistCharacter(charData);
			UpdateButton();
		}
		else
		{
			// No empty slot accepts this character.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_272"));
		}
	}

	public void ReleaseCharSlot(CombinationMaterialSlot slot)
	{
		// Clears the slot, then re-checks whether the combine button can be enabled.
		slot.RegistCharacter(null);
		UpdateButton();
	}

	public void UpdateButton()
	{
		// Slots with neither ingredient rules nor a required character are ignored. If every slot
		// is ignored, the button stays enabled.
		bool isAble = true;
		for (int i = 0; i < m_matSlots.Count; i++)
		{
			if (m_matSlots[i].GetMatData() == null && m_matSlots[i].GetCharTableData() == null)
				continue;

			if (!m_matSlots[i].IsRegistered())
			{
				isAble = false;
				break;
			}
		}

		m_combinationButton.isEnabled = isAble;
		m_applyEffect.SetActive(isAble);
	}

	public void OnClickCombination()
	{
		if (IsEffect())
			return;

		// Currency is checked before the confirmation box. The box calls StartCombination by name
		// on this object, and cancelling calls CloseWindow.
		if (IsGoodsLack())
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("ToastMsg.0019"));
			return;
		}

		if (m_data.combinationType.Equals(COMBINATION_TYPE.Normal))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_273"), 26, gameObject, "StartCombination", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else if (m_data.combinationType.Equals(COMBINATION_TYPE.AwakenChange))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_274"), 26, gameObject, "StartCombination", null, "CloseWindow", UIWidget.Pivot.Center);
		}
	}

	private bool IsGoodsLack()
	{
		// Does not stop at the first shortfall; any single entry below its amount marks the cost
		// as lacking. For example, owning 500 of a currency that costs 800 returns true.
		bool isLack = false;
		for (int i = 0; i < m_data.goodsIndexList.Length; i++)
		{
			int currentGoodsCount = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency((ITEM_TYPE)m_data.goodsIndexList[i]);
			if (currentGoodsCount < m_data.goodsAmountList[i])
				isLack = true;
		}

		return isLack;
	}

	private void StartCombination()
	{	
		// Closes the confirmation box first. Empty slots send 0 as their uid through
		// GetSlotCharacterDataIndex.
		CommonMsgBox.close();
		
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.COMBINATION_HERO;
		request.combination_hero = new noblesse.Request.CombinationHero();
		request.combination_hero.index = m_data.tableIndex;
		request.combination_hero.slot1_uid = GetSlotCharacterDataIndex(0);
		request.combination_hero.slot2_uid = GetSlotCharacterDataIndex(1);
		request.combination_hero.slot3_uid = GetSlotCharacterDataIndex(2);
		request.combination_hero.slot4_uid = GetSlotCharacterDataIndex(3);
		request.combination_hero.slot5_uid = GetSlotCharacterDataIndex(4);
		request.combination_hero.slot6_uid = GetSlotCharacterDataIndex(5);
		// The same handler is given for both callbacks and branches on res.result.
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnReceiveCombinationCoolTimeList, OnReceiveCombinationCoolTimeList, false);
	}

	private int GetSlotCharacterDataIndex(int index)
	{
		return m_matSlots[index].GetCharData() == null ? 0 : m_matSlots[index].GetCharData().dbIndex;
	}

	private void OnReceiveCombinationCoolTimeList(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			// On success, each placed character is removed from local player data and its slot
			// check mark is hidden.
			for (int i = 0; i < m_matSlots.Count; i++)
			{
				if (m_matSlots[i].IsRegistered())
				{
					m_matSlots[i].HideSlotCheck();
					Singleton<WorldData>.Instance.m_playerData.RemoveCharData(m_matSlots[i].GetCharData().dbIndex);
				}
			}

			if (res.combination_hero != null && res.combination_hero.use_item != null)
			{
				//조합의 타입.
				if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.Normal))
				{
					//재료 갯수만큼 재화 차감.
					for (int i = 0; i < res.combination_hero.use_item.Count; i++)
					{
						// Normal: each returned item is deducted from currency by its count, so
						// item_cnt 300 subtracts 300.
						Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency((ITEM_TYPE)res.combination_hero.use_item[i].item_id, -res.combination_hero.use_item[i].item_cnt);
					}
				}
				else if (m_data.combinationType.Equals(NobDefine.COMBINATION_TYPE.AwakenChange))
				{
                    // AwakenChange: the first returned item is turned into a new CharData and
                    // added to the player's characters.
                    if (res.combination_hero.use_item[0] != null)
                    {
                        CharData cd = new CharData(res.combination_hero.use_item[0]);
                        Singleton<WorldData>.Instance.m_playerData.AddCharData(cd.dbIndex, cd, true);
                    }
				}
			}

			// Refreshes the cool time on the combination window only if that window is currently
			// open.
			WindowBase wb = LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.Combination);
            if (null != wb)
            {
                ((WindowCombination)wb).SetRefreshCoolTime();
            }
			// Return skips the failure branches below. Results not listed there show no message.
			StartCoroutine(StartCombinationEffect());
			return;

		}
		else if (res.result == noblesse.Response.Result.MONEY_LACK)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_275"));
		}
		else if (res.result == noblesse.Response.Result.MISMATCH_CCU_MINIMUM_PRESENT)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_276"));
		}
		else if (res.result == noblesse.Response.Result.ALREADY_IN_USE)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_277"));
		}
		else if (res.result == noblesse.Response.Result.COMBINATION_COOL_TIME)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_278"));
		}
		else if (res.result == noblesse.Response.Result.FRIEND_POINT_LACK)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_279"));
		}
		else if (res.result == noblesse.Response.Result.ITEM_COUNT_LACK)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_280"));
		}
		else if (res.result == noblesse.Response.Result.LIMIT_TIME_OVER)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_281"));
		}
	}

	private IEnumerator StartCombinationEffect()
	{
		// Escape is disabled and m_isEffet set until OnEndCombinationEffect runs.
		LobbyUIManager.Instance.b_ableEscape = false;
		m_isEffet = true;
		// Each placed slot starts its own effect toward the reward icon, 0.3 s apart. With four
		// placed slots, that is 1.2 s plus the 2 s wait below, 3.2 s before the end.
		for (int i = 0; i < m_matSlots.Count; i++)
		{
			if (m_matSlots[i].IsRegistered())
			{
				StartCoroutine(m_matSlots[i].StartCombinationEffect(m_rewardFace.transform.position));
				yield return new WaitForSeconds(0.3f);
			}
		}

		yield return new WaitForSeconds(2f);

		OnEndCombinationEffect();
	}

	private void OnEndCombinationEffect()
	{
		// Restores escape and clicks, closes the current window, shows a one-button result message
		// for the combination type, and flags the present lobby for refresh.
		LobbyUIManager.Instance.b_ableEscape = true;
		m_isEffet = false;
		LobbyUIManager.Instance.CloseWindow();

		if (m_data.combinationType.Equals(COMBINATION_TYPE.Normal))
			CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_282"), 26, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
		else if (m_data.combinationType.Equals(COMBINATION_TYPE.AwakenChange))
			CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_283"), 26, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
		
		EventLobbyPresent.instance.IsRefresh = true;
	}

	public bool IsEffect()
	{
		return m_isEffet;
	}
}
