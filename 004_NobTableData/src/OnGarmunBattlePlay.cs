/*
 * Shows the guild-battle ("Garmun") challenge screen: the player's two attack decks with summed
 * stats and leader effects, and the chosen enemy spot's defence decks, remaining life, area buff
 * and name. Init caches the UI nodes and builds 16 slot instances whose list order fixes which
 * deck each index shows. Draw then fills them from the WorldData singleton through DrawMyDeck and
 * DrawEnemyDeck. The play button runs local checks in SendGarmunBattlePlay, sends a combat-start
 * request and hands the reply to ReceiveGarmunBattlePlay. That handler either reports an
 * already-beaten target or spends stamina and loads the battle scene.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using NobDefine;

public class OnGarmunBattlePlay : WindowBase
{
    /// <summary>
    /// Set in Init and cleared in OnDestroy, so it is null before the window is initialised and
    /// after it is destroyed.
    /// </summary>
    public static OnGarmunBattlePlay instance;
    private Transform m_transform;
    /// <summary>
    /// Set by the two party buttons just before the party window opens, recording which Garmun deck
    /// was chosen.
    /// </summary>
    public DECK_NUM deckNum = DECK_NUM.GARMUN_DECK_1;
    /// <summary>
    /// Filled by Init in creation order: indices 0-3 my deck 1, 4-7 my deck 2, 8-11 enemy deck 1,
    /// 12-15 enemy deck 2; the draw methods use these fixed indices.
    /// </summary>
    private List<SlotData> m_deckSlots;
    private SlotData m_slotDataPrefab;

    // 나의 점수
    UILabel m_lbLeaderEffect_1;
    UILabel m_lbTotalAttack_1;
    UILabel m_lbTotalDefence_1;
    UILabel m_lbTotalVital_1;
    UILabel m_lbLeaderEffect_2;
    UILabel m_lbTotalAttack_2;
    UILabel m_lbTotalDefence_2;
    UILabel m_lbTotalVital_2;

	// 상대 점수
    UILabel m_lbBuff;
    UILabel m_lbEnemyName;
    UILabel m_lbBuffValue;
    UISprite m_spMarkBackground;
    UISprite m_spMarkSymbol;
    UISprite m_spEnemyIcon;
    /// <summary>
    /// One sprite per life point, in child order "1".."MAX_GARMUNBATTLE_LIFE"; DrawEnemyDeck turns
    /// on the first userHP of them.
    /// </summary>
    List<UISprite> m_spGages;

	NoblessButton m_btnParty_deck1;
    NoblessButton m_btnParty_deck2;
	NoblessButton m_btnBattlePlay;

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    /// <summary>
    /// Must run before Draw, since every draw method reads the labels, gauges and slot list cached
    /// here.
    /// </summary>
    private void Init()
    {
        instance = this;
        m_transform = this.transform;
		#region 나의 점수
		m_lbLeaderEffect_1 = m_transform.FindChild ("MyInfoData/OffenceLeader_1/lb_value").GetComponent<UILabel> ();
		m_lbTotalAttack_1 = m_transform.FindChild ("MyInfoData/OffenceStat_1/sp_ATK/lb_value").GetComponent<UILabel> ();
		m_lbTotalDefence_1 = m_transform.FindChild ("MyInfoData/OffenceStat_1/sp_DEF/lb_value").GetComponent<UILabel> ();
		m_lbTotalVital_1 = m_transform.FindChild ("MyInfoData/OffenceStat_1/sp_VIT/lb_value").GetComponent<UILabel> ();

		m_lbLeaderEffect_2 = m_transform.FindChild ("MyInfoData/OffenceLeader_2/lb_value").GetComponent<UILabel> ();
		m_lbTotalAttack_2 = m_transform.FindChild ("MyInfoData/OffenceStat_2/sp_ATK/lb_value").GetComponent<UILabel> ();
		m_lbTotalDefence_2 = m_transform.FindChild ("MyInfoData/OffenceStat_2/sp_DEF/lb_value").GetComponent<UILabel> ();
		m_lbTotalVital_2 = m_transform.FindChild ("MyInfoData/OffenceStat_2/sp_VIT/lb_value").GetComponent<UILabel> ();
		#endregion
		#region 상대 점수
		m_lbBuff = m_transform.FindChild ("EnemyData/lb_buff").GetComponent<UILabel> ();
		m_lbEnemyName = m_transform.FindChild ("EnemyData/lb_name").GetComponent<UILabel> ();
		m_lbBuffValue = m_transform.FindChild ("EnemyData/lb_buffValue").GetComponent<UILabel> ();
		m_spMarkBackground = m_transform.FindChild ("EnemyData/sp_markBack").GetComponent<UISprite> ();
		m_spMarkSymbol = m_transform.FindChild ("EnemyData/sp_markSymbol").GetComponent<UISprite> ();
		m_spEnemyIcon = m_transform.FindChild ("EnemyData/sp_back/sp_icon").GetComponent<UISprite> ();

			m_btnParty_deck1 = m_transform.FindChild ("MyInfoData/OffenceStat_1/btn_Party").GetComponent<NoblessButton> ();
			// The handler is bound by method name string, so renaming ShowPartyManager_Deck1,
			// ShowPartyManager_Deck2 or SendGarmunBattlePlay silently disconnects the button.
			m_btnParty_deck1.setMethod (gameObject, "ShowPartyManager_Deck1");
            m_btnParty_deck2 = m_transform.FindChild("MyInfoData/OffenceStat_2/btn_Party").GetComponent<NoblessButton>();
            m_btnParty_deck2.setMethod(gameObject, "ShowPartyManager_Deck2");
            m_btnBattlePlay = m_transform.FindChild("btn_play").GetComponent<NoblessButton>();
			m_btnBattlePlay.setMethod (gameObject, "SendGarmunBattlePlay");
        #endregion
        #region Garmun Spot Data
        
		// Remain Life
		m_spGages = new List<UISprite>();
		// Looks up children named from 1, not 0, so a gauge hierarchy missing any of these numbers
		// makes FindChild return null and GetComponent throw.
		for (int i = 0; i < NobDefine.Constant.MAX_GARMUNBATTLE_LIFE; i++)
		{
			UISprite life = m_transform.FindChild("EnemyData/remainLife/" + (i + 1)).GetComponent<UISprite>();
			m_spGages.Add(life);
		}

        #endregion

        #region 슬롯 생성 & 셋팅
        m_deckSlots = new List<SlotData>();

        // If the slot prefab fails to load, m_slotDataPrefab stays null and the first CreateSlot
        // call throws on its transform.
        GameObject res = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        if (res != null)
        {
            m_slotDataPrefab = res.GetComponent<SlotData>();
        }

		// These four loops must keep this order, because the list index of each slot is what ties
		// it to a deck; the hard-coded ranges in the draw methods assume MY_DECK_COUNT is 4.
		for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
		{
			Transform slotRoot = m_transform.FindChild("MyInfoData/OffenceDeck_1/slot" + i).transform;
			CreateSlot(slotRoot);
		}
		
		for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
		{
            Transform slotRoot = m_transform.FindChild("MyInfoData/OffenceDeck_2/slot" + i).transform;
			CreateSlot(slotRoot);
		}

        for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
        {
            Transform slotRoot = m_transform.FindChild("EnemyData/DefenseDeck_1/slot" + i).transform;
            CreateSlot(slotRoot);
        }

        for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
        {
            Transform slotRoot = m_transform.FindChild("EnemyData/DefenseDeck_2/slot" + i).transform;
            CreateSlot(slotRoot);
        }

        #endregion
    }

    /// <summary>
    /// Clones the slot prefab under the given anchor, resets its local position and scale so it
    /// sits exactly on the anchor, and appends it to m_deckSlots.
    /// </summary>
    private void CreateSlot(Transform tr)
    {
        Transform slotTransform = GameObject.Instantiate(m_slotDataPrefab.transform) as Transform;
        SlotData slot = slotTransform.GetComponent<SlotData>();
        m_deckSlots.Add(slot);

        slotTransform.parent = tr;
        slotTransform.localPosition = Vector3.zero;
        slotTransform.localScale = Vector3.one;
        // Slots start hidden; a draw method shows them only when a character is assigned.
        slotTransform.gameObject.SetActive(false);
        slot.Init(true);
    }

    protected override void Draw()
    {
        base.Draw();
        DrawMyDeck();
        DrawEnemyDeck();

        // Chooses the button art from the battle-map window's state, so
        // windowGarmunBattleMap.instance must exist whenever this window draws.
        m_btnBattlePlay.GetComponent<UISprite>().spriteName = windowGarmunBattleMap.instance.isBattleAbleState ? "BTN_023" : "BTN_024";
    }

    public override void Show()
    {
        base.Show();
    }

    void OnDestroy()
    {
        // Clearing the static reference stops other code reaching a destroyed window through
        // instance.
        instance = null;
        m_deckSlots = null;
    }

	void DrawEnemyDeck()
	{
		// Clears all enemy slots first so characters from a previously viewed spot never linger
		// when the new deck has fewer entries.
		for (int i = 8; i < 16; i++)
		{
			m_deckSlots[i].Reset();
			m_deckSlots[i].gameObject.SetActive(false);
		}
		PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
		noblesse.Common.GuildBattleRecord enemyRecord = enemyData.m_guildData.GarmunBattleRecord;
		m_spMarkBackground.spriteName	= Util.CombineString("Background_", enemyRecord.mark_id.ToString());
		m_spMarkSymbol.spriteName		= Util.CombineString("Symbol_", enemyRecord.symbol_id.ToString());
		for (int i = 0; i < m_spGages.Count; i++)
		{
			m_spGages[i].gameObject.SetActive(false);
		}
		// Shows gauges 0..userHP-1; userHP above the gauge count would index past m_spGages.
		for (int i = 0; i < enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.userHP; i++)
		{
			m_spGages[i].gameObject.SetActive(true);
		}

		// Garmun Buff
		List<GuildWarBuffData> buffList = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
		// Defaults when no buff row matches this area: empty buff title and the no-buff value
		// text.
		m_lbBuff.text = string.Empty;
		m_lbBuffValue.text = LanguageManager.GetText("UiText_526");
		for (int i = 0; i < buffList.Count; i++)
		{
			// Every buff row for this area is applied in turn, so if several match, the last one
			// in the table decides the labels.
			if (buffList[i].team == TEAM_TYPE.MYTEAM && buffList[i].area == enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition)
			{
				m_lbBuff.color = new Color(0, 1f, 0.955f);
				m_lbBuff.text = LanguageManager.GetText("UiText_527");
				CHAR_STAT_TYPE type = CHAR_STAT_TYPE.None;
				float value = 0f;
				// Keeps the last non-None stat in the group; if all are None, type stays None, str
				// stays empty and the text is formatted with an empty key lookup.
				for (int j = 0; j < buffList[i].dataGroup.Count; j++)
				{
					if (buffList[i].dataGroup[j].type != CHAR_STAT_TYPE.None)
					{
						type = buffList[i].dataGroup[j].type;
						value = buffList[i].dataGroup[j].value;
					}
				}
				string str = string.Empty;
				switch (type)
				{
				case CHAR_STAT_TYPE.Attack:
					str = "UiText_528";
					break;
				case CHAR_STAT_TYPE.Defence:
					str = "UiText_529";
					break;
				case CHAR_STAT_TYPE.Dodge:
					str = "UiText_530";
					break;
				case CHAR_STAT_TYPE.Critical:
					str = "UiText_531";
					break;
				case CHAR_STAT_TYPE.Penetarte:
					str = "UiText_532";
					break;
				}
				// Buff values are fractions shown as percentages, e.g. a value of 0.15 is
				// formatted as 15.
				m_lbBuffValue.text = string.Format(LanguageManager.GetText("UiText_533"), LanguageManager.GetText(str), value * 100.0f);
			}
			else if (buffList[i].team == TEAM_TYPE.ENEMY && buffList[i].area == enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition)
			{
				m_lbBuff.color = Color.red;
				m_lbBuff.text = LanguageManager.GetText("UiText_534");
				float value = 0f;
				// Unlike the team buff above, this takes the first non-None entry and stops, and
				// only its value is shown.
				for (int j = 0; j < buffList[i].dataGroup.Count; j++)
				{
					if (buffList[i].dataGroup[j].type != CHAR_STAT_TYPE.None)
					{
						value = buffList[i].dataGroup[j].value;
						break;
					}
				}
				m_lbBuffValue.text = string.Format(LanguageManager.GetText("UiText_535"), value * 100f);
			}
		}

		// A uid of 0 means nobody holds this spot: the name text is built from the area number,
		// the icon is cleared and the enemy slots are hidden again.
		if (enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.uid.Equals(0))
		{
			// 상대가 비어 있을 때
			m_lbEnemyName.text = string.Format(LanguageManager.GetText("UiText_536"), enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition);
			m_spEnemyIcon.spriteName = string.Empty;
			for (int i = 8; i < 16; i++)
			{
				m_deckSlots[i].Reset();
				m_deckSlots[i].gameObject.SetActive(false);
			}
		}
		else
		{
			m_lbEnemyName.text = enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.name;
			m_spEnemyIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.leaderInfo.item_id).basePath;

			DeckInfo deckInfo = enemyData.GetDeck(DECK_NUM.GARMUN_DECK_1);

			Dictionary<DECK_POS, int>.Enumerator iter = deckInfo.CharacterList.GetEnumerator();
			// Enemy deck 1 fills slots 8-11; the counter advances for every position below MAX,
			// including empty ones, so each position keeps its own slot.
			var iterCount = 8;
			while (iter.MoveNext())
			{
				// Keys at or above DECK_POS.MAX are skipped without advancing the counter, so they
				// never take a slot.
				if (iter.Current.Key < DECK_POS.MAX)
				{
					if (iter.Current.Value == 0)
					{
						m_deckSlots[iterCount].Reset();
						m_deckSlots[iterCount].gameObject.SetActive(false);
					}
					else
					{
						CharData charData = enemyData.GetCharByDataIndex(iter.Current.Value);
						m_deckSlots[iterCount].SetCharData(charData, deckInfo.DeckLeader.Equals(iter.Current.Value));
					}
					iterCount++;
				}
			}

			DeckInfo deckInfo2 = enemyData.GetDeck(DECK_NUM.GARMUN_DECK_2);

			Dictionary<DECK_POS, int>.Enumerator iter2 = deckInfo2.CharacterList.GetEnumerator();
			// Enemy deck 2 starts at slot 12, right after the four enemy deck 1 slots.
			var iterCount2 = 12;
			while (iter2.MoveNext())
			{
				if (iter2.Current.Key < DECK_POS.MAX)
				{
					if (iter2.Current.Value == 0)
					{
						m_deckSlots[iterCount2].Reset();
						m_deckSlots[iterCount2].gameObject.SetActive(false);
					}
					else
					{
						CharData charData = enemyData.GetCharByDataIndex(iter2.Current.Value);
						m_deckSlots[iterCount2].SetCharData(charData, deckInfo2.DeckLeader.Equals(iter2.Current.Value));
					}
					iterCount2++;
				}
			}
		}
	}

    void DrawMyDeck()
	{
		// Resets and hides my eight slots so the loops below only have to fill occupied positions.
		for (int i = 0; i < 8; i++)
		{
			m_deckSlots[i].Reset();
			m_deckSlots[i].gameObject.SetActive(false);
		}
		DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.GARMUN_DECK_1);

		Dictionary<DECK_POS, int>.Enumerator iter = deckInfo.CharacterList.GetEnumerator();

		var iterCount = 0;
		float totalAtk = 0f;
		float totalDef = 0f;
		float totalHp = 0f;
		// Both leader labels start with the default text and are replaced only when that deck's
		// leader has a Leader skill.
		m_lbLeaderEffect_1.text = LanguageManager.GetText("UiText_489");
        m_lbLeaderEffect_2.text = LanguageManager.GetText("UiText_489");
		Dictionary<CHAR_STAT_TYPE, float> baseStat = new Dictionary<CHAR_STAT_TYPE, float>();
		Dictionary<CHAR_STAT_TYPE, float> addStat = new Dictionary<CHAR_STAT_TYPE, float>();
		while (iter.MoveNext())
		{
			if (iter.Current.Key < DECK_POS.MAX)
			{
				if (iter.Current.Value == 0)
				{
					m_deckSlots[iterCount].Reset();
					m_deckSlots[iterCount].gameObject.SetActive(false);
				}
				else
				{
					CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(iter.Current.Value);
					baseStat = charData.GetBaseStat(false);
					addStat = charData.GetAddStat(baseStat);

					// Characters without table data stay hidden and add nothing to the totals, but
					// the slot counter still advances.
					if (charData.tableData != null)
					{
						m_deckSlots[iterCount].SetCharData(charData, deckInfo.DeckLeader.Equals(iter.Current.Value));
						m_deckSlots[iterCount].GetCharLeaderImage().SetActive(deckInfo.DeckLeader.Equals(iter.Current.Value));
						NGUITools.SetActive(m_deckSlots[iterCount].GetCharSlotLockIcon(), false);

						// Base and bonus are rounded separately before adding, e.g. base 100.6 and
						// bonus 20.4 add 101 + 20 = 121 rather than 121.0 rounded; both
						// dictionaries must contain Attack, Defence and HealthPoint or the lookup
						// throws.
						totalAtk += Mathf.Round(baseStat[CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[CHAR_STAT_TYPE.Attack]);
						totalDef += Mathf.Round(baseStat[CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[CHAR_STAT_TYPE.Defence]);
						totalHp += Mathf.Round(baseStat[CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[CHAR_STAT_TYPE.HealthPoint]);

						if (deckInfo.DeckLeader.Equals(iter.Current.Value))
						{
							// Only the character whose data index equals DeckLeader can change the
							// leader label.
							if (!charData.skillDic.ContainsKey(SKILL_TYPE.Leader))
								m_lbLeaderEffect_1.text = LanguageManager.GetText("UiText_489");
							else
								m_lbLeaderEffect_1.text = charData.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
						}
					}		
				}
				iterCount++;
			}
		}
		m_lbTotalAttack_1.text  = Util.NumToCommaStr(totalAtk);
		m_lbTotalDefence_1.text = Util.NumToCommaStr(totalDef);
		m_lbTotalVital_1.text   = Util.NumToCommaStr(totalHp);

		// The totals are reused for deck 2, so they must be zeroed after deck 1's labels are
		// written.
		totalAtk = 0f;
		totalDef = 0f;
		totalHp  = 0f;
		DeckInfo deckInfo2 = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.GARMUN_DECK_2);

		Dictionary<DECK_POS, int>.Enumerator iter2 = deckInfo2.CharacterList.GetEnumerator();

		// My deck 2 begins at slot 4, after deck 1's four slots.
		var iterCount2 = 4;
		while (iter2.MoveNext())
		{
			if (iter2.Current.Key < DECK_POS.MAX)
			{
				if (iter2.Current.Value == 0)
				{
					m_deckSlots[iterCount2].Reset();
					m_deckSlots[iterCount2].gameObject.SetActive(false);
				}
				else
				{
					CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(iter2.Current.Value);
					baseStat = charData.GetBaseStat(false);
					addStat = charData.GetAddStat(baseStat);

					if (charData.tableData != null)
					{
						m_deckSlots[iterCount2].SetCharData(charData, deckInfo2.DeckLeader.Equals(iter2.Current.Value));
						m_deckSlots[iterCount2].GetCharLeaderImage().SetActive(deckInfo2.DeckLeader.Equals(iter2.Current.Value));
						NGUITools.SetActive(m_deckSlots[iterCount2].GetCharSlotLockIcon(), false);

						totalAtk += Mathf.Round(baseStat[CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[CHAR_STAT_TYPE.Attack]);
						totalDef += Mathf.Round(baseStat[CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[CHAR_STAT_TYPE.Defence]);
						totalHp += Mathf.Round(baseStat[CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[CHAR_STAT_TYPE.HealthPoint]);

						if (deckInfo2.DeckLeader.Equals(iter2.Current.Value))
						{
							if (!charData.skillDic.ContainsKey(SKILL_TYPE.Leader))
								m_lbLeaderEffect_2.text = LanguageManager.GetText("UiText_489");
							else
								m_lbLeaderEffect_2.text = charData.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
						}
					}
				}
				iterCount2++;
			}
		}

		m_lbTotalAttack_2.text  = Util.NumToCommaStr(totalAtk);
		m_lbTotalDefence_2.text = Util.NumToCommaStr(totalDef);
		m_lbTotalVital_2.text = Util.NumToCommaStr(totalHp);
	}

	void ShowPartyManager_Deck1()
	{
        // deckNum is stored before the party window is opened, so it already holds the chosen deck
        // when that window appears.
        deckNum = DECK_NUM.GARMUN_DECK_1;
		LobbyUIManager.Instance.Open (UI_Type.GarmunBattleParty);
	}

    void ShowPartyManager_Deck2()
    {
        deckNum = DECK_NUM.GARMUN_DECK_2;
        LobbyUIManager.Instance.Open(UI_Type.GarmunBattleParty);
    }

	void SendGarmunBattlePlay()
	{
		// 상대팀의 hp가 0일때(마지막팀 승리체크)
		if (Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.userHP == 0)
		{
			CommonMsgBox.ShowToastMessageByStringKey("GuildMsg.001");
			return;
		}
		// 이미 도전했을때
		if (!Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.isBattleAbleFlag)
		{
			CommonMsgBox.ShowToastMessageByStringKey("GuildMsg.002");
			return;
		}

		// 빈 덱 체크
		if (!Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.uid.Equals(0))
		{
			if (Singleton<WorldData>.Instance.m_enemyData.GetDeckEmpty(DECK_NUM.GARMUN_DECK_1))
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_537"));
				return;
			}
		}
		// Only my first Garmun deck is required; an empty second deck does not block the battle.
		if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(DECK_NUM.GARMUN_DECK_1))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_538"));
			return;
		}

		// 나의 행동력 체크
		if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Garmun).curCount < 1)
		{
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_539"))));
			return;
		}

		// Disabling the collider blocks repeat taps while the request is in flight; the failure
		// and already-beaten paths in ReceiveGarmunBattlePlay turn it back on.
		m_btnBattlePlay.GetComponent<BoxCollider>().enabled = false;
		noblesse.Request req = new noblesse.Request();
		req.command = (noblesse.Request.Command)18030101;

		req.guild_battle_member_combat_start = new noblesse.Request.GuildBattleMemberCombatStart();
		req.guild_battle_member_combat_start.event_info = new noblesse.Common.EventQuestAction ();

		// Any guild-war event-quest progress is attached to the request, and event_update tells
		// whether update_list has entries.
		List<noblesse.Common.EventQuestAction.UpdateAction> clearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_GUILD_WAR);
		
		if (clearList.Count == 0)
			req.guild_battle_member_combat_start.event_info.event_update = false;
		else
		{
			req.guild_battle_member_combat_start.event_info.event_update = true;
			req.guild_battle_member_combat_start.event_info.update_list.AddRange (clearList);
		}

		req.guild_battle_member_combat_start.target_guild_uid = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_uid;
		req.guild_battle_member_combat_start.target_pos = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition;
		// 가문전 배틀 시작
		Singleton<NetWork.NetworkManager>.Instance.Send(req, (response) => ReceiveGarmunBattlePlay(response), ReceiveGarmunBattlePlay);
	}

	void ReceiveGarmunBattlePlay(noblesse.Response res)
	{
		// The same handler is passed for both the response and the error callback, so every
		// outcome, including failures, comes through here.
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
            // 튜토리얼 퀘스트 완료 처리
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

			// A target HP of 0 in the reply means the spot was already beaten: stamina and daily
			// points are still applied locally, the enemy HP is set to 0 and the box's
			// "CloseWindow" callback runs on close.
			if (res.guild_battle_member_combat_start.target_hp == 0)
			{
				string text = string.Format(LanguageManager.GetText("UiText_540"), Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition);
				CommonMsgBox.ShowMsgBox(text, null, "CloseWindow");
				// Stamina is only decremented in the client copy here, mirroring the charge made
				// by the server-side start.
				Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(ITEM_TYPE.Stamina_Garmun, -1);
				Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleRecord.guild_daily_point += res.guild_battle_member_combat_start.daily_point;
				Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.userHP = 0;
				m_btnBattlePlay.GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
				Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.GUILD_WAR;
				// The stage id is 9000 plus the area position, e.g. area 3 gives 9003, and the
				// same id selects the map whose scene is loaded below.
				Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.GUILD_WAR, 9000 + Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition);
				Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(ITEM_TYPE.Stamina_Garmun, -1);

				var sceneName = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(9000 + Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo.AreaPosition).sceneName;

				Singleton<IndicatorManager>.Instance.show (false, false);
				StartCoroutine(Singleton<WorldData>.Instance.LoadScene(sceneName));
			}
		}
		else
		{
			// On any failure the button is re-enabled; known result codes get their own text and
			// any other code is shown by its enum name.
			m_btnBattlePlay.GetComponent<BoxCollider>().enabled = true;
			if (res.result == noblesse.Response.Result.GUILD_BATTLE_TARGET_COMBAT)
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_541"));
			else if (res.result == noblesse.Response.Result.GUILD_BATTLE_TARGET_HP_ZERO)
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_542"));
			else if (res.result == noblesse.Response.Result.GUILD_WAR_MEMBER_COMBAT_MY_WAITER_DIE)
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_543"));
			else if (res.result == noblesse.Response.Result.JOIN_GUILD_INVALID)
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_544"));
			else
				CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}
}
