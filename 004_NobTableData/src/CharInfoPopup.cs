/*
 * Drives a character information popup built on NGUI. Init looks up every label, star sprite and
 * slot anchor under the popup's transform once. SetCharData or SetAwakeCharData then fill them
 * from a CharData and, after the frame ends, load the 3D character model at a given position.
 * Skill and equipment slots are all instantiated from one shared slot prefab, and the stat rows
 * use two label maps keyed by stat type, one for the value and one for the awakened difference.
 * m_data holds the character on screen so SetValue can redraw stats later, and OnClose hands
 * control back to other lobby windows and hides the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharInfoPopup : MonoBehaviour {

	UILabel m_lbCharName;
	/// <summary>
	/// One star sprite per possible grade, indexed from 0; SetRankImage decides which are shown and
	/// which sprite each one uses.
	/// </summary>
	UISprite[] m_spRank;
	UILabel m_lbCharImprove;			//무기 굴림 레벨
	UILabel m_lbCharTranscend;			//초월 등급

	Dictionary<NobDefine.SKILL_TYPE, SlotData> slotDic;								//생성된 스킬칸 슬롯
	Dictionary<NobDefine.ITEM_TYPE, SlotData> stoneDic;								//생성된 마석 슬롯
	List<SlotData> subitemList;														//생성된 소울 웨폰 슬롯
	List<Transform> SubItemEffctList;												//생성된 소울 웨폰 이펙트 리스트

	/// <summary>
	/// Root of the stat area whose children hold both label maps; its layer is switched to HighUI
	/// once the model has been loaded.
	/// </summary>
	GameObject m_base;
	/// <summary>
	/// Value label per stat type, written by DrawStat, DrawMonStat or the awakened view; each of
	/// the ten stat types set up in Init has an entry.
	/// </summary>
	Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel> statLabelDic;
	/// <summary>
	/// Per-stat label for the gain or loss from awakening; only the awakened view writes it, and
	/// addLabelReset blanks it for every other view.
	/// </summary>
	Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel> awakeLabelDic;

	UILabel m_level;
	NoblessButton btnClose;

	/// <summary>
	/// Character whose data is on screen; null until the first SetCharData or SetAwakeCharData,
	/// which is why SetValue and DrawStat return early on null. In the awakened view it holds the
	/// not-awakened data.
	/// </summary>
	CharData m_data;

	/// <summary>
	/// Chooses the model scale: 2 on every axis when true, 1.3 otherwise.
	/// </summary>
	bool m_isHeadPosition;
	/// <summary>
	/// Passed in with each Set call and read by OnClose to decide whether the model manager stays
	/// active after the popup closes; OnClose then sets it back to false.
	/// </summary>
	bool IsCloseCharModeling;

	/// <summary>
	/// Resolves every child by fixed path, so a prefab missing one of these children fails here
	/// with a null reference. Each call builds fresh dictionaries and instantiates new slot objects
	/// under the anchors, so it is meant to run once per popup instance and before any other public
	/// method.
	/// </summary>
	public virtual void Init(bool isHeadPosition) {
		m_isHeadPosition = isHeadPosition;

		m_lbCharName = transform.FindChild("HighUI/LabelCharName").GetComponent<UILabel>();
		m_lbCharImprove = transform.FindChild("HighUI/Improve/Label").GetComponent<UILabel>();
		m_lbCharTranscend = transform.FindChild("HighUI/Transcend/Label").GetComponent<UILabel>();

		// The array length follows MAX_CHARACTER_GRADE, so the prefab needs children named Star0
		// up to one less than that constant.
		m_spRank = new UISprite[NobDefine.Constant.MAX_CHARACTER_GRADE];
		for (int i = 0; i < NobDefine.Constant.MAX_CHARACTER_GRADE; ++i)
		{
			m_spRank[i] = transform.FindChild("HighUI/Rank/Star" + i).GetComponent<UISprite>();
		}

		slotDic = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();
		// Six skill slots are created; only these keys are drawn, so a skill type outside them
		// never appears even when the data holds it.
		slotDic.Add(NobDefine.SKILL_TYPE.Leader, createSlot(transform.FindChild("lb_leader").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Passive1, createSlot(transform.FindChild("lb_passive1").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Passive2, createSlot(transform.FindChild("lb_passive2").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Active1, createSlot(transform.FindChild("lb_active").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Extreme, createSlot(transform.FindChild("lb_exterm").transform));
		slotDic.Add(NobDefine.SKILL_TYPE.Awaken, createSlot(transform.FindChild("lb_awaken").transform));

		stoneDic = new Dictionary<NobDefine.ITEM_TYPE, SlotData>();
		// Stone slots are keyed by item type so DrawStat can place each equipped item by the type
		// in its table data.
		stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip1, createSlot(transform.FindChild("back_BloodStone/equip1").transform));
		stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip2, createSlot(transform.FindChild("back_BloodStone/equip2").transform));
		stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip3, createSlot(transform.FindChild("back_BloodStone/equip3").transform));
		stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip4, createSlot(transform.FindChild("back_BloodStone/equip4").transform));
		stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip5, createSlot(transform.FindChild("back_BloodStone/equip5").transform));
		stoneDic.Add(NobDefine.ITEM_TYPE.Item_Equip6, createSlot(transform.FindChild("back_BloodStone/equip6").transform));

		subitemList = new List<SlotData>();
		// Only one soul weapon slot exists; DrawStat indexes this list by position in
		// SubitemDataList, so that list may hold at most one entry.
		subitemList.Add(createSlot(transform.FindChild("SubWeapon/equip1").transform));

		// Kept parallel to subitemList: index i holds slot i's effect, or null when the anchor has
		// no effect child, which is why later loops test for null.
		SubItemEffctList = new List<Transform>();
		for (int i = 0; i < subitemList.Count; ++i)
		{
			SlotData slot = subitemList[i];

			// slot.transform.parent is the anchor passed to createSlot, so the effect is searched
			// for as a sibling of the new slot.
			Transform effect = slot.transform.parent.FindChild("SoulWeapon_effect");
			if (effect != null)
			{
				UIParticle uiParticle = effect.GetComponent<UIParticle>();
				// The effect is tied to the rank widget inside the instantiated slot, so this must
				// run after createSlot has built that slot.
				uiParticle.BackWidget = slot.transform.FindChild("Slot_Item/rank").GetComponent<UIWidget>();
			}
			SubItemEffctList.Add(effect);
		}

		m_base = transform.FindChild("Base").gameObject;
		statLabelDic = new Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel>();
		// Stat_1 to Stat_10 map in this fixed order to the ten stat types; the awake labels below
		// follow the same order.
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Attack, m_base.transform.FindChild("Stat/Stat_1/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Defence, m_base.transform.FindChild("Stat/Stat_2/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.HealthPoint, m_base.transform.FindChild("Stat/Stat_3/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.AttackSpeed, m_base.transform.FindChild("Stat/Stat_4/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.MoveSpeed, m_base.transform.FindChild("Stat/Stat_5/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Critical, m_base.transform.FindChild("Stat/Stat_6/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, m_base.transform.FindChild("Stat/Stat_7/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Dodge, m_base.transform.FindChild("Stat/Stat_8/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Penetarte, m_base.transform.FindChild("Stat/Stat_9/value").GetComponent<UILabel>());
		statLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Hit, m_base.transform.FindChild("Stat/Stat_10/value").GetComponent<UILabel>());

		awakeLabelDic = new Dictionary<NobDefine.CHAR_STAT_TYPE, UILabel>();
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Attack, m_base.transform.FindChild("Stat/Stat_1/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Defence, m_base.transform.FindChild("Stat/Stat_2/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.HealthPoint, m_base.transform.FindChild("Stat/Stat_3/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.AttackSpeed, m_base.transform.FindChild("Stat/Stat_4/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.MoveSpeed, m_base.transform.FindChild("Stat/Stat_5/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Critical, m_base.transform.FindChild("Stat/Stat_6/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, m_base.transform.FindChild("Stat/Stat_7/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Dodge, m_base.transform.FindChild("Stat/Stat_8/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Penetarte, m_base.transform.FindChild("Stat/Stat_9/AwakeValue").GetComponent<UILabel>());
		awakeLabelDic.Add(NobDefine.CHAR_STAT_TYPE.Hit, m_base.transform.FindChild("Stat/Stat_10/AwakeValue").GetComponent<UILabel>());

		m_level = transform.FindChild("HighUI/lb_level").GetComponent<UILabel>();

		// The close button is optional; when present it calls OnClickClose by method name on this
		// object.
		if (transform.FindChild("btnClose")) {
			btnClose = transform.FindChild("btnClose").GetComponent<NoblessButton>();
			btnClose.setMethod(gameObject, "OnClickClose", string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Instantiates the shared slot prefab under tr. If tr has a child named pos, the new slot
	/// copies that child's local position and scale, which lines up because both are children of
	/// tr; otherwise it sits 44 units below the anchor at half size. Init on the slot routes its
	/// clicks to OnClickSlot.
	/// </summary>
	SlotData createSlot(Transform tr) {
		Object lp_InitObject = ResourcesLoader.Load("UI/Common/Slot");
		GameObject go = Instantiate(lp_InitObject) as GameObject;
		go.transform.parent = tr;

		Transform posTr = tr.FindChild("pos");
		if (null == posTr) {
			go.transform.localPosition = new Vector3(0f, -44f, 0f);
			go.transform.localScale = Vector3.one * 0.5f;
		} else {
			go.transform.localPosition = posTr.localPosition;
			go.transform.localScale = posTr.localScale;
		}

		SlotData slot = go.GetComponent<SlotData>();
		slot.Init(true, null, "OnClickSlot", false);

		return slot;
	}

	//모델 캐릭터 여부(IsModelingShow)
	public void SetCharData(CharData data, Vector3 pos, NobTableData.MonsterData monData = null, bool IsModelingShow = false) {
		IsCloseCharModeling = IsModelingShow;
		// The object is activated before the coroutine starts, since Unity cannot start a
		// coroutine on an inactive GameObject.
		gameObject.SetActive(true);

		StartCoroutine(SetCharDataAsync(data, pos, monData));
	}

	/// <summary>
	/// Fills the popup in one frame, waits for the end of that frame, then loads the model. With
	/// monData null it draws a player character with its own skills, equipment and stats; with
	/// monData set it draws a monster on top of m_data and rewrites m_data.skillDic with the
	/// monster's skills.
	/// </summary>
	IEnumerator SetCharDataAsync(CharData data, Vector3 pos, NobTableData.MonsterData monData = null) {
		m_data = data;

		m_lbCharName.text = m_data.tableData.name;
		// Max level is maxLv plus transLv times LEVEL_BY_TRANCENDENCE in all three branches; only
		// the NGUI color tag changes: white at transLv 0, one color up to NORMAL_TRANSCEND_STEP,
		// another above it. With maxLv 60, level 45 and transLv 0 the parts join to "45 / 60" in
		// white.
		if (data.transLv == 0) {
			m_level.text = Util.CombineString("[FFFFFF]", data.level.ToString(), " / ", (data.tableData.maxLv + (data.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE)).ToString(), "[-]");
		} else if (data.transLv <= NobDefine.Constant.NORMAL_TRANSCEND_STEP) {
			m_level.text = Util.CombineString("[FF00E4]", data.level.ToString(), " / ", (data.tableData.maxLv + (data.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE)).ToString(), "[-]");
		} else {
			m_level.text = Util.CombineString("[FF2B2F]", data.level.ToString(), " / ", (data.tableData.maxLv + (data.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE)).ToString(), "[-]");
		}
		SetRankImage(m_data.tableData.value, m_data.tableData.maxValue, m_data.tableData.wakenType);
		LobbyUIManager.Instance.SetAwakenRankEffect(m_data, transform.FindChild("HighUI/Rank").transform, "HighUI");

		m_lbCharImprove.text = data.GetImproveLevel().ToString();
		m_lbCharTranscend.parent.gameObject.SetActive(true);
		m_lbCharTranscend.text = data.transLv.ToString();

		if (monData == null) {

			// Skills come from the table row of the same group at its maximum grade and this
			// awaken type, so the popup lists every skill the character can reach; the character's
			// own skillDic only decides enchant and lock.
			NobTableData.CharTableData charRankingTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharMaxValueData(m_data.tableData.groupIndex, m_data.tableData.maxValue, m_data.tableData.wakenType);
			foreach (var item in slotDic) {
				SkillData skillData = null;
				bool b_skillLock = false;

				// A skill the table row has but the character lacks is shown locked at enchant 0;
				// a type the row lacks leaves skillData null, and the slot receives null with lock
				// false.
				if (charRankingTableData.skillDic.ContainsKey(item.Key)) {
					if (m_data.skillDic.ContainsKey(item.Key)) {
						skillData = new SkillData(charRankingTableData.skillDic[item.Key], m_data.skillDic[item.Key].enchant);
						b_skillLock = false;
					} else {
						skillData = new SkillData(charRankingTableData.skillDic[item.Key], 0);
						b_skillLock = true;
					}
				}

				// Slots are activated and then given their data; DrawStat follows, and it resets
				// and refills the stone, soul weapon and stat labels.
				NGUITools.SetActive(item.Value.gameObject, true);
				item.Value.SetSkillData(skillData, b_skillLock, true, false);
			}
			DrawStat();

		} else {

			// Each skill id comes from GetMonsterSkill, which returns 0 for no skill, so a zero
			// leaves that skill null.
			SkillData sk1 = null;
			if (!GetMonsterSkill(NobDefine.SKILL_TYPE.Active1, monData).Equals(0)) {
				sk1 = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Active1, monData), 0);
			}
			SkillData sk2 = null;
			if (!GetMonsterSkill(NobDefine.SKILL_TYPE.Active2, monData).Equals(0)) {
				sk2 = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Active2, monData), 0);
			}
			SkillData skEx = null;
			if (!GetMonsterSkill(NobDefine.SKILL_TYPE.Extreme, monData).Equals(0)) {
				skEx = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Extreme, monData), 0);
			}
			SkillData skPs1 = null;
			if (!GetMonsterSkill(NobDefine.SKILL_TYPE.Passive1, monData).Equals(0)) {
				skPs1 = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Passive1, monData), 0);
			}
			SkillData skPs2 = null;
			if (!GetMonsterSkill(NobDefine.SKILL_TYPE.Passive2, monData).Equals(0)) {
				skPs2 = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Passive2, monData), 0);
			}
			SkillData skAwake = null;
			if (!GetMonsterSkill(NobDefine.SKILL_TYPE.Awaken, monData).Equals(0)) {
				skAwake = new SkillData(GetMonsterSkill(NobDefine.SKILL_TYPE.Awaken, monData), 0);
			}

			// Assigning through the indexer adds or replaces each entry and stores null for
			// missing skills; this changes the CharData the caller passed in.
			m_data.skillDic[NobDefine.SKILL_TYPE.Active1] = sk1;
			m_data.skillDic[NobDefine.SKILL_TYPE.Active2] = sk2;
			m_data.skillDic[NobDefine.SKILL_TYPE.Extreme] = skEx;
			m_data.skillDic[NobDefine.SKILL_TYPE.Passive1] = skPs1;
			m_data.skillDic[NobDefine.SKILL_TYPE.Passive2] = skPs2;
			m_data.skillDic[NobDefine.SKILL_TYPE.Awaken] = skAwake;

			foreach (var item in slotDic) {
				SkillData skillData = null;

				if (m_data.skillDic.ContainsKey(item.Key)) {
					// In the monster view the Leader slot is always empty, whatever skillDic
					// holds.
					if (item.Key == NobDefine.SKILL_TYPE.Leader) {
						skillData = null;
					} else {
						skillData = m_data.skillDic[item.Key];
					}
				}

				// Monster slots are drawn unlocked, with the third argument false where the player
				// view passes true.
				item.Value.SetSkillData(skillData, false, false, false);
			}
			DrawMonStat(monData);
		}

		// The model is loaded only once the frame ends, after the labels and slots above are set;
		// if LobbyUIManager is gone by then, no model is loaded.
		yield return new WaitForEndOfFrame();
		if (LobbyUIManager.Instance != null) {
			// Scale follows m_isHeadPosition and the costume comes from m_data.
			LobbyUIManager.Instance.characterObjectManager.LoadCharacter(m_data.tableData, pos, m_isHeadPosition ? new Vector3(2f, 2f, 2f) : Vector3.one * 1.3f, m_data.costumeIndex);
			LayerManager.ChangeLayers(m_base.gameObject, "HighUI");
			LobbyUIManager.Instance.characterObjectManager.SetActive(true);
		}
	}

	/// <summary>
	/// Maps a skill type to the monster's own skill index. A negative index means no skill and
	/// gives 0; zero falls back to the base character table for monData.charIndex and returns its
	/// skill of that type, or 0 if it has none; a positive index is returned as is. For example
	/// skPs1Index -1 leaves Passive1 empty, while 0 shows the base character's Passive1. Types
	/// outside the six checked keep skIndex 0 and so also take the fallback.
	/// </summary>
	int GetMonsterSkill(NobDefine.SKILL_TYPE type, NobTableData.MonsterData monData) {
		int skIndex = 0;
		if (type == NobDefine.SKILL_TYPE.Active1) {
			skIndex = monData.sk1Index;
		}
		else if (type == NobDefine.SKILL_TYPE.Active2) {
			skIndex = monData.sk2Index;
		}
		else if (type == NobDefine.SKILL_TYPE.Extreme) {
			skIndex = monData.skExIndex;
		}
		else if (type == NobDefine.SKILL_TYPE.Passive1) {
			skIndex = monData.skPs1Index;
		}
		else if (type == NobDefine.SKILL_TYPE.Passive2) {
			skIndex = monData.skPs2Index;
		}
		else if (type == NobDefine.SKILL_TYPE.Awaken) {
			skIndex = monData.skAwakeIndex;
		}

		if (skIndex < 0) {
			return 0;
		} else if (skIndex == 0) {
			NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monData.charIndex);
			if (charData.skillDic.ContainsKey(type)) {
				return charData.skillDic[type];
			} else {
				return 0;
			}
		} else {
			return skIndex;
		}
	}

	/// <summary>
	/// Stores level and str on the shown character and redraws the stats; does nothing before data
	/// has been set. Only DrawStat runs, so the level label keeps its old text.
	/// </summary>
	public void SetValue(int level, int enchant) {
		if (m_data == null) {
			return;
		}

		m_data.level = level;
		m_data.str = enchant;
		DrawStat();
	}

	/// <summary>
	/// Clears everything through addLabelReset, then fills the stone and soul weapon slots from
	/// m_data and writes each stat label from its base and added values.
	/// </summary>
	void DrawStat() {
		if (m_data == null) {
			return;
		}
		addLabelReset();

		for (int i = 0; i < m_data.itemDataList.Count; ++i) {
			ItemData item = m_data.itemDataList[i];

			// The item's table type picks the slot, so every equipped item's type must be one of
			// the six keys in stoneDic or the dictionary lookup throws.
			NobDefine.ITEM_TYPE type = item.tableData.type;
			if (null != stoneDic[type]) {
				stoneDic[type].SetItemData(item, true, false, true);
				stoneDic[type].SetEmptyFunction();
			}
		}
		for (int i = 0; i < m_data.SubitemDataList.Count; ++i) {
			ItemData item = m_data.SubitemDataList[i];

			SlotData slot = subitemList[i];
			slot.SetItemData(item, true, false, true);
			slot.SetEmptyFunction();


			// The effect is hidden first and turned on only when the soul weapon's table entry
			// names this character in UniqueTargetCharTableIndex and the character's table data is
			// found.
			Transform effectObj = SubItemEffctList[i];
			if (effectObj != null) effectObj.gameObject.SetActive(false);
			NobTableData.SubItemTableData subitemTableData = null;
			if (Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(item.tableIndex, out subitemTableData)) {
				NobTableData.CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_data.tableIndex);
				if (charTableData != null) {
					if (effectObj != null && subitemTableData.UniqueTargetCharTableIndex == m_data.tableIndex) {
						effectObj.gameObject.SetActive(true);
					}
				}
			}
		}

		Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseDic = m_data.GetBaseStat(false);
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> addDic = m_data.GetAddStat(baseDic);

		// Puts the value labels back at x 325, because the awakened view moves them to 210 to make
		// room for the difference labels.
		foreach (var item in statLabelDic) {
			item.Value.transform.localPosition = new Vector3(325f, 0, 0f);
		}

		// Each label shows only the base value when the added value is exactly zero, else the base
		// followed by the green added text in parentheses. For Attack with base 1234.5 and add 100
		// this gives "1235([47C83E]+100[-])"; every row passes IsPercentage false, so no percent
		// sign appears.
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Attack].text = addDic[NobDefine.CHAR_STAT_TYPE.Attack] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Attack, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Attack, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.Attack, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Defence].text = addDic[NobDefine.CHAR_STAT_TYPE.Defence] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Defence, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Defence, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.Defence, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.HealthPoint].text = addDic[NobDefine.CHAR_STAT_TYPE.HealthPoint] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.HealthPoint, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.HealthPoint, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.HealthPoint, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed].text = addDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.AttackSpeed, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.AttackSpeed, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.AttackSpeed, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed].text = addDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.MoveSpeed, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.MoveSpeed, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.MoveSpeed, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Critical].text = addDic[NobDefine.CHAR_STAT_TYPE.Critical] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Critical, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Critical, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.Critical, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage].text = addDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Dodge].text = addDic[NobDefine.CHAR_STAT_TYPE.Dodge] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Dodge, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Dodge, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.Dodge, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Penetarte].text = addDic[NobDefine.CHAR_STAT_TYPE.Penetarte] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Penetarte, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Penetarte, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.Penetarte, false), ")");
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Hit].text = addDic[NobDefine.CHAR_STAT_TYPE.Hit] == 0 ? GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Hit, false) : Util.CombineString(GetMakeString(STAT_TYPE.BASE, baseDic, NobDefine.CHAR_STAT_TYPE.Hit, false), "(", GetMakeString(STAT_TYPE.ADD, addDic, NobDefine.CHAR_STAT_TYPE.Hit, false), ")");
	}

	/// <summary>
	/// Monster stats are the monster's base stats times the matching rate in statRateList, scaled
	/// like GetMakeString but with no added values. For example base Attack 1000 with rate 1.5
	/// shows 1500. statRateList needs an entry for each of the ten stat types.
	/// </summary>
	void DrawMonStat(NobTableData.MonsterData MonsterData) {
		addLabelReset();

		Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseDic = m_data.GetBaseStat(false);
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> addDic = m_data.GetAddStat(baseDic);

		statLabelDic[NobDefine.CHAR_STAT_TYPE.Attack].text = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Attack] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Attack]).ToString();
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Defence].text = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Defence] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Defence]).ToString();
		statLabelDic[NobDefine.CHAR_STAT_TYPE.HealthPoint].text = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.HealthPoint] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.HealthPoint]).ToString();
		// Speeds are shown times 1000 and rounded to whole numbers.
		statLabelDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed].text = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.AttackSpeed] * 1000f).ToString();
		statLabelDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed].text = Mathf.Round(baseDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.MoveSpeed] * 1000f).ToString();
		// These five stats are shown times 100 and passed through Util.Round with 2.
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Critical].text = Util.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Critical] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Critical] * 100f, 2).ToString();
		statLabelDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage].text = Util.Round(baseDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage] * 100f, 2).ToString();
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Dodge].text = Util.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Dodge] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Dodge] * 100f, 2).ToString();
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Penetarte].text = Util.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Penetarte] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Penetarte] * 100f, 2).ToString();
		statLabelDic[NobDefine.CHAR_STAT_TYPE.Hit].text = Util.Round(baseDic[NobDefine.CHAR_STAT_TYPE.Hit] * MonsterData.statRateList[NobDefine.CHAR_STAT_TYPE.Hit] * 100f, 2).ToString();
	}

    /// <summary>
    /// Restores the lobby after the popup: re-enables the filter button colliders of whichever of
    /// these windows exist, lifts the top dark image, clears the loaded model, then hides the
    /// popup.
    /// </summary>
    public void OnClose()
    {
        WindowFierceBattleParty pWindow = (WindowFierceBattleParty)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.FierceBattleParty);
        if (null != pWindow)
        {
            pWindow.GetScrollView().m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        }

        WindowPowerWarfareDeck kWindowPowerWarfareDeck = (WindowPowerWarfareDeck)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.PowerWarfareDeck);
        if (null != kWindowPowerWarfareDeck) {
            kWindowPowerWarfareDeck.GetCharScrollView().m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        }

        if (null != GarmunRaidReady.instance)
        {
            GarmunRaidReady.instance.m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        }


        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(false);

            if (LobbyUIManager.Instance.characterObjectManager != null)
                LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
        }

		// The event lobby screen is told the popup closed and gets its awaken view and filter
		// collider back.
		if (null != EventLobbyCharacter.Instance) {
			EventLobbyCharacter.Instance.m_onCharacterAwaken.OnAwakenSetActive();

			EventLobbyCharacter.Instance.m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>().enabled = true;
			EventLobbyCharacter.Instance.m_onCharacterSelect.OnCloseCharInfoPopup();
		}

		// The model manager stays active only if the opening call asked for it; the flag then
		// returns to false for the next open.
		LobbyUIManager.Instance.characterObjectManager.SetActive(IsCloseCharModeling);
		IsCloseCharModeling = false;
        NGUITools.SetActive(transform.gameObject, false);
    }

	/// <summary>
	/// Stars below rank are full, stars from rank up to maxRank are empty, and the rest are hidden;
	/// the awaken type picks the plain, PVE or PVP sprite set. With rank 3 and maxRank 5, stars 0
	/// to 2 are full, 3 and 4 empty, and any higher stars hidden. Any other awaken type leaves a
	/// shown star's sprite as it was.
	/// </summary>
	void SetRankImage(int rank, int maxRank, NobDefine.AWAKE_TYPE type) {
		for (int i = 0; i < NobDefine.Constant.MAX_CHARACTER_GRADE; ++i) {
			if (i < rank) {
				NGUITools.SetActive(m_spRank[i].gameObject, true);
				if (type == NobDefine.AWAKE_TYPE.Not_Awaken)
				{
					m_spRank[i].spriteName = "Star_Full";
				}
				else if (type == NobDefine.AWAKE_TYPE.PVE_Awaken)
				{
					m_spRank[i].spriteName = "PVE_Star_Full";
				}
				else if (type == NobDefine.AWAKE_TYPE.PVP_Awaken)
				{
					m_spRank[i].spriteName = "PVP_Star_Full";
				}

			} else if (i < maxRank) {
				NGUITools.SetActive(m_spRank[i].gameObject, true);
				if (type == NobDefine.AWAKE_TYPE.Not_Awaken)
				{
					m_spRank[i].spriteName = "Star_Empty";
				}
				else if (type == NobDefine.AWAKE_TYPE.PVE_Awaken)
				{
					m_spRank[i].spriteName = "PVE_Star_Empty";
				}
				else if (type == NobDefine.AWAKE_TYPE.PVP_Awaken)
				{
					m_spRank[i].spriteName = "PVP_Star_Empty";
				}
			} else {
				NGUITools.SetActive(m_spRank[i].gameObject, false);
			}
		}
	}

	/// <summary>
	/// Runs the local cleanup first, then asks CommonMsgBox to close this popup on its side.
	/// </summary>
	void OnClickClose() {
		OnClose();
		CommonMsgBox.instance.CloseCharInfoPopup();
	}

	/// <summary>
	/// Blanks both label maps, resets every stone and soul weapon slot and hides soul weapon
	/// effects; both draw paths call this first so nothing from a previous character remains, and
	/// the normal view relies on it to clear the difference labels.
	/// </summary>
	void addLabelReset() {
		foreach (var item in statLabelDic) {
			item.Value.text = string.Empty;
		}
		foreach (var item in stoneDic) {
			item.Value.Reset();
		}
		foreach (var item in awakeLabelDic) {
			item.Value.text = string.Empty;
		}
		for (int i = 0; i < subitemList.Count; ++i) {
			subitemList[i].Reset();
			Transform effectObj = SubItemEffctList[i];
			if (effectObj != null) {
				effectObj.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Formats one stat from dic. Values are scaled by type: HealthPoint, Attack and Defence
	/// rounded to whole numbers, speeds times 1000 and rounded, the rate stats and AttackRange
	/// times 100 and passed through Util.Round with 2. Base values print bare, or with % when
	/// IsPercentage; added values get a plus sign inside a green NGUI color tag. A value of zero or
	/// below gives "0" or "0%" for BASE and an empty string for ADD.
	/// </summary>
	string GetMakeString(STAT_TYPE statType, Dictionary<NobDefine.CHAR_STAT_TYPE, float> dic, NobDefine.CHAR_STAT_TYPE type, bool IsPercentage = true) {
		float val = 0;
		if (dic[type] > 0) {
			switch (type) {
				case NobDefine.CHAR_STAT_TYPE.HealthPoint:
				case NobDefine.CHAR_STAT_TYPE.Attack:
				case NobDefine.CHAR_STAT_TYPE.Defence: {
						// Mathf.Round sends exact halves to the even number, so 12.5 alone would
						// become 12; the small nudge makes it 12.5001, which rounds to 13.
						val = dic[type] + 0.0001f;
						val = Mathf.Round(val);
					}
					break;
				case NobDefine.CHAR_STAT_TYPE.MoveSpeed: {
						val = dic[type] * 1000f;
						val = Mathf.Round(val);
					}
					break;
				case NobDefine.CHAR_STAT_TYPE.AttackSpeed: {
						val = dic[type] * 1000f;
						val = Mathf.Round(val);
					}
					break;
				case NobDefine.CHAR_STAT_TYPE.Dodge:
				case NobDefine.CHAR_STAT_TYPE.Hit:
				case NobDefine.CHAR_STAT_TYPE.Critical:
				case NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage:
				case NobDefine.CHAR_STAT_TYPE.Penetarte: {
						val = dic[type] * 100f;
						val = Util.Round(val, 2);
					}
					break;
				// AttackRange scales by 100 here as well, though no label in this popup is keyed
				// by it.
				case NobDefine.CHAR_STAT_TYPE.AttackRange: {
                        val = dic[type] * 100f;
                        val = Util.Round(val, 2);
				}
                    break;
			}

			if (statType == STAT_TYPE.BASE) {
				return IsPercentage ? Util.CombineString(val.ToString(), "%") : val.ToString();
			} else {
				// Attack speed added values carry a minus sign instead of a plus, so an added 0.05
				// becomes "[47C83E]-50[-]".
				if (type == NobDefine.CHAR_STAT_TYPE.AttackSpeed) {
					return Util.CombineString("[47C83E]-", val.ToString(), "[-]");
				}

				return IsPercentage == true ? Util.CombineString("[47C83E]+", val.ToString(), "%[-]") : Util.CombineString("[47C83E]+", val.ToString(), "[-]");
			}
		} else {
			if (IsPercentage) {
				if (statType == STAT_TYPE.ADD) {
					return string.Empty;
				} else {
					return "0%";
				}
			} else {
				if (statType == STAT_TYPE.ADD) {
					return string.Empty;
				} else {
					return "0";
				}
			}
		}
	}

	/// <summary>
	/// Same entry pattern as SetCharData, for showing a character next to its awakened form.
	/// </summary>
	public void SetAwakeCharData(CharData NotAwakenCharData, CharData AwakeCharData, Vector3 pos, bool IsModelingShow) {
		IsCloseCharModeling = IsModelingShow;
		gameObject.SetActive(true);

		StartCoroutine(DrawAwakenCharacterStat(NotAwakenCharData, AwakeCharData, pos));
	}

	/// <summary>
	/// Draws the not-awakened character's equipment and stats with the awakened form's name, stars,
	/// skills and model, then writes the difference between their base stats. If either argument is
	/// null the coroutine ends at once, leaving the popup active with its previous contents.
	/// </summary>
	IEnumerator DrawAwakenCharacterStat(CharData NotAwakenCharData, CharData AwakeCharData, Vector3 pos) {

		if (NotAwakenCharData == null || AwakeCharData == null) {
			yield break;
		}

		// m_data takes the not-awakened data, so DrawStat and SetValue work on it while the header
		// follows the awakened data.
		m_data = NotAwakenCharData;

		m_lbCharName.text = AwakeCharData.tableData.name;
		// This view shows only "Lv." and the current level, without the max level or transcend
		// color.
		m_level.text = Util.CombineString("Lv.", m_data.level.ToString());
		SetRankImage(AwakeCharData.tableData.value, AwakeCharData.tableData.maxValue, AwakeCharData.tableData.wakenType);
		LobbyUIManager.Instance.SetAwakenRankEffect(AwakeCharData, transform.FindChild("HighUI/Rank").transform, "HighUI");

		m_lbCharImprove.text = m_data.GetImproveLevel().ToString();
		m_lbCharTranscend.parent.gameObject.SetActive(true);
		m_lbCharTranscend.text = NotAwakenCharData.transLv.ToString();

		// Unlike the normal view, skills come straight from the awakened table row rather than the
		// max grade lookup; enchant and lock follow the awakened character's own skillDic.
		foreach (var item in slotDic) {
			SkillData skillData = null;
			bool b_skillLock = false;

			if (AwakeCharData.tableData.skillDic.ContainsKey(item.Key)) {
				if (AwakeCharData.skillDic.ContainsKey(item.Key)) {
					skillData = new SkillData(AwakeCharData.tableData.skillDic[item.Key], AwakeCharData.skillDic[item.Key].enchant);
					b_skillLock = false;
				} else {
					skillData = new SkillData(AwakeCharData.tableData.skillDic[item.Key], 0);
					b_skillLock = true;
				}
			}

			NGUITools.SetActive(item.Value.gameObject, true);
			item.Value.SetSkillData(skillData, b_skillLock, true, false);
			
		}
		// DrawStat resets the labels and places them at x 325, so the move to x 210 must come
		// after it.
		DrawStat();

        foreach (var item in statLabelDic)
        {
			item.Value.transform.localPosition = new Vector3(210, 0, 0f);
        }

		Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseDic = NotAwakenCharData.GetBaseStat(false);
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> awakeBaseDic = AwakeCharData.GetBaseStat(false);
		
		// PVE awakening gets one color; any other awaken type gets the other.
		string labelColor = AwakeCharData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken ? "[00ffe6]" : "[c400ff]";

		// One difference label per stat type; baseDic and awakeBaseDic must both hold all ten
		// types.
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Attack, baseDic[NobDefine.CHAR_STAT_TYPE.Attack], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.Attack]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Defence, baseDic[NobDefine.CHAR_STAT_TYPE.Defence], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.Defence]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.HealthPoint, baseDic[NobDefine.CHAR_STAT_TYPE.HealthPoint], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.AttackSpeed, baseDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.AttackSpeed]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.MoveSpeed, baseDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.MoveSpeed]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Critical, baseDic[NobDefine.CHAR_STAT_TYPE.Critical], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.Critical]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, baseDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Dodge, baseDic[NobDefine.CHAR_STAT_TYPE.Dodge], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.Dodge]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Penetarte, baseDic[NobDefine.CHAR_STAT_TYPE.Penetarte], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.Penetarte]);
		SetAwakenStatValueString(labelColor, NobDefine.CHAR_STAT_TYPE.Hit, baseDic[NobDefine.CHAR_STAT_TYPE.Hit], awakeBaseDic[NobDefine.CHAR_STAT_TYPE.Hit]);

		yield return new WaitForEndOfFrame();

		if (LobbyUIManager.Instance != null) {
			LobbyUIManager.Instance.characterObjectManager.LoadCharacter(AwakeCharData.tableData, pos, m_isHeadPosition ? new Vector3(2f, 2f, 2f) : Vector3.one * 1.3f, AwakeCharData.costumeIndex);
			LayerManager.ChangeLayers(m_base.gameObject, "HighUI");
			LobbyUIManager.Instance.characterObjectManager.SetActive(true);
		}
	}

	/// <summary>
	/// Writes the awakened difference in parentheses, adding a plus sign when the awakened value is
	/// at least the base; a decrease keeps the minus sign from the number itself. Base 1000 with
	/// awakened 1200 gives "(+200)", awakened 900 gives "(-100)", and equal values give "(+0)".
	/// </summary>
	void SetAwakenStatValueString(string labelColor, NobDefine.CHAR_STAT_TYPE statType, float baseStat, float awakeBaseStat)
	{
		string val = "(";

		if (baseStat <= awakeBaseStat) {
			val = "(+";
		}

		awakeLabelDic[statType].text = Util.CombineString(labelColor, val, CalculationAwakenStat(statType, baseStat, awakeBaseStat), ")[-]");
	}

    /// <summary>
    /// Applies GetMakeString's scaling to awakeBaseStat minus baseStat and returns it as text. The
    /// nudge also applies to decreases: -100 becomes -99.9999 and still rounds to -100. Types
    /// outside the listed cases return "0".
    /// </summary>
    string CalculationAwakenStat(NobDefine.CHAR_STAT_TYPE type, float baseStat, float awakeBaseStat)
    {
        float val = 0;
        switch (type)
        {
            case NobDefine.CHAR_STAT_TYPE.HealthPoint:
			case NobDefine.CHAR_STAT_TYPE.Attack:
            case NobDefine.CHAR_STAT_TYPE.Defence:
                {
                    val = (awakeBaseStat - baseStat) + 0.0001f;
                    val = Mathf.Round(val);
                }
                break;
            case NobDefine.CHAR_STAT_TYPE.MoveSpeed:
            {
				val = (awakeBaseStat - baseStat) * 1000f;
                val = Mathf.Round(val);
            }
            break;
            case NobDefine.CHAR_STAT_TYPE.AttackSpeed:
            {
				val = (awakeBaseStat - baseStat) * 1000f;
				val = Mathf.Round(val);
            }
            break;
            case NobDefine.CHAR_STAT_TYPE.Dodge:
            case NobDefine.CHAR_STAT_TYPE.Hit:
            case NobDefine.CHAR_STAT_TYPE.Critical:
            case NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage:
            case NobDefine.CHAR_STAT_TYPE.Penetarte:
            {
				val = (awakeBaseStat - baseStat) * 100f;
                val = Util.Round(val, 2);
            }
            break;
            case NobDefine.CHAR_STAT_TYPE.AttackRange:
                {
					val = (awakeBaseStat - baseStat) * 100f;
					val = Util.Round(val, 2);
                }
                break;
        }

		return val.ToString();
    }
}
