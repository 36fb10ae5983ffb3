/*
 * Runs the power-warfare deck screen: the character inventory, the deck slots, team stat totals,
 * leader-skill text and the zone's buff characters. UiInit builds the scroll view, deck slots and
 * buff widgets. Draw loads the buff table for the selected zone and restores the deck from
 * PlayerPrefs, and Close writes the deck back. Editing takes two steps: clicking an inventory
 * character or the leader button sets a mode flag and shows a dark overlay, and the next deck-slot
 * click acts on it. A deck-slot click with no mode set removes that character.
 */
using NobDefine;
using static noblesse.Define;
using System;
using System.Collections.Generic;

public class WindowPowerWarfareDeck : WindowBase
{
	private UnityEngine.Transform m_transform;

	private SetCharScrollView m_charScrollView;

	private UILabel m_lbTeamAttack;

	private UILabel m_lbTeamDefense;

	private UILabel m_lbTeamVital;

	private UILabel m_lbLeaderEffect;

	private List<SlotData> TeamSlotList;

	private List<UISprite> m_spBuffCharacter;

	private List<UILabel> m_lbIncreaseStat;

	private NoblessButton m_btnLeaderChange;

	/// <summary>
	/// True between pressing the leader button and the next deck-slot click or overlay close.
	/// </summary>
	private bool isLeaderChange;

	/// <summary>
	/// True while an inventory character chosen in OnClickCharSlot waits to be placed in a deck
	/// slot.
	/// </summary>
	private bool isDeckRegister;

	private NoblessButton m_btnDark;

	private CharData m_selectCharData;

	/// <summary>
	/// Buff table for the selected zone, loaded in Draw and read by UpdateBuffUI. Index i of its
	/// lists matches index i of the buff sprite and label lists.
	/// </summary>
	private NobTableData.PowerWarfareBuffTableData buffTableData;

	public override void UiInit()
	{
		base.UiInit();
		this.m_transform = base.transform;
		// The scroll view is created once and reused, so calling UiInit again does not add another
		// copy.
		if (null == this.m_charScrollView)
		{
			UnityEngine.Object original = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
			UnityEngine.GameObject gameObject = UnityEngine.Object.Instantiate(original) as UnityEngine.GameObject;
			gameObject.transform.parent = this.m_transform;
			gameObject.transform.localPosition = UnityEngine.Vector3.zero;
			gameObject.transform.localScale = UnityEngine.Vector3.one;
			this.m_charScrollView = gameObject.GetComponent<SetCharScrollView>();
			this.m_charScrollView.Init(4, false);
			this.m_charScrollView.SetEmptyMessage(string.Empty);
			this.m_charScrollView.m_FilterNum = 0;
		}
		this.m_lbTeamAttack = this.m_transform.FindChild("TeamStatus/Attack/value").GetComponent<UILabel>();
		this.m_lbTeamDefense = this.m_transform.FindChild("TeamStatus/Defense/value").GetComponent<UILabel>();
		this.m_lbTeamVital = this.m_transform.FindChild("TeamStatus/Vital/value").GetComponent<UILabel>();
		this.m_lbLeaderEffect = this.m_transform.FindChild("lb_leaderValue").GetComponent<UILabel>();
		this.m_lbLeaderEffect.text = string.Empty;
		this.m_btnLeaderChange = this.m_transform.FindChild("btnLeaderChange").GetComponent<NoblessButton>();
		this.m_btnLeaderChange.setMethod(base.gameObject, "OnClickLeaderChange", string.Empty, string.Empty);
		this.TeamSlotList = new List<SlotData>();
		UnityEngine.Object original2 = ResourcesLoader.Load("UI/Common/Slot");
		for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
		{
			UnityEngine.GameObject gameObject2 = UnityEngine.Object.Instantiate(original2) as UnityEngine.GameObject;
			gameObject2.name = (i + 1).ToString();
			gameObject2.transform.parent = this.m_transform.FindChild("Slots/" + (i + 1)).transform;
			gameObject2.transform.localPosition = UnityEngine.Vector3.zero;
			gameObject2.transform.localScale = UnityEngine.Vector3.one;
			// Each slot carries its DECK_POS, numbered from 1 for the first slot, and
			// OnClickDeckSlot reads it to know which position was clicked.
			gameObject2.AddComponent<SetDeckPosition>().m_deckPosition = (DECK_POS)(i + 1);
			SlotData component = gameObject2.GetComponent<SlotData>();
			// Slot clicks are routed by name to OnClickDeckSlot on this window.
			component.Init(true, base.gameObject, "OnClickDeckSlot", false);
			this.TeamSlotList.Add(component);
		}
		this.m_spBuffCharacter = new List<UISprite>();
		this.m_lbIncreaseStat = new List<UILabel>();
		for (int j = 0; j < NobDefine.Constant.MAX_BUFF_CHAR_COUNT; j++)
		{
			string name = Util.CombineString(new string[]
			{
				"CharacterBuff/BuffSlot",
				(j + 1).ToString(),
				"/sp_Icon"
			});
			string name2 = Util.CombineString(new string[]
			{
				"CharacterBuff/lb_buffValue",
				(j + 1).ToString()
			});
			this.m_spBuffCharacter.Add(this.m_transform.FindChild(name).GetComponent<UISprite>());
			this.m_lbIncreaseStat.Add(this.m_transform.FindChild(name2).GetComponent<UILabel>());
		}
		this.m_btnDark = this.m_transform.FindChild("btnDark").GetComponent<NoblessButton>();
		this.m_btnDark.setMethod(base.gameObject, "OnCloseDark", string.Empty, string.Empty);
	}

	protected override void Draw()
	{
		base.Draw();
		this.m_charScrollView.UpdateMyCharSlotData(base.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true);
		// Both edit modes reset on each redraw, so a pending selection from an earlier opening
		// cannot apply.
		this.isDeckRegister = false;
		this.isLeaderChange = false;
		this.buffTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPowerWarfareBuffData(Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber);
		for (int i = 0; i < NobDefine.Constant.MAX_BUFF_CHAR_COUNT; i++)
		{
			// Every buff icon starts grey; UpdateBuffUI later brightens the ones whose group is in
			// the deck.
			this.m_spBuffCharacter[i].color = UnityEngine.Color.gray;
			this.m_lbIncreaseStat[i].color = UnityEngine.Color.gray;
			this.m_spBuffCharacter[i].spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(this.buffTableData.buffCharGroupIndexs[i]).basePath;
			string statTitleName = Util.GetStatTitleName(Util.GetStatTypeByCondition(this.buffTableData.buffCharStatTypes[i]));
			// Stat values are fractions shown as percentages, so 0.15 prints as 15.
			this.m_lbIncreaseStat[i].text = string.Format(LanguageManager.GetText("AreaWarTxt_65"), statTitleName, this.buffTableData.buffCharStatValues[i] * 100f);
		}
		// SetSavedDeck ends in UpdateBuffUI, which reads buffTableData, so it must run after the
		// table is loaded above.
		this.SetSavedDeck();
	}

	public override void Close()
	{
		// The deck is saved before the base close so that the next Draw can restore it.
		this.SaveDeckAtLocal();
		base.Close();
	}

	private void SaveDeckAtLocal()
	{
		DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);
		int deckLeader = deck.DeckLeader;
		string text = string.Empty;
		// Each position's character index is written followed by a slash, in dictionary
		// enumeration order, and the leader index comes last. With eight positions, characters 12
		// and 34 and leader 12, this gives something like "12/0/34/0/0/0/0/0/12".
		Dictionary<DECK_POS, int>.Enumerator enumerator = deck.CharacterList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			text = Util.CombineString(new string[]
			{
				text,
				enumerator.Current.Value.ToString(),
				"/"
			});
		}
		text = Util.CombineString(new string[]
		{
			text,
			deckLeader.ToString()
		});
		BetterPlayerPrefs.SetString(PlayerPrefsDefine.prefixPowerWarfareDeck, text);
	}

	private void SetSavedDeck()
	{
		// The default has nine zero fields. The slot loop reads the leading fields as positions 1
		// onward, and field 8 is read as the leader index, matching the layout SaveDeckAtLocal
		// writes.
		string @string = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixPowerWarfareDeck, "0/0/0/0/0/0/0/0/0");
		if (string.IsNullOrEmpty(@string))
		{
			return;
		}
		string[] array = @string.Split(new char[]
		{
			'/'
		});
		int num = Convert.ToInt32(array[8]);
		// Inventory check marks are cleared first, so only the characters restored into the deck
		// end up marked.
		this.m_charScrollView.CharacterSlotCheckOFF();
		for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
		{
			int num2 = Convert.ToInt32(array[i]);
			CharData charByDataIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(num2);
			DECK_POS deckpos = (DECK_POS)(i + 1);
			// An index that does not resolve to an owned character empties that position in both
			// the slot and the deck data.
			if (charByDataIndex == null)
			{
				this.TeamSlotList[i].SetCharData(null, false, false, false, false);
				Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(DECK_NUM.DECK_POWERWARFARE, deckpos, false);
			}
			else
			{
				// A slot is the leader when its index equals the saved leader field.
				bool flag = num2.Equals(num);
				Singleton<WorldData>.Instance.m_playerData.SetDeckData(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(i + 1), num2, flag, false);
				this.m_charScrollView.SetSlotClick(charByDataIndex.dbIndex, true, false);
				this.TeamSlotList[i].SetCharData(charByDataIndex, false, false, false, false);
				this.TeamSlotList[i].GetCharLeaderImage().SetActive(flag);
				if (flag)
				{
					Singleton<WorldData>.Instance.m_playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(i + 1));
					// Only characters whose table value is above 3 get their leader-skill
					// description; all others show the fixed UiText_489 text.
					if (charByDataIndex.tableData.value > 3)
					{
						this.m_lbLeaderEffect.text = charByDataIndex.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
					}
					else
					{
						this.m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
					}
				}
			}
		}
		this.UpdateBuffUI();
		this.UpdateStatus();
	}

	private void UpdateStatus()
	{
		float num = 0f;
		float num2 = 0f;
		float num3 = 0f;
		DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);
		Dictionary<DECK_POS, int>.Enumerator enumerator = deck.CharacterList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			CharData charByDataIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(enumerator.Current.Value);
			if (charByDataIndex != null)
			{
				// Stats are rounded per character before summing. For example, base attack 120.4
				// plus added 30.6 contributes 120 + 31 = 151.
				Dictionary<CHAR_STAT_TYPE, float> baseStat = charByDataIndex.GetBaseStat(false);
				Dictionary<CHAR_STAT_TYPE, float> addStat = charByDataIndex.GetAddStat(baseStat);
				if (charByDataIndex.tableData != null)
				{
					num += UnityEngine.Mathf.Round(baseStat[CHAR_STAT_TYPE.Attack]) + UnityEngine.Mathf.Round(addStat[CHAR_STAT_TYPE.Attack]);
					num2 += UnityEngine.Mathf.Round(baseStat[CHAR_STAT_TYPE.Defence]) + UnityEngine.Mathf.Round(addStat[CHAR_STAT_TYPE.Defence]);
					num3 += UnityEngine.Mathf.Round(baseStat[CHAR_STAT_TYPE.HealthPoint]) + UnityEngine.Mathf.Round(addStat[CHAR_STAT_TYPE.HealthPoint]);
				}
			}
		}
		this.m_lbTeamAttack.text = Util.NumToCommaStr(num);
		this.m_lbTeamDefense.text = Util.NumToCommaStr(num2);
		this.m_lbTeamVital.text = Util.NumToCommaStr(num3);
	}

	private void OnDestroy()
	{
		this.TeamSlotList = null;
		this.m_spBuffCharacter = null;
		this.m_lbIncreaseStat = null;
	}

	private void OnDisable()
	{
		// Disabling drops any pending selection and clears inventory check marks. The null check
		// covers a scroll view that was never created or has been destroyed.
		this.m_selectCharData = null;
		if (null != this.m_charScrollView)
		{
			this.m_charScrollView.CharacterSlotCheckOFF();
		}
	}

	private void OnClickLeaderChange()
	{
		this.isLeaderChange = true;
		this.m_btnDark.gameObject.SetActive(true);
	}

	private void OnClickCharSlot(UnityEngine.GameObject obj)
	{
		this.m_selectCharData = obj.GetComponent<SlotData>().GetCharData();
		this.isDeckRegister = true;
		this.m_btnDark.gameObject.SetActive(true);
	}

	private void OnPressCharSlot(UnityEngine.GameObject obj)
	{
		CharData charData = obj.GetComponent<SlotData>().GetCharData();
		// The filter button's collider is turned off while the character info popup is shown.
		this.m_charScrollView.m_btnFilter.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		CommonMsgBox.instance.ShowCharInfoPopup(charData, null, false);
	}

	public SetCharScrollView GetCharScrollView()
	{
		return this.m_charScrollView;
	}

	private void OnClickDeckSlot(UnityEngine.GameObject obj)
	{
		SlotData component = obj.GetComponent<SlotData>();
		CharData charData = component.GetCharData();
		DECK_POS deckPos = obj.GetComponent<SetDeckPosition>().m_deckPosition;
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		if (this.isLeaderChange)
		{
			// Picking an empty slot as leader just cancels leader mode.
			if (charData == null)
			{
				this.OnCloseDark();
			}
			else
			{
				playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, deckPos);
				this.m_lbLeaderEffect.text = ((charData.tableData.value <= 3) ? LanguageManager.GetText("UiText_489") : charData.skillDic[SKILL_TYPE.Leader].GetSkillDesc());
				// All leader markers are cleared before the chosen slot is lit, so only one shows.
				for (int i = 0; i < this.TeamSlotList.Count; i++)
				{
					this.TeamSlotList[i].GetCharLeaderImage().SetActive(false);
				}
				component.GetCharLeaderImage().SetActive(true);
				this.OnCloseDark();
			}
		}
		else
		{
			if (this.isDeckRegister)
			{
				int tribe = this.m_selectCharData.tableData.groupIndex;
				int num = 0;
				// Groups 690 and 1 are treated as a pair, so selecting either one also blocks the
				// other.
				if (tribe == 690)
				{
					num = 1;
				}
				else if (tribe == 1)
				{
					num = 690;
				}
				else
				{
					num = tribe;
				}
				// If any deck member, including the one in the clicked slot, shares the selected
				// character's group or its paired group, a toast is shown and placement is
				// cancelled.
				Dictionary<DECK_POS, int>.Enumerator enumerator = playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE).CharacterList.GetEnumerator();
				while (enumerator.MoveNext())
				{
					if (enumerator.Current.Value != 0)
					{
						CharData charByDataIndex = playerData.GetCharByDataIndex(enumerator.Current.Value);
						if (charByDataIndex == null)
						{
							continue;
						}
						if (charByDataIndex.tableData.groupIndex.Equals(num) || charByDataIndex.tableData.groupIndex.Equals(tribe))
						{
							CommonMsgBox.ShowToastMessageByStringKey("00099");
							this.OnCloseDark();
							return;
						}
					}
				}
				bool flag = false;
				if (playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE) != null)
				{
					DeckInfo deck = playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);
					// flag starts true when all eight positions are empty, so the first character
					// placed becomes the leader.
					flag = (deck.CharacterList[DECK_POS.FRONT].Equals(0) && deck.CharacterList[DECK_POS.LEFT].Equals(0) && deck.CharacterList[DECK_POS.RIGHT].Equals(0) && deck.CharacterList[DECK_POS.BACK].Equals(0) && deck.CharacterList[DECK_POS.FRONTLEFT].Equals(0) && deck.CharacterList[DECK_POS.FRONTRIGHT].Equals(0) && deck.CharacterList[DECK_POS.BACKLEFT].Equals(0) && deck.CharacterList[DECK_POS.BACKRIGHT].Equals(0));
				}
				if (charData != null)
				{
					this.m_charScrollView.SetSlotClick(charData.dbIndex, false, false);
					// Replacing the current leader passes leadership to the incoming character,
					// and the displaced character is unchecked in the inventory.
					if (playerData.GetLeader(DECK_NUM.DECK_POWERWARFARE) == charData.dbIndex)
					{
						flag = true;
					}
				}
				playerData.SetDeckData(DECK_NUM.DECK_POWERWARFARE, deckPos, this.m_selectCharData.dbIndex, flag, false);
				this.m_charScrollView.SetSlotClick(this.m_selectCharData.dbIndex, true, false);
				component.SetCharData(this.m_selectCharData, false, false, false, false);
				component.GetCharLeaderImage().SetActive(flag);
				if (flag)
				{
					playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, deckPos);
					// Here the description depends only on whether a leader skill exists, unlike
					// the table-value check used in the other leader paths.
					this.m_lbLeaderEffect.text = (this.m_selectCharData.skillDic.ContainsKey(SKILL_TYPE.Leader) ? this.m_selectCharData.skillDic[SKILL_TYPE.Leader].GetSkillDesc() : LanguageManager.GetText("UiText_489"));
				}
				this.OnCloseDark();
				this.UpdateStatus();
			}
			else if (charData != null)
			{
				// No mode is set and the slot is filled, so the character is removed from the
				// deck.
				playerData.SetDeckEmpty(DECK_NUM.DECK_POWERWARFARE, deckPos, false);
				int leader = playerData.GetLeader(DECK_NUM.DECK_POWERWARFARE);
				if (leader == 0)
				{
					this.m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
				}
				else
				{
					// After removal the leader index is looked up again. If it still sits in a
					// position, that slot is marked as leader again and its skill text restored.
					for (int j = 0; j < NobDefine.Constant.MAX_DECK_COUNT; j++)
					{
						int deckCharacter = playerData.GetDeckCharacter(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(j + 1));
						if (leader == deckCharacter)
						{
							for (int k = 0; k < this.TeamSlotList.Count; k++)
							{
								if (this.TeamSlotList[k].GetCharData() != null && this.TeamSlotList[k].GetCharData().dbIndex == leader)
								{
									playerData.SetDeckLeader(DECK_NUM.DECK_POWERWARFARE, (DECK_POS)(j + 1));
									this.TeamSlotList[k].GetCharLeaderImage().SetActive(true);
									this.m_lbLeaderEffect.text = ((this.TeamSlotList[k].GetCharData().tableData.value <= 3) ? LanguageManager.GetText("UiText_489") : this.TeamSlotList[k].GetCharData().skillDic[SKILL_TYPE.Leader].GetSkillDesc());
								}
							}
						}
					}
					// An emptied deck falls back to the fixed UiText_489 text.
					if (playerData.GetDeckEmpty(DECK_NUM.DECK_POWERWARFARE))
					{
						this.m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
					}
				}
				this.m_charScrollView.SetSlotClick(charData.dbIndex, false, false);
				component.Reset();
				this.UpdateStatus();
			}
			// Buff highlights are recomputed after deck-slot clicks outside leader mode, except
			// when a group conflict returned early.
			this.UpdateBuffUI();
		}
	}

	private void OnCloseDark()
	{
		// Clears both edit modes and hides the overlay; the overlay button also calls this method
		// to cancel.
		this.isDeckRegister = false;
		this.isLeaderChange = false;
		this.m_btnDark.gameObject.SetActive(false);
	}

	private void UpdateBuffUI()
	{
		for (int i = 0; i < NobDefine.Constant.MAX_BUFF_CHAR_COUNT; i++)
		{
			// All entries are greyed first; then each buff group found in the deck turns its icon
			// white and its label green.
			this.m_spBuffCharacter[i].color = UnityEngine.Color.gray;
			this.m_lbIncreaseStat[i].color = UnityEngine.Color.gray;
		}
		DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_POWERWARFARE);
		Dictionary<DECK_POS, int>.Enumerator enumerator = deck.CharacterList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			CharData charByDataIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(enumerator.Current.Value);
			if (charByDataIndex != null)
			{
				for (int i = 0; i < this.buffTableData.buffCharGroupIndexs.Count; i++)
				{
					if (charByDataIndex.tableData.groupIndex == this.buffTableData.buffCharGroupIndexs[i])
					{
						this.m_spBuffCharacter[i].color = UnityEngine.Color.white;
						this.m_lbIncreaseStat[i].color = UnityEngine.Color.green;
					}
				}
			}
		}
	}
}
