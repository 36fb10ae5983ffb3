/*
 * Drives the character screen of the event lobby. It shows a character's stats, skills, equipped
 * blood stones and sub weapons, and it edits decks, locks and equipment. It also hands the
 * selected character to a set of sub-panels for enchant, combine, evolution, transcend, awaken,
 * convert, select, combination and sell. UiInit runs Init and InitComponent, which resolve every
 * widget by child path. Each Draw then re-enters the current tab through OnClickActionButton,
 * which sets Select_Type, prepares the chosen sub-panel and ends in SetActionUI, which turns each
 * panel on or off by tab. Character-slot clicks are routed by m_charSlotActionType and item-slot
 * clicks by type_ItemAction, and both update the shared m_characterData, ItemEnchantList and
 * currentItemStrExp. Server requests go through NetworkManager.Send, and their callbacks write the
 * results into WorldData's player data before redrawing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using noblesse;
using NobDefine;
using NobTableData;

/// <summary>
/// Instance is assigned in Init and cleared in OnDestroy, so other windows reach this screen
/// statically only while it is initialized and not destroyed.
/// </summary>
public class EventLobbyCharacter : WindowBase
{
    #region VARIABLE

    /// <summary>
    /// Holds the loaded slot prefab resource; slotObj is a single inactive copy of it, parented
    /// under this window and used as the template that createSlot and the sub-weapon setup clone.
    /// </summary>
    UnityEngine.Object objectPath;
    GameObject slotObj;
    /// <summary>
    /// Decides which handler OnClickItemSlot uses; writes go through Type_ItemAction so that the
    /// item scroll list's ActionType stays equal to this value.
    /// </summary>
    private ItemActionType type_ItemAction = ItemActionType.INVEN;

    /// <summary>
    /// Last window that ran Init; OnDestroy sets it back to null, so callers must expect null after
    /// destruction.
    /// </summary>
    public static EventLobbyCharacter Instance;

    /// <summary>
    /// Starts false, so the first OnClickDeckChange (fired when the toggles are first selected)
    /// plays no tap sound; it is set to true there and never reset in this class.
    /// </summary>
    bool isToggleSound;
    /// <summary>
    /// Set just before SendDeckLeader when the deck is changed with a leader position pending;
    /// OnDeckLeader reads and clears it to choose between lighting one leader image and redrawing
    /// the whole deck.
    /// </summary>
    bool isLeaderChange;

    /// <summary>
    /// Current tab; OnClickActionButton, SetActionUI, Draw and many guards branch on it. Close and
    /// Init reset it to Character_Info, and OnClickSubWeaponSlot sets SubWeapon so that Draw can
    /// restore the same character.
    /// </summary>
    private CharInven_Type m_select_Type = CharInven_Type.Character_Info;
    public CharInven_Type Select_Type
    {
        get { return m_select_Type; }
        set
        {
            m_select_Type = value;
        }
    }

    /// <summary>
    /// Chooses which OnClickCharSlot handler runs. OnClickActionButton sets None, Party,
    /// Decomposition and SkillEnchant here; the other values can be set only through the public
    /// CharSlotActionType property.
    /// </summary>
    private CharSlot_ActionType m_charSlotActionType;
    public CharSlot_ActionType CharSlotActionType
    {
        get { return m_charSlotActionType; }
        set { m_charSlotActionType = value; }
    }

    /// <summary>
    /// 캐릭터 슬롯 정보
    /// </summary>
    private CharData m_characterData;
    /// <summary>
    /// The character currently selected in the scroll list; OnClickCharSlot overwrites it on every
    /// click, Draw clears it unless returning from the sub-weapon window, and the PartyManager tab
    /// sets it to null.
    /// </summary>
    public CharData CharacterData
    {
        get { return m_characterData; }
        set { m_characterData = value; }
    }
    /// <summary>
    /// 캐릭터 강화 
    /// </summary>
    public OnCharacterStrengtnen m_onCharacterEnchant;
    /// <summary>
    /// 캐릭터 합성
    /// </summary>
    public OnCharacterCombine m_onCharacterCombine;
    /// <summary>
    /// 캐릭터 진화
    /// </summary>
    public OnCharacterEvolution m_onCharacterEvolution;
    /// <summary>
    /// 캐릭터 초월
    /// </summary>
    public OnCharacterTranscend m_onCharacterTranscend;
    /// <summary>
    /// 캐릭터 각성
    /// </summary>
    public OnCharacterAwaken m_onCharacterAwaken;
    /// <summary>
    /// 캐릭터 각성전환
    /// </summary>
    public OnCharacterAwakenChange m_onCharacterAwakenChange;
    /// <summary>
    /// 캐릭터 전직
    /// </summary>
    public OnCharacterConvert m_onCharacterConvert;
    /// <summary>
    /// 캐릭터 변경
    /// </summary>
    public OnCharacterSelect m_onCharacterSelect;
    /// <summary>
    /// 캐릭터 분해
    /// </summary>
    public OnCharacterCombination m_onCharacterCombination;
    /// <summary>
    /// 캐릭터 /혈석 분해
    /// </summary>
    public OnSellProcess m_OnSell;
    /// <summary>
    /// 강화시 출력 연출 객체
    /// </summary>
    private StrengthenProcess m_strengthenProcess;

    #region SKILL

    /// <summary>
    /// 장착 이펙트
    /// </summary>
    private List<GameObject> list_equipEffects;

    /// <summary>
    /// 추가되는 강화 아이템
    /// </summary>
    private List<ItemData> ItemEnchantList;
    /// <summary>
    /// 아이템 강화 창
    /// </summary>
    public OnBloodStoneStrengthen m_trStoneEnchant;
    /// <summary>
    /// 아이템 진화 창
    /// </summary>
    public OnBloodStoneEvolution m_StoneEvolution;
    /// <summary>
    /// Initialized in InitComponent and closed on every Draw; no other member of this class opens
    /// it.
    /// </summary>
    public OnBloodStoneCraft m_BloodStoneCraft;

    /// <summary>
    /// 이전에 재료로 등록한 아이템 정보
    /// </summary>
    private ItemData lastSelectedEnchantMaterialData;
    /// <summary>
    /// 이전에 강화 성공했던 경험치
    /// </summary>
    private float currentItemStrExp;

    /// <summary>
    /// 혈석 진화 정보
    /// </summary>
    private ItemData EvolutionItemData;
    /// <summary>
    /// 캐릭터 정보 표시 Transform
    /// </summary>
    private Transform m_trCharacterInfo;
    /// <summary>
    /// Sprite whose name and color DrawCharData takes from the Util capa helpers for the
    /// character's table data.
    /// </summary>
    private UISprite m_infoCapa;
    /// <summary>
    /// 캐릭터 속성 이름
    /// </summary>
    private UILabel m_lbCapaName;
    /// <summary>
    /// Shows "level / max level" inside a color tag that DrawCharData chooses from the transcend
    /// step.
    /// </summary>
    private UILabel m_infoLevel;
    /// <summary>
    /// 캐릭터 공통 명칭
    /// </summary>
    private UILabel m_infoPrefix;
    /// <summary>
    /// 캐릭터 고유 명칭
    /// </summary>
    private UILabel m_infoName;
    /// <summary>
    /// 리라이젤 진화작 별 표시
    /// </summary>
    private UILabel m_infoLimitEvolution;
    /// <summary>
    /// One star sprite per grade up to MAX_CHARACTER_GRADE, filled by SetRankStar; the array is
    /// built in InitComponent from children Star0 upward.
    /// </summary>
    private UISprite[] m_infoRank;
    /// <summary>
    /// Its value is the ratio of the character's exp to the max exp for its current level, set in
    /// DrawCharData.
    /// </summary>
    private UISlider m_infoExpSlider;
    /// <summary>
    /// Label under the exp slider showing that same ratio as a percentage with two decimals.
    /// </summary>
    private UILabel m_infoExpValue;
    /// <summary>
    /// 캐릭터 정보 창에 표시 될 게임 데이터
    /// </summary>
    private Transform m_highUITransform;
    /// <summary>
    /// 기본 스텟 정보창
    /// </summary>
    private OnDefaultStat m_defaultStat;
    /// <summary>
    /// 스킬 슬롯 정보
    /// </summary>
    private Dictionary<SKILL_TYPE, SlotData> slotDic;

    #endregion SKILL

    #region BUTTON

    /// <summary>
    /// The three function buttons have no fixed handler; OnClickCharSlotNone rebinds them for every
    /// character depending on grade and awaken type.
    /// </summary>
    private NoblessButton m_btn_function_1;
    private NoblessButton m_btn_function_2;
    private NoblessButton m_btn_function_3;
    /// <summary>
    /// 기술 성장 버튼
    /// </summary>
    private NoblessButton m_btnSkillEnchant;
    /// <summary>
    /// 충성 서약 버튼(잠금)
    /// </summary>
    private NoblessButton m_btn_lock;
    /// <summary>
    /// 추방 버튼(분해)
    /// </summary>
    private NoblessButton m_sellButton;
    /// <summary>
    /// 덱에서 해제 버튼
    /// </summary>
    private NoblessButton m_btn_DeckClean;
    /// <summary>
    /// 전직 버튼
    /// </summary>
    private NoblessButton m_btn_convert;
    /// <summary>
    /// 조합 버튼
    /// </summary>
    private NoblessButton m_btn_combination;
    /// <summary>
    /// 개선
    /// </summary>
    private NoblessButton m_btn_improve;
    /// <summary>
    /// 스텟 상세 버튼
    /// </summary>
    private SetCharDetailStat m_setcharDetailStat;
    /// <summary>
    /// 스텟 상세 창 끄기
    /// </summary>
    private NoblessButton m_darkBox;

    #endregion BUTTON

    #region DECK MANAGER

    /// <summary>
    /// 팀 수정 트랜스폼
    /// </summary>
    private Transform m_trPartyManager;
    /// <summary>
    /// 덱 토클 버튼
    /// </summary>
    private List<NoblessToggle> m_deckToggles;
    /// <summary>
    /// 팀 정보 
    /// </summary>
    private SetDeckInfo m_setDeckInfo;
    /// <summary>
    /// 팀 정보 Panel
    /// </summary>
    private UIPanel m_deckPanel;
    /// <summary>
    /// 팀장 변경 버튼
    /// </summary>
    private NoblessButton m_leaderChangeButton;
    /// <summary>
    /// 팀 설정 시 어둡게 만들 Panel
    /// </summary>
    private UIPanel m_partyRegisterPanel;
    /// <summary>
    /// 팀 설정할 슬롯 정보
    /// </summary>
    private GameObject m_EmptyDeckSlot;
    /// <summary>
    /// 팀 설정하는 슬롯 위치
    /// </summary>
    private DECK_POS curPos;
    /// <summary>
    /// 선택된 슬롯의 uid
    /// </summary>
    private int m_registerDeckIndex;
    /// <summary>
    /// 설정할 캐릭터 uid
    /// </summary>
    private int m_partyDataIndex;
    /// <summary>
    /// 이전 덱 버튼
    /// </summary>
    private NoblessButton m_preArrow;
    /// <summary>
    /// 다음 덱 버튼
    /// </summary>
    private NoblessButton m_nextArrow;
    /// <summary>
    /// 변경 될 덱 번호
    /// </summary>
    private DECK_NUM m_changeDeckNum = DECK_NUM.DECK_MAIN;
    /// <summary>
    /// 캐릭터가 포함된 덱 표시
    /// </summary>
    private List<IncludeDeckNum> list_isInDeck = new List<IncludeDeckNum>();

    #endregion DECK MANAGER

    //캐릭터 정보 스킬 강화
    public SkillStrengthenWidget m_trSkillEnchant;

    #region FILTER

    /// <summary>
    /// 리더 변경인지 아닌지
    /// </summary>
    private bool m_Isleader;
    /// <summary>
    /// True while the player is choosing a new deck leader. OnClickLeaderChange sets it;
    /// OnClickCharSlotParty (on an empty pick) and OnDeckLeader clear it, and OnClickCharSlotParty
    /// branches on it before anything else.
    /// </summary>
    public bool IsLeader
    {
        get { return m_Isleader; }
        set { m_Isleader = value; }
    }
    /// <summary>
    /// 인벤토리 리스트(강화검색시 이벤트 처리해서 사용)
    /// </summary>
    [HideInInspector]
    public ItemScrollView m_ItemScrollList;

    #endregion FILTER

    /// <summary>
    /// 착용 중인 비클 슬롯 정보
    /// </summary>
    private List<SlotData> m_EquipedBloodStoneList;
    /// <summary>
    /// 착용 중인 무기 슬롯 정보 3개
    /// </summary>
    private List<SlotData> m_EquipedSubWeaponList;
    /// <summary>
    /// 착용 중인 비클 세트 효과 표시
    /// </summary>
    private List<GameObject> m_stoneSets;

    /// <summary>
    /// 비클 장착 중
    /// </summary>
    private BloodStoneAction m_equip_stoneBox;
    /// <summary>
    /// 인벤 비클 클릭 시 필요한 기능들
    /// </summary>
    private BloodStoneAction m_select_stoneBox;
    /// <summary>
    /// 비클 정보 창 Dark
    /// </summary>
    private GameObject m_ItemDark;
    /// <summary>
    /// 비클 정보 창
    /// </summary>
    private StoneInfoBox m_stoneinfoBox;
    /// <summary>
    /// 비클 세트 테이블 데이터
    /// </summary>
    private List<ItemSetData> list_setData;
    /// <summary>
    /// 무기 착용 시 착용 이펙트
    /// </summary>
    private List<Transform> m_EquipedSubWeaponEffectList = new List<Transform>();
    /// <summary>
    /// Only Close writes it, setting it back to false.
    /// </summary>
    public bool isMainLobbyOpen = false;
    /// <summary>
    /// 캐릭터 인벤토리 스크롤
    /// </summary>
    public SetCharScrollView m_charScrollUI;
    /// <summary>
    /// Active only for full-grade characters whose awaken type is not Not_Awaken;
    /// OnClickCharSlotNone toggles it and its click opens the costume window.
    /// </summary>
    private NoblessButton m_btnCostume;
    /// <summary>
    /// 비클 일괄 해제
    /// </summary>
    NoblessButton m_btn_BloodStoneAllRemove;

    #endregion VARIABLE

    #region PROPERTY

    /// <summary>
    /// Setter copies the value to m_ItemScrollList.ActionType so the scroll list and this window
    /// agree on the click mode; while the list is null only the field changes.
    /// </summary>
    public ItemActionType Type_ItemAction
    {
        get { return type_ItemAction; }
        set
        {
            type_ItemAction = value;
            if (m_ItemScrollList != null)
            {
                m_ItemScrollList.ActionType = value;
            }
        }
    }

    #endregion PROPERTY

    #region LIFE_CYCLE

    /// <summary>
    /// Entry point for window setup: base initialization first, then Init, which must run before
    /// any Draw because Draw uses the components that Init resolves.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();

        Init();
    }

    #endregion LIFE_CYCLE

    #region NGUI_LIFE_CYCLE

    /// <summary>
    /// Runs on each display. It re-enables the filter collider that OnPressCharSlot may have
    /// disabled, resets the filter index, closes the craft and stone-enchant panels, clears the
    /// equipped-stone slots, and then rebuilds the current tab through OnClickActionButton.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();
        m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        m_charScrollUI.m_FilterNum = 0;

        m_BloodStoneCraft.Close();
        NGUITools.SetActive(m_trStoneEnchant.gameObject, false);
        ResetEquipBloodStone();

        // Coming back from the sub-weapon window keeps m_characterData and the scroll position and
        // only switches back to Character_Info, so the same character is selected again. Any other
        // entry clears the character and scrolls to the top, so the info tab falls back to the
        // first slot.
        if (Select_Type != CharInven_Type.SubWeapon)
        {
            m_characterData = null;
            m_charScrollUI.m_scrollView.SetDragAmount(0, 0, false);
        }
        else
            Select_Type = CharInven_Type.Character_Info;

        // Hides the detailed stat panel so each display starts with only the base info visible.
        closeBox();
        // Re-enters the tab stored in Select_Type, which picks a character and sets every panel's
        // visibility.
        OnClickActionButton(Select_Type);
        // OnClickItemSlot shows the bulk-remove button again once a stone slot is clicked.
        ActiveBloodStoneAllRemoveBtn(false);
	}

    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// Clears the screen state for the next opening: it resets the tab, removes the 3D character
    /// model and calls the player data's new-flag setters for characters, items and sub items
    /// before the base close.
    /// </summary>
    public override void Close()
    {
        isMainLobbyOpen = false;
        Select_Type = CharInven_Type.Character_Info;
        LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
        Singleton<WorldData>.Instance.m_playerData.SetCharacterNewFlag();
        Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(INVENTORY_TYPE.Item);
        Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(INVENTORY_TYPE.SubItem);
        base.Close();
    }

    /// <summary>
    /// Publishes Instance before InitComponent so that code reached during component setup can
    /// already find this window; the enchant material list is created afterwards and starts empty.
    /// </summary>
    private void Init()
    {
        Instance = this;
        Select_Type = CharInven_Type.Character_Info;

        InitComponent();

        ItemEnchantList = new List<ItemData>();
    }

    // 파일에 순수하게 컴포넌트를 가져오기만 하도록 함
    private void InitComponent()
    {
		// The slot prefab is loaded once; the inactive copy made from it serves as the clone
		// source for every skill, stone and sub-weapon slot created below.
		objectPath = ResourcesLoader.Load("UI/Common/Slot");
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = transform;
        NGUITools.SetActive(slotObj, false);

		// The strengthen animation object is parented under LobbyUIManager's InGameCamera instead
		// of this window; StartStrengthenProcess forwards its calls to the StrengthenProcess
		// component found on it.
		GameObject obj = Instantiate(ResourcesLoader.Load("UI/Animation/StrengthenAnimation")) as GameObject;
        obj.transform.parent = LobbyUIManager.Instance.InGameCamera;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        m_strengthenProcess = obj.GetComponent<StrengthenProcess>();
        m_strengthenProcess.Init();

        #region INFO

        // Every widget below is found by hierarchy path; if a path is renamed, FindChild returns
        // null and the following GetComponent call throws, so these strings must match the prefab.
        m_trCharacterInfo = transform.FindChild("Menu/OnCharacterInfo");
        m_infoCapa = m_trCharacterInfo.FindChild("HighUI/capa").GetComponent<UISprite>();
        m_lbCapaName = m_trCharacterInfo.FindChild("HighUI/capaName").GetComponent<UILabel>();
        m_infoLevel = m_trCharacterInfo.FindChild("HighUI/LevelValue").GetComponent<UILabel>();
        m_infoPrefix = m_trCharacterInfo.FindChild("HighUI/prefix").GetComponent<UILabel>();
        m_infoName = m_trCharacterInfo.FindChild("HighUI/name").GetComponent<UILabel>();
        m_infoLimitEvolution = m_trCharacterInfo.FindChild("HighUI/lb_limitEvolution").GetComponent<UILabel>();
        // For a grade count N the stars are looked up as HighUI/Rank/Star0 through StarN-1, so the
        // prefab's star names must start at zero.
        m_infoRank = new UISprite[(int)Constant.MAX_CHARACTER_GRADE];
        for (int i = 0; i < (int)Constant.MAX_CHARACTER_GRADE; i++)
        {
            string name = Util.CombineString("HighUI/Rank/Star", i.ToString());
            m_infoRank[i] = m_trCharacterInfo.FindChild(name).GetComponent<UISprite>();
        }
        m_infoExpSlider = m_trCharacterInfo.FindChild("HighUI/ExpSlider").GetComponent<UISlider>();
        m_infoExpValue = m_infoExpSlider.transform.FindChild("value").GetComponent<UILabel>();

        m_highUITransform = m_trCharacterInfo.FindChild("HighUI");
        m_defaultStat = m_highUITransform.FindChild("Base/DefaultStat").GetComponent<OnDefaultStat>();
        m_defaultStat.Init();

        // Six skill slots keyed by SKILL_TYPE. Each clone takes its marker transform's parent,
        // position and scale; note that Extreme uses the slot_awaken marker and Awaken uses
        // slot_special.
        slotDic = new Dictionary<SKILL_TYPE, SlotData>();
        slotDic.Add(SKILL_TYPE.Leader, createSlot(m_highUITransform.FindChild("SkillObject/slot_leader")));
        slotDic.Add(SKILL_TYPE.Passive1, createSlot(m_highUITransform.FindChild("SkillObject/slot_passive1")));
        slotDic.Add(SKILL_TYPE.Passive2, createSlot(m_highUITransform.FindChild("SkillObject/slot_passive2")));
        slotDic.Add(SKILL_TYPE.Active1, createSlot(m_highUITransform.FindChild("SkillObject/slot_active1")));
        slotDic.Add(SKILL_TYPE.Extreme, createSlot(m_highUITransform.FindChild("SkillObject/slot_awaken")));
        slotDic.Add(SKILL_TYPE.Awaken, createSlot(m_highUITransform.FindChild("SkillObject/slot_special")));

		// Stone
		m_EquipedBloodStoneList = new List<SlotData>();
		// One equipped-stone slot and one equip effect per equip index; list index i holds the
		// stone whose slot number is i + 1, which SetEquipBloodStone relies on when it indexes
		// with slot - 1.
		list_equipEffects = new List<GameObject>();
		for (int i = 0; i < (int)Constant.MAX_EQUIP_ITEM_COUNT; i++)
		{
			Transform tr = m_highUITransform.FindChild("BloodStoneBox/StoneObject/slot_" + (i + 1));
			m_EquipedBloodStoneList.Add(createSlot(tr));
			list_equipEffects.Add(createEffect(tr));

			// Both the slot and its effect are moved to the HighUI layer like the other info
			// widgets so they render with that UI.
			LayerManager.ChangeLayers(m_EquipedBloodStoneList[i].gameObject, "HighUI");
			LayerManager.ChangeLayers(list_equipEffects[i].gameObject, "HighUI");

			// Clicking an equipped stone goes to OnClickItemSlot with the slot's GameObject, the
			// same path that inventory stone clicks take.
			m_EquipedBloodStoneList[i].GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickItemSlot");
		}

		// Three set-bonus rows; SetEquipBloodStone fills at most three of them from the active set
		// data.
		m_stoneSets = new List<GameObject>();
		for (int i = 0; i < 3; i++)
		{
			m_stoneSets.Add(m_highUITransform.FindChild("BloodStoneBox/Sprite/under/set" + (i + 1)).gameObject);
		}
		// Dark overlay behind the stone boxes; it starts hidden, OnClickItemSlotInven shows it and
		// closeStone hides it again.
		m_ItemDark = m_highUITransform.FindChild("BloodStoneBox/dark").gameObject;
		NGUITools.SetActive(m_ItemDark, false);
		// The equip box shows the remove action for an equipped stone, and the select box shows
		// the equip action for a stone picked from the inventory.
		m_equip_stoneBox = m_highUITransform.FindChild("EquipStoneBox").GetComponent<BloodStoneAction>();
		m_equip_stoneBox.Init();
		m_select_stoneBox = m_highUITransform.FindChild("SelectStoneBox").GetComponent<BloodStoneAction>();
		m_select_stoneBox.Init();

		#endregion INFO

		#region BUTTON

		// Handlers for these three buttons are assigned per character in OnClickCharSlotNone, not
		// here.
		m_btn_function_1 = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/Btn_Function_1").GetComponent<NoblessButton>();
		m_btn_function_2 = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/Btn_Function_2").GetComponent<NoblessButton>();
		m_btn_function_3 = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/Btn_Function_3").GetComponent<NoblessButton>();

		m_btnSkillEnchant = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/Btn_SkillEnchant").GetComponent<NoblessButton>();
		m_btnSkillEnchant.setMethod(this.gameObject, "OnClickBtnSkillEnchant");

		m_btn_lock = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/LockButton").GetComponent<NoblessButton>();
		m_btn_lock.setMethod(this.gameObject, "OnClickCharacterLock");
		// The lock button plays the "ui_lock" UI sound on top of calling OnClickCharacterLock.
		m_btn_lock.soundFileName = "ui_lock";

		m_sellButton = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/SellButton").GetComponent<NoblessButton>();
		m_sellButton.setMethod(this.gameObject, "OnClickBtnCharSell");

		m_btn_DeckClean = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/DeckClearButton").GetComponent<NoblessButton>();
		m_btn_DeckClean.setMethod(this.gameObject, "OnClickCharacterDeckInClean");

		m_btn_convert = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/Btn_Convert").GetComponent<NoblessButton>();
		m_btn_convert.setMethod(this.gameObject, "OnClickBtnConvert");

		m_btn_combination = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/Btn_Combination").GetComponent<NoblessButton>();
		m_btn_combination.setMethod(this.gameObject, "OnClickBtnCombination");

		m_btn_improve = m_trCharacterInfo.FindChild("HighUI/ButtonGroup/Btn_IMPROVE").GetComponent<NoblessButton>();
		m_btn_improve.setMethod(this.gameObject, "OnClickBtnImprove");

		m_setcharDetailStat = m_highUITransform.FindChild("AllStat").GetComponent<SetCharDetailStat>();
		m_darkBox = m_highUITransform.FindChild("AllStat/darkBox").GetComponent<NoblessButton>();
		// A click on the dark area behind the detailed stat panel closes it through closeBox.
		m_darkBox.setMethod(this.gameObject, "closeBox");

		// The component is taken from the child named Deck_(i+1), but the label is written to the
		// i-th child by position, so the Deck_ children must stay in that order under InDeckPos.
		Transform t = m_trCharacterInfo.FindChild("HighUI/InDeckPos");
		for (int i = 0; i < (int)Constant.MAX_DECK_KIND; i++)
		{
			IncludeDeckNum deckBtn = t.FindChild("Deck_" + (i + 1)).GetComponent<IncludeDeckNum>();
			// The label key is "Deck.0" followed by the indicator's deck number, so deck number 2
			// reads key "Deck.02".
			t.GetChild(i).FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0" + (int)deckBtn.deckNum);
			list_isInDeck.Add(deckBtn);
		}
		#endregion BUTTON

		#region EQUIP

		// Three sub-weapon slots, each cloned into a "t (n)" holder. Click opens the sub-weapon
		// window, and press and release show and hide the item tooltip.
		m_EquipedSubWeaponList = new List<SlotData>();
		for (int i = 0; i < 3; i++)
		{
			Transform tr = m_highUITransform.FindChild("SoulWeapon/t (" + (i + 1) + ")");
			GameObject t_obj = UnityEngine.GameObject.Instantiate(slotObj) as GameObject;
			LayerManager.ChangeLayers(t_obj, "HighUI");
			t_obj.transform.parent = tr.transform;
			t_obj.transform.localPosition = Vector3.zero;
			t_obj.transform.localScale = Vector3.one;
			SlotData slot = t_obj.GetComponent<SlotData>();
			slot.Init(true, this.gameObject, "OnClickSubWeaponSlot", false);
			slot.GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickSubWeaponSlot", "OnPressSubWeaponSlot", "OnReleaseSubWeaponSlot");
			// Every sub-weapon slot starts empty and active; SetEquipBloodStone fills them per
			// character.
			slot.SetItemData(null, false, false, true);
			slot.SetActive(true);
			
			m_EquipedSubWeaponList.Add(slot);

			// The effect child is optional: when it is missing, tr becomes null and null is stored
			// in the effect list, which later code checks before touching it.
			tr = tr.FindChild("SoulWeapon_effect");
			if (tr != null)
			{
				UIParticle uiParticle = tr.GetComponent<UIParticle>();
				// The particle's back widget is the slot's rank sprite, so the effect is layered
				// against that widget.
				uiParticle.BackWidget = slot.transform.FindChild("Slot_Item/rank").GetComponent<UIWidget>();
			}
			
			m_EquipedSubWeaponEffectList.Add(tr);
		}
        #endregion EQUIP

        #region LOGIC_TR

        // Each sub-panel is found under Menu and initialized once here; OnClickActionButton calls
        // its Show and SetActionUI switches its GameObject on and off.
        this.m_onCharacterEnchant = transform.FindChild("Menu/OnCharacterStrengthen").GetComponent<OnCharacterStrengtnen>();
        this.m_onCharacterEnchant.Init();
        this.m_onCharacterCombine = transform.FindChild("Menu/OnCharacterCombine").GetComponent<OnCharacterCombine>();
        this.m_onCharacterCombine.Init();
        this.m_onCharacterEvolution = transform.FindChild("Menu/OnCharacterEvolution").GetComponent<OnCharacterEvolution>();
        this.m_onCharacterEvolution.Init();
        this.m_onCharacterTranscend = transform.FindChild("Menu/OnCharacterTranscend").GetComponent<OnCharacterTranscend>();
        this.m_onCharacterTranscend.Init();
        this.m_onCharacterAwaken = transform.FindChild("Menu/OnCharacterAwaken").GetComponent<OnCharacterAwaken>();
        this.m_onCharacterAwaken.Init();
        this.m_onCharacterAwakenChange = transform.FindChild("Menu/OnCharacterAwakenChange").GetComponent<OnCharacterAwakenChange>();
        this.m_onCharacterAwakenChange.Init();
        this.m_onCharacterConvert = transform.FindChild("Menu/OnCharacterConvert").GetComponent<OnCharacterConvert>();
        this.m_onCharacterConvert.Init();
        this.m_onCharacterSelect = transform.FindChild("Menu/OnCharacterSelect").GetComponent<OnCharacterSelect>();
        this.m_onCharacterSelect.Init();
        this.m_onCharacterCombination = transform.FindChild("Menu/OnCharacterCombination").GetComponent<OnCharacterCombination>();
        this.m_onCharacterCombination.Init();

        // The character inventory scroll is created from a prefab under this window; the same 4
        // passed to Init is also passed to every UpdateSlotData call in this class.
        UnityEngine.Object charInvenScrollUI = ResourcesLoader.Load("UI/Common/CharInvenScrollUI") as UnityEngine.Object;
        GameObject charInvenScrollUIObj = Instantiate(charInvenScrollUI) as GameObject;
        m_charScrollUI = charInvenScrollUIObj.GetComponent<SetCharScrollView>();
        m_charScrollUI.transform.parent = transform;
        m_charScrollUI.transform.localPosition = Vector3.zero;
        m_charScrollUI.transform.localScale = Vector3.one;
        m_charScrollUI.Init(4, true);
        // Starts with no empty message; the filtered slot updates set a specific message when
        // their list comes out empty.
        m_charScrollUI.SetEmptyMessage(string.Empty);
        m_charScrollUI.m_FilterNum = 0;

        // The stone inventory uses the Item inventory type; SetScrollSetActive(true) then shows
        // the character inventory and hides this list.
        m_ItemScrollList = transform.FindChild("Background_StoneScroll").GetComponent<ItemScrollView>();
        m_ItemScrollList.Init(INVENTORY_TYPE.Item);
        SetScrollSetActive(true);


        // One shared tooltip box for blood stones, created here and moved around by
        // setStoneInfoBoxPos and the ShowStoneInfoBoxPosition variants.
        UnityEngine.Object StoneInfoBoxPath = ResourcesLoader.Load("UI/Character/StoneInfoBox") as UnityEngine.Object;
        GameObject obj2 = Instantiate(StoneInfoBoxPath) as GameObject;
        obj2.transform.parent = transform;
        obj2.transform.localScale = Vector3.one;
        m_stoneinfoBox = obj2.GetComponent<StoneInfoBox>();
        m_stoneinfoBox.Init();

        m_trStoneEnchant = transform.FindChild("Menu/BloodStoneEnchant").GetComponent<OnBloodStoneStrengthen>();
        m_trStoneEnchant.Init();

        m_StoneEvolution = transform.FindChild("Menu/BloodStone_Evolution").GetComponent<OnBloodStoneEvolution>();
        m_StoneEvolution.Init();

        m_BloodStoneCraft = transform.FindChild("Menu/Craft").GetComponent<OnBloodStoneCraft>();
        m_BloodStoneCraft.Init();

        // One toggle per usable deck. uiToggleOnChange binds each toggle's onChange to
        // OnClickDeckChange with the toggle's own GameObject as argument, and each label uses key
        // "Deck.0" plus the one-based position.
        m_trPartyManager =  this.transform.FindChild("Menu/OnTeamSetting");
        m_deckToggles = new List<NoblessToggle>();
        for(int i=0; i<(int)Constant.USE_DECK_KIND; i++)
        {
            NoblessToggle deckToggle = m_trPartyManager.FindChild("Button_Deck" + (i + 1)).GetComponent<NoblessToggle>();
			uiToggleOnChange(deckToggle, deckToggle.gameObject, "OnClickDeckChange");
			deckToggle.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0" + (i + 1));
            m_deckToggles.Add(deckToggle);
        }
        m_setDeckInfo = m_trPartyManager.FindChild("DeckInfo").GetComponent<SetDeckInfo>();
        m_setDeckInfo.Init();
        m_leaderChangeButton = m_trPartyManager.FindChild("Button_LeaderChange").GetComponent<NoblessButton>();
        m_leaderChangeButton.setMethod(this.gameObject, "OnClickLeaderChange");
        // The deck panel's depth is changed by SetPartyManagerDarkDepth and used by
        // OnClickLeaderChange to place the lobby dark layer just below it.
        m_deckPanel = m_setDeckInfo.transform.FindChild("deckPanel").GetComponent<UIPanel>();

        // Clicking the registration dark panel cancels registration through PartyManagerDarkClose;
        // color and scale feedback are turned off for it.
        m_partyRegisterPanel = this.transform.FindChild("Menu/OnTeamSetting/Register_Dark").GetComponent<UIPanel>();
        NoblessButton btn = m_partyRegisterPanel.GetComponent<NoblessButton>();
        btn.setMethod(this.gameObject, "PartyManagerDarkClose");
		btn.IsColorChange = false;
		btn.IsScaleChange = false;
        // Marker that OnClickCharSlotParty moves onto the empty deck slot being filled;
        // SetPartyManagerDarkDepth shows it only while a character is being chosen from the
        // inventory.
        m_EmptyDeckSlot = m_partyRegisterPanel.transform.FindChild("check_Deck").gameObject;
        m_preArrow = this.transform.FindChild("Menu/OnTeamSetting/Button_Pre").GetComponent<NoblessButton>();
        m_preArrow.setMethod(this.gameObject, "OnClickPreArrowParty");
        m_nextArrow = this.transform.FindChild("Menu/OnTeamSetting/Button_Next").GetComponent<NoblessButton>();
        m_nextArrow.setMethod(this.gameObject, "OnClickNextArrowParty");
        // Registration mode starts off; SetPartyManagerDarkDepth turns this panel on.
        NGUITools.SetActive(m_partyRegisterPanel.gameObject, false);

        m_trSkillEnchant = this.transform.FindChild("Menu/OnSkillStrengthen").GetComponent<SkillStrengthenWidget>();
        m_trSkillEnchant.Init();
         
        m_OnSell = this.transform.FindChild("Menu/OnSell").GetComponent<OnSellProcess>();
        m_OnSell.Init();

        // Rebuilt on each SetEquipBloodStone call with the set bonuses that the equipped stones
        // currently reach.
        list_setData = new List<ItemSetData>();

        m_btnCostume = m_trCharacterInfo.FindChild("HighUI/costume").GetComponent<NoblessButton>();
        m_btnCostume.setMethod(this.gameObject, "OnClickCostume");

        // 일괄해제
        m_btn_BloodStoneAllRemove = this.m_highUITransform.FindChild("BloodStoneBox/Btn_AllRemove").GetComponent<NoblessButton>();
		// The bulk unequip button starts the checks in OnClickAllRemove_BloodStone.
		m_btn_BloodStoneAllRemove.setMethod(this.gameObject, "OnClickAllRemove_BloodStone");
        #endregion LOGIC_TR
    }

    /// <summary>
    /// Subscribes to the stone list's "changed" and "click" events only if the list is already
    /// assigned; OnDisable removes the same handlers, so enable and disable cycles do not stack
    /// duplicate subscriptions.
    /// </summary>
    private void OnEnable()
    {
        if(m_ItemScrollList != null)
        {
            m_ItemScrollList.addEventListener("changed", OnChangedItemScrollList);
            m_ItemScrollList.addEventListener("click", OnClickItemScrollList);
        }
    }

    private void OnDisable()
    {
        if (m_ItemScrollList != null)
        {
            m_ItemScrollList.removeEventListener("changed", OnChangedItemScrollList);
            m_ItemScrollList.removeEventListener("click", OnClickItemScrollList);
        }
    }

    /// <summary>
    /// When the list content changes, the enchant panel re-marks its selected material slots or the
    /// sell panel refreshes its item slots, depending on the current item action; other action
    /// types are ignored.
    /// </summary>
    private void OnChangedItemScrollList(UnionAssets.FLE.CEvent e)
    {
        if (Type_ItemAction == ItemActionType.STRENGTHEN)
        {
            m_trStoneEnchant.SetSlotClickPosition();
        }
        else if (Type_ItemAction == ItemActionType.SELL)
        {
            m_OnSell.UpdateItemSlot();
        }
    }

    /// <summary>
    /// The event key is cast to ItemScrollView.EventType and the value to GameObject; keys that
    /// match no case are only logged.
    /// </summary>
    private void OnClickItemScrollList(UnionAssets.FLE.CEvent e)
    {
        UnionAssets.FLE.ExEventData _data = (UnionAssets.FLE.ExEventData)e.data;
        ItemScrollView.EventType eventType = (ItemScrollView.EventType)(int)_data.key;
        switch (eventType)
        {
            case ItemScrollView.EventType.OnClickItemSlot:
                OnClickItemSlot((GameObject)_data.values);
                break;
            case ItemScrollView.EventType.ShowBloodStoneInfo:
                ShowBloodStoneInfo((GameObject)_data.values);
                break;
            case ItemScrollView.EventType.CloseBloodStoneInfo:
                CloseBloodStoneInfo();
                break;
            default:
                Debuger.LogError("undefined type : " + eventType);
                break;
        }
    }

    /// <summary>
    /// Releasing the static reference lets other code see that this window is gone.
    /// </summary>
    private void OnDestroy()
    {       
        Instance = null;
		slotObj = null;
    }

    #endregion NGUI_LIFE_CYCLE

    /// <summary>
    /// Wraps a method name on this window into an EventDelegate whose first parameter is the given
    /// GameObject. The target method must declare at least one parameter, because parameters[0] is
    /// written directly.
    /// </summary>
    void uiToggleOnChange(NoblessToggle toggle, GameObject obj, string functionName)
    {
        EventDelegate.Parameter param = new EventDelegate.Parameter();
        param.obj = obj;
        EventDelegate _event = new EventDelegate(this, functionName);
        _event.parameters[0] = param;
        EventDelegate.Add(toggle.onChange, _event);
    }

    /// <summary>
    /// true shows the character scroll, its extend button and under panel and hides the stone list;
    /// false does the reverse. In that case the stone list selection is rebuilt around the stone
    /// currently held by the select box.
    /// </summary>
    public void SetActive_Inven(bool isChar)
    {
        NGUITools.SetActive(m_charScrollUI.m_btnExtend.gameObject, isChar ? true : false);
        NGUITools.SetActive(m_charScrollUI.gameObject, isChar ? true : false);
        NGUITools.SetActive(m_charScrollUI.m_underPanel.gameObject, isChar ? true : false);
        m_ItemScrollList.SetActive(!isChar);

        if (!isChar)
        {
            m_ItemScrollList.RemoveSelectedSlotAll();
            m_ItemScrollList.UpdateItemSlot(false);
            // Re-adds the stone shown in the select box so its slot stays marked after the list is
            // refreshed.
            m_ItemScrollList.AddSelectedSlot(m_select_stoneBox.GetItemData());
        }
    }

    #region ADD_COMPONENT

    /// <summary>
    /// Clones the inactive slot template, puts it on the HighUI layer and places it as a sibling of
    /// the marker tr with the marker's local position and scale. The slot is initialized with no
    /// target object and "OnClickSlot".
    /// </summary>
    private SlotData createSlot(Transform tr)
    {
		GameObject obj = UnityEngine.GameObject.Instantiate(slotObj) as GameObject;
        LayerManager.ChangeLayers(obj, "HighUI");
        obj.transform.parent = tr.transform.parent;
        obj.transform.localPosition = tr.localPosition;
        obj.transform.localScale = tr.localScale;
        SlotData slot = obj.GetComponent<SlotData>();
        slot.Init(true, null, "OnClickSlot", false);
        return slot;
    }


    /// <summary>
    /// Loads the equip effect prefab on every call and places the instance under BloodStoneBox at
    /// the marker's position and scale; it starts inactive and SetEquipBloodStone switches it on
    /// per stone.
    /// </summary>
    private GameObject createEffect(Transform tr)
    {
        UnityEngine.Object ob =ResourcesLoader.Load("UI/Animation/BloodStoneEquip") as UnityEngine.Object;
        GameObject effecter = Instantiate(ob as UnityEngine.Object) as GameObject;
        effecter.transform.parent = m_highUITransform.FindChild("BloodStoneBox").transform;
        effecter.transform.localPosition = tr.localPosition;
        effecter.transform.localScale = tr.localScale;
        effecter.SetActive(false);
        return effecter;
    }

    #endregion ADD_COMPONENT

    /// <summary>
    /// Shows the filter entry at m_filterValue as the filter label; the index must be within the
    /// filter's items array.
    /// </summary>
    private void SetCharacterFilterData(int m_filterValue)
    {
        m_charScrollUI.m_btnFilter.transform.FindChild("ListLabel").GetComponent<UILabel>().text = m_charScrollUI.m_btnFilter.items[m_filterValue];
    }

    #region UPDATE_SLOT

    /// <summary>
    /// Refreshes the character slots with this window as the click and press target; the fourth
    /// argument is true only on the Character_Info tab.
    /// </summary>
    public void UpdateCharSlot(bool IsScrollReset)
    {
        if (Select_Type == CharInven_Type.Character_Info)
        {
            m_charScrollUI.UpdateMyCharSlotData(this.gameObject, "OnClickCharSlot", "OnPressCharSlot", true, IsScrollReset);
        }
        else
        {
            m_charScrollUI.UpdateMyCharSlotData(this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, IsScrollReset);
        }
    }

    #endregion UPDATE_SLOT

    #region ACTION

    /// <summary>
    /// Main tab switch. The order is: store the tab, set the top menu to gold, clear stone check
    /// marks, refresh slots for the info and party tabs, and take the profile leader-change
    /// shortcut if its flag is set. It then runs the tab's own setup, sets the title and finally
    /// calls SetActionUI to update visibility.
    /// </summary>
    public void OnClickActionButton(CharInven_Type type)
    {
        if (type == CharInven_Type.None)
        {
            Select_Type = CharInven_Type.Character_Info;
        }

        // 선택된 탭의 타입 설정
        Select_Type = type;

        // The top menu shows gold on every tab of this window.
        LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Gold);

        // 다른 곳에서 호출 시 체크 된걸 끄기 위한 목적
        DisEnableEquipCheckObjSetActive(null);

        // 캐릭터 정보 창이거나 덱 관리 창이라면 UI갱신
        if ((Select_Type == CharInven_Type.Character_Info) || (Select_Type == CharInven_Type.PartyManager))
        {
            // Scroll reset true sends the info and party lists back to their start.
            UpdateCharSlot(true);
        }

        // The profile window's leader-change flag is consumed here. The deck is redrawn in Party
        // mode and only SetActionUI runs, so the per-tab setup and the title update below are
        // skipped.
        if (EventLobbyProfile.Instance.b_isLeaderChange)
        {
            EventLobbyProfile.Instance.b_isLeaderChange = false;
            m_setDeckInfo.SetData();
            m_charSlotActionType = CharSlot_ActionType.Party;

            SetActionUI();
            return;
        }

        if (Select_Type.Equals(CharInven_Type.Character_Info))
        {
            // Any open stone boxes and the dark overlay are closed before the plain character info
            // is shown.
            closeStone();
            m_charSlotActionType = CharSlot_ActionType.None;
            SetCharacterFilterData(m_charScrollUI.m_FilterNum);

            if (m_characterData != null)
            {
                // Re-selects the current character's slot by dbIndex, or the first slot when none
                // is selected; OnClickCharSlot then draws it because the action type is None.
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
            else
            {
                OnClickCharSlot(m_charScrollUI.SlotDataList[0].gameObject);
            }

        }
        // 착용 혈석 수정
        else if (Select_Type.Equals(CharInven_Type.BloodStone_Info))
        {
            if (m_characterData != null)
            {
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
        }
        else if (Select_Type.Equals(CharInven_Type.PartyManager))
        {
            // Leaves any pending registration, redraws the deck, and clicks the toggle for the
            // player's current deck without sound; the selected character is then cleared because
            // the party tab does not show one.
            NGUITools.SetActive(m_partyRegisterPanel.gameObject, false);
            m_charSlotActionType = CharSlot_ActionType.Party;
            m_setDeckInfo.SetData();
            for (int i = 0; i < m_deckToggles.Count; i++)
            {
                if (m_deckToggles[i].GetComponent<DeckNumData>().m_deckNum == Singleton<WorldData>.Instance.m_playerData.CurDeckNum())
                {
                    m_deckToggles[i].NobOnClick(false);
                }
            }
            m_characterData = null;
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Decomposition) || Select_Type.Equals(CharInven_Type.BloodStone_Sell))
        {
            if (Select_Type == CharInven_Type.Character_Decomposition)
            {
                m_charSlotActionType = CharSlot_ActionType.Decomposition;
            }
            // Character decomposition shows the character inventory and BloodStone_Sell shows the
            // stone list; the sell panel receives the same flag, so it knows which kind it sells.
            SetActive_Inven(Select_Type == CharInven_Type.BloodStone_Sell ? false : true);
            m_OnSell.Show(Select_Type == CharInven_Type.BloodStone_Sell ? false : true);
        }
        // 스킬 강화
        else if (Select_Type.Equals(CharInven_Type.Character_SkillEnchant))
        {
            // Skill enchant works on a clicked character, so one is selected right away, the first
            // slot if none was selected before.
            m_charSlotActionType = CharSlot_ActionType.SkillEnchant;
            if (m_characterData == null)
            {
                OnClickCharSlot(m_charScrollUI.SlotDataList[0].gameObject);
            }
            else
            {
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Enchant))
        {
            // These panels get m_characterData as it is, which can be null when the tab is entered
            // without a selection.
            m_onCharacterEnchant.Show(m_characterData);
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Combine))
        {
            m_onCharacterCombine.Show(m_characterData);
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Evolution))
        {
            m_onCharacterEvolution.Show(m_characterData);
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Transcend))
        {
            m_onCharacterTranscend.Show(m_characterData);
        }
        else if (Select_Type.Equals(CharInven_Type.BloodStone_Enchant))
        {
            // The stone enchant panel is shown again with the stone it already holds;
            // ShowStrengthen assigns that stone before switching here.
            m_trStoneEnchant.Show(m_trStoneEnchant.EnchantItemData, true);
        }
        else if (Select_Type.Equals(CharInven_Type.BloodStone_Evolution))
        {
            // EvolutionItemData is set by ShowEvolution before this tab is entered.
            m_StoneEvolution.Show(EvolutionItemData);
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Convert))
        {
            m_onCharacterConvert.Show(m_characterData);
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Awaken))
        {
            m_onCharacterAwaken.Show(m_characterData);
        }
        else if (Select_Type.Equals(CharInven_Type.Character_AwakenChange))
        {
            m_onCharacterAwakenChange.Show(m_characterData);
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Select))
        {
            m_onCharacterSelect.Show();
        }
        else if (Select_Type.Equals(CharInven_Type.Character_Combination))
        {
            m_onCharacterCombination.Show();
        }

        // Party, character select and combination have their own title keys; every other tab
        // shares one.
        if (Select_Type == CharInven_Type.PartyManager)
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(UI_Type.Character, LanguageManager.GetText("UiText_818"));
        }
        else if (Select_Type == CharInven_Type.Character_Select)
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(UI_Type.Character, LanguageManager.GetText("UiText_819"));
        }
        else if (Select_Type == CharInven_Type.Character_Combination)
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(UI_Type.Character, LanguageManager.GetText("UiText_820"));
        }
        else
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(UI_Type.Character, LanguageManager.GetText("UiText_821"));
        }

        // Runs last so that panel visibility matches the final Select_Type.
        SetActionUI();
    }

    //지속 메세지에서  Return Type을 CharInvenInfo 활용
    public CharInven_Type GetInvenType()
    {
        return Select_Type;
    }

    /// <summary>
	/// Sets the state of the action.
	/// </summary>
    private void SetActionUI()
	{
		// The 3D character model is kept only for the info, stone info and character select tabs.
		// The other tabs hide it and call the player data's new-flag setters for characters, items
		// and sub items.
		if ((Select_Type.Equals(CharInven_Type.Character_Info)) || (Select_Type.Equals(CharInven_Type.BloodStone_Info)) || (Select_Type.Equals(CharInven_Type.Character_Select)))
		{
			LobbyUIManager.Instance.characterObjectManager.SetActive(true);
		}
		else
		{
			Singleton<WorldData>.Instance.m_playerData.SetCharacterNewFlag();
			Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(INVENTORY_TYPE.Item);
			Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(INVENTORY_TYPE.SubItem);
			LobbyUIManager.Instance.characterObjectManager.SetActive(false);
		}

		// Stone tabs show the stone inventory; every other tab shows the character inventory.
		if ((Select_Type.Equals(CharInven_Type.BloodStone_Enchant)) || (Select_Type.Equals(CharInven_Type.BloodStone_Info)) || (Select_Type.Equals(CharInven_Type.BloodStone_Sell)) || (Select_Type.Equals(CharInven_Type.BloodStone_Evolution)))
		{
			SetScrollSetActive(false);
		}
		else
		{
			SetScrollSetActive(true);
		}

		// Each panel is active exactly when its tab matches, and the character info panel serves
		// both Character_Info and BloodStone_Info; a new tab needs its own line here.
		bool isCharacterInfo = Select_Type.Equals(CharInven_Type.Character_Info) || Select_Type.Equals(CharInven_Type.BloodStone_Info);
		NGUITools.SetActive(m_trCharacterInfo.gameObject, isCharacterInfo);
		NGUITools.SetActive(m_trPartyManager.gameObject, Select_Type.Equals(CharInven_Type.PartyManager));
		NGUITools.SetActive(m_OnSell.gameObject, Select_Type.Equals(CharInven_Type.Character_Decomposition) || Select_Type.Equals(CharInven_Type.BloodStone_Sell));
		NGUITools.SetActive(m_trSkillEnchant.gameObject, Select_Type.Equals(CharInven_Type.Character_SkillEnchant));
		NGUITools.SetActive(m_trStoneEnchant.gameObject, Select_Type.Equals(CharInven_Type.BloodStone_Enchant));
		NGUITools.SetActive(m_StoneEvolution.gameObject, Select_Type.Equals(CharInven_Type.BloodStone_Evolution));
		NGUITools.SetActive(m_onCharacterEnchant.gameObject, Select_Type.Equals(CharInven_Type.Character_Enchant));
		NGUITools.SetActive(m_onCharacterCombine.gameObject, Select_Type.Equals(CharInven_Type.Character_Combine));
		NGUITools.SetActive(m_onCharacterEvolution.gameObject, Select_Type.Equals(CharInven_Type.Character_Evolution));
		NGUITools.SetActive(m_onCharacterTranscend.gameObject, Select_Type.Equals(CharInven_Type.Character_Transcend));

        NGUITools.SetActive(m_onCharacterConvert.gameObject, Select_Type.Equals(CharInven_Type.Character_Convert));
		NGUITools.SetActive(m_onCharacterAwaken.gameObject, Select_Type.Equals(CharInven_Type.Character_Awaken));
        NGUITools.SetActive(m_onCharacterAwakenChange.gameObject, Select_Type.Equals(CharInven_Type.Character_AwakenChange));
        NGUITools.SetActive(m_onCharacterSelect.gameObject, Select_Type.Equals(CharInven_Type.Character_Select));
        NGUITools.SetActive(m_onCharacterCombination.gameObject, Select_Type.Equals(CharInven_Type.Character_Combination));

		// The static flag is raised by the stone enchant panel and consumed once here. After the
		// list is refreshed, the enchanted stone is selected again in INVEN mode: its equipped
		// slot if GetStoneChipsPos finds it, otherwise its inventory slot looked up by dataIndex.
		if (OnBloodStoneStrengthen.m_isBloodStoneInven) // 혈석강화에서 넘어온 경우
		{
			m_ItemScrollList.UpdateItemSlot(false);
			OnBloodStoneStrengthen.m_isBloodStoneInven = false;
			if (m_trStoneEnchant.EnchantItemData != null)
			{
				if (GetStoneChipsPos(m_trStoneEnchant.EnchantItemData) == null) // 인벤슬롯에 아직 보여지는 경우
				{
					Type_ItemAction = ItemActionType.INVEN;
					OnClickItemSlot(m_ItemScrollList.GetSlotByDataInex(m_trStoneEnchant.EnchantItemData.dataIndex));
				}
				else // 장착된 슬롯
				{
					Type_ItemAction = ItemActionType.INVEN;
					OnClickItemSlot(GetStoneChipsPos(m_trStoneEnchant.EnchantItemData));
				}
			}
		} 
		else if (OnBloodStoneEvolution.m_isBloodStoneInven) 
		{
			m_ItemScrollList.UpdateItemSlot(false);
			OnBloodStoneEvolution.m_isBloodStoneInven = false;
			if (m_StoneEvolution.EvolItemData != null)
			{
				if (GetStoneChipsPos(m_StoneEvolution.EvolItemData) == null) // 인벤슬롯에 아직 보여지는 경우
				{
					Type_ItemAction = ItemActionType.INVEN;
					OnClickItemSlot(m_ItemScrollList.GetSlotByDataInex(m_StoneEvolution.EvolItemData.dataIndex));
				}
				else // 장착된 슬롯
				{
					Type_ItemAction = ItemActionType.INVEN;
					OnClickItemSlot(GetStoneChipsPos(m_StoneEvolution.EvolItemData));
				}
			}
		}
	}

    /// <summary>
    /// Rebuilds the full character list from the player data and then restores each panel's own
    /// selection: the combine partner slot, the transcend partner slot, the evolution and enchant
    /// slot marks, or the decomposition slots.
    /// </summary>
    private void UpdateUI()
    {
        bool isCharacterInfo = Select_Type == CharInven_Type.Character_Info ? true : false;
        List<CharData> charList = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {
            charList.Add(_charEnumer.Current.Value);
        }

        m_charScrollUI.UpdateSlotData(charList, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", isCharacterInfo, false, true, true);

        if (Select_Type == CharInven_Type.Character_Combine)
        {
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_onCharacterCombine.SubCombineIndex).gameObject);
        }
        else if (Select_Type == CharInven_Type.Character_Evolution)
        {
            m_onCharacterEvolution.SetSlotClickPosition();
        }
        else if (Select_Type == CharInven_Type.Character_Enchant)
        {
            m_onCharacterEnchant.SetSlotClickPosition();
        }
        else if (Select_Type == CharInven_Type.Character_Transcend)
        {
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_onCharacterTranscend.SubTranIndex).gameObject);
        }
        else if (Select_Type == CharInven_Type.Character_Decomposition)
        {
            m_OnSell.UpdateCharSlot();
        }
    }

    /// <summary>
    /// 캐릭터 정보 창 표시
    /// </summary>
    public void DrawCharData(CharData charData)
    {
        // Characters that are not awakened take their skill list from the max-value table data of
        // their group, so skills they do not own yet still get a slot. Each such slot shows the
        // skill locked at enchant 0; an owned skill shows its own enchant level, and a type
        // missing from the table gets null, which clears the slot.
        CharTableData skillTableData = charData.tableData;
        if (charData.tableData.wakenType == AWAKE_TYPE.Not_Awaken)
        {
            skillTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharMaxValueData(charData.tableData.groupIndex, charData.tableData.maxValue, charData.tableData.wakenType);
        }

        Dictionary<SKILL_TYPE, SlotData>.Enumerator _slotEnumer = slotDic.GetEnumerator();
        while (_slotEnumer.MoveNext())
        {
            SkillData skillData = null;
            bool isLocked = false;
            if (skillTableData.skillDic.ContainsKey(_slotEnumer.Current.Key))
            {
                if (charData.skillDic.ContainsKey(_slotEnumer.Current.Key))
                {
                    skillData = new SkillData(skillTableData.skillDic[_slotEnumer.Current.Key], charData.skillDic[_slotEnumer.Current.Key].enchant);
                    isLocked = false;
                }
                else
                {
                    skillData = new SkillData(skillTableData.skillDic[_slotEnumer.Current.Key], 0);
                    isLocked = true;
                }
            }
            _slotEnumer.Current.Value.SetSkillData(skillData, isLocked, true, false);
        }

        // The detailed stat panel is filled now but only becomes visible when openBox activates
        // it.
        m_setcharDetailStat.setData(charData);
        m_defaultStat.Set(charData, "EFB720FF");

        // The 3D model is loaded at a fixed position and scale with the character's costume and
        // then activated.
        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charData.tableData, new Vector3(-245f, -345f, 0f), new Vector3(1.5f, 1.5f, 1.5f), charData.costumeIndex);
        LobbyUIManager.Instance.characterObjectManager.SetActive(true);

        // 포함된 덱 표시
        NGUITools.SetActive(m_btn_DeckClean.gameObject, false);
        // Each deck indicator lights up when the character is in that deck, and the deck-clear
        // button is shown if the character is in at least one deck.
        List<DECK_NUM> inDeckList = Singleton<WorldData>.Instance.m_playerData.IsInDeckNum(charData.dbIndex);
        for (int i = 0; i < list_isInDeck.Count; i++)
        {
            if (inDeckList.Contains(list_isInDeck[i].deckNum))
            {
                list_isInDeck[i].invalidate(true);
                NGUITools.SetActive(m_btn_DeckClean.gameObject, true);
            }
            else
            {
                list_isInDeck[i].invalidate(false);
            }
        }

        // The exp ratio feeds both the slider and the label; "N2" keeps two decimals, so a ratio
        // of 0.4567 shows as 45.67%.
        float expRate = charData.exp / Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(charData.level).charMaxExp;
        m_infoExpSlider.value = expRate;
        m_infoExpValue.text = Util.CombineString((expRate * 100f).ToString("N2"), "%");

        // The level cap grows by LEVEL_BY_TRANCENDENCE per transcend step; the color tag depends
        // on whether there is no step, a step up to NORMAL_TRANSCEND_STEP, or a step beyond it.
        string maxLevel = (charData.tableData.maxLv + charData.transLv * Constant.LEVEL_BY_TRANCENDENCE).ToString();
        if (charData.transLv == 0)
        {
            m_infoLevel.text = Util.CombineString("[FFFFFF]", charData.level.ToString(), " / ", maxLevel, "[-]");
        }
        else if (charData.transLv <= Constant.NORMAL_TRANSCEND_STEP)
        {
            m_infoLevel.text = Util.CombineString("[FF00E4]", charData.level.ToString(), " / ", maxLevel, "[-]");
        }
        else
        {
            m_infoLevel.text = Util.CombineString("[FF2B2F]", charData.level.ToString(), " / ", maxLevel, "[-]");
        }

        // The name is split at its last space into prefix and name, with the enchant level
        // appended.
        SetCharacterInfoName(charData.tableData.name, charData.str);
        SetRankStar(charData.tableData.value, charData.tableData.maxValue, charData.tableData.wakenType);
        // The awaken rank effect is attached under HighUI/Rank on the HighUI layer.
        LobbyUIManager.Instance.SetAwakenRankEffect(charData, m_trCharacterInfo.FindChild("HighUI/Rank").transform, "HighUI");

        m_infoCapa.spriteName = Util.GetCharacterCapaIconName(charData.tableData);
        m_infoCapa.color = Util.GetCharacterCapaBackgroundColor(charData.tableData);
        m_lbCapaName.text = Util.GetCharacterCapaToName(charData.tableData);
    }
	#endregion ACTION

	#region SLOT_CLICK

	/// <summary>
	/// Every character-slot click passes through here. A null object is ignored. The slot's
	/// character becomes m_characterData before dispatch, so each handler sees the clicked
	/// character. An empty slot is accepted only in Party mode, where empty deck positions are
	/// clickable.
	/// </summary>
	public void OnClickCharSlot(GameObject obj)
    {
		if (obj == null)
		{
			return;
		}

        // m_characterData is overwritten even when the check below then returns, so a click on an
        // empty slot outside Party mode leaves it null.
        m_characterData = obj.GetComponent<SlotData>().GetCharData();
        if(m_characterData == null && m_charSlotActionType != CharSlot_ActionType.Party)
        {
            Debuger.Log("charData is null ");
            return;
        }

        if (m_charSlotActionType == CharSlot_ActionType.None)
        {
            // 캐릭터 정보 보기
            OnClickCharSlotNone(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Enchant)
        {
            OnClickCharSlotEnchant(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Combine)
        {
            OnClickCharSlotCombine(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Evolution)
        {
            OnClickCharSlotEvolution(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Transcend)
        {
            OnClickCharSlotTranscend(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.LimitTranscend)
        {
            OnClickCharSlotLimitTranscend(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Awaken)
        {
            OnClickCharSlotAwaken(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.AwakenChange)
        {
            OnclickCharSlotAwakenChange(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Party)
        {
            OnClickCharSlotParty(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Decomposition)
        {
            OnClickCharSlotDecomposition(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.SkillEnchant)
        {
            OnClickCharSlotSkillEnchant(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Convert)
        {
            OnClickCharSlotConvert(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Select)
        {
            OnClickCharSlotSelect(obj);
        }
        else if (m_charSlotActionType == CharSlot_ActionType.Combination)
        {
            OnClickCharSlotCombination(obj);
        }
    }


    /// <summary>
    /// Draws equipped stones and info, then sets the lock button text and icon. The extra evolution
    /// label appears only for the character whose tableIndex equals Default_Raizel_Index, and the
    /// convert button is hidden below value 3, the same bound IsCheckCharacterTerms enforces for
    /// Convert.
    /// </summary>
    private void OnClickCharSlotNone(GameObject obj)
    {
        SetEquipBloodStone(m_characterData);
        DrawCharData(m_characterData);

        m_btn_lock.SetLabel(m_characterData.isLock ? LanguageManager.GetText("UiText_822") : LanguageManager.GetText("UiText_823"));
        m_btn_lock.transform.FindChild("Lock").gameObject.SetActive(!m_characterData.isLock);

        m_infoLimitEvolution.gameObject.SetActive(m_characterData.tableIndex == Constant.Default_Raizel_Index ? true : false);

        if (m_characterData.tableData.value < 3)
        {
            m_btn_convert.gameObject.SetActive(false);
        }
        else
        {
            m_btn_convert.gameObject.SetActive(true);
        }

        m_btn_function_1.gameObject.SetActive(true);
        m_btn_function_2.gameObject.SetActive(true);
        m_btn_function_3.gameObject.SetActive(true);

        // Below the top grade the buttons are enchant, combine and evolution. At the top grade
        // they are enchant, transcend (its label key changes once transLv reaches
        // NORMAL_TRANSCEND_STEP) and either awaken change or awaken. The awaken button appears
        // only if IsAwakenCharacter allows it.
        if(m_characterData.tableData.value != (int)Constant.MAX_CHARACTER_GRADE)
        {
            m_btn_function_1.setMethod(this.gameObject, "OnClickBtnEnchant");
            m_btn_function_1.SetLabelKey("UiText_824");

            m_btn_function_2.setMethod(this.gameObject, "OnClickBtnCombine");
            m_btn_function_2.SetLabelKey("UiText_825");

            m_btn_function_3.setMethod(this.gameObject, "OnClickBtnEvolution");
            m_btn_function_3.SetLabelKey("UiText_826");
            m_btnCostume.gameObject.SetActive(false);
        }
        else
        {
            // 풀 랭크
            m_btn_function_1.setMethod(this.gameObject, "OnClickBtnEnchant");
            m_btn_function_1.SetLabelKey("UiText_824");

            m_btn_function_2.setMethod(this.gameObject, "OnClickBtnTrancend");
            m_btn_function_2.SetLabelKey(m_characterData.transLv < Constant.NORMAL_TRANSCEND_STEP ? "UiText_827" : "UiText_5627");
            if(!m_characterData.tableData.wakenType.Equals(AWAKE_TYPE.Not_Awaken))
            {
                m_btn_function_3.setMethod(this.gameObject, "OnClickBtnAwakenChange");
                // This label is set from literal text instead of a language key, unlike the other
                // function labels.
                m_btn_function_3.SetLabel("각성전환");
                m_btn_function_3.gameObject.SetActive(true);
                m_btnCostume.gameObject.SetActive(true);
            }
            else
            {
                m_btn_function_3.setMethod(this.gameObject, "OnClickBtnAwaken");
                m_btn_function_3.SetLabelKey("UiText_828");
				m_btn_function_3.gameObject.SetActive(IsAwakenCharacter(m_characterData));
                m_btnCostume.gameObject.SetActive(false);
            }
        }

        SlotData slot = obj.GetComponent<SlotData>();
        if(null != slot)
        {
            // Marks the clicked character's slot as selected in the scroll list.
            m_charScrollUI.SetSlotClick(obj.GetComponent<SlotData>().GetCharData().dbIndex, true, true);
        }
    }

    /// <summary>
    /// Ignored while the lobby blocks escape or while the enchant slider is animating, so materials
    /// cannot change mid-animation.
    /// </summary>
    private void OnClickCharSlotEnchant(GameObject obj)
    {
        if (!LobbyUIManager.Instance.b_ableEscape)
            return;
        if (m_onCharacterEnchant.IsEnchantSlider())
            return;

        OnCharacterEnchantRegister();
    }

    /// <summary>
    /// The clicked character becomes the combine partner and its slot is marked.
    /// </summary>
    private void OnClickCharSlotCombine(GameObject obj)
    {
        m_onCharacterCombine.SetCombinePartner(m_characterData);
        SlotData slot = obj.GetComponent<SlotData>();
        if (null != slot)
        {
            m_charScrollUI.SetSlotClick(slot.GetCharData().dbIndex, true, true);
        }
    }

    /// <summary>
    /// A character already in the evolution panel is registered again without confirmation. A new
    /// one with enchant above 0 or with equipped stones first gets a two-button confirmation whose
    /// confirm calls OnCharacterEvolutionRegister.
    /// </summary>
    private void OnClickCharSlotEvolution(GameObject obj)
    {
        if (m_onCharacterEvolution.IsContainCharacter(m_characterData))
        {
            OnCharacterEvolutionRegister();
        }
        else
        {
            string str = string.Empty;
            if (m_characterData.str > 0)
            {
                str = LanguageManager.GetText("UiText_829");
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, this.gameObject, "OnCharacterEvolutionRegister", null, "CloseWindow");
                return;
            }

            if (m_characterData.itemDataList.Count > 0)
            {
                str = LanguageManager.GetText("UiText_830");
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, this.gameObject, "OnCharacterEvolutionRegister", null, "CloseWindow");
                return;
            }
            OnCharacterEvolutionRegister();
        }
    }

    /// <summary>
    /// Partners are accepted only after the transcend panel has a main target (MainTranIndex not
    /// 0).
    /// </summary>
    private void OnClickCharSlotTranscend(GameObject obj)
    {
        if (m_onCharacterTranscend.MainTranIndex != 0)
        {
            m_onCharacterTranscend.SetTranscendPartner(m_characterData);
            SlotData slot = obj.GetComponent<SlotData>();
            if (null != slot)
            {
                m_charScrollUI.SetSlotClick(slot.GetCharData().dbIndex, true, true);
            }
        }
    }

    /// <summary>
    /// In limit transcend mode the clicked character becomes the transcend panel's target instead
    /// of a partner.
    /// </summary>
    private void OnClickCharSlotLimitTranscend(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();
        if (null != slot)
        {
            CharData charData = slot.GetCharData();
            if (charData != null)
            {
                m_onCharacterTranscend.Show(charData);
                m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
            }
        }
    }

    /// <summary>
    /// Locked characters and characters in any deck cannot be awakened; both cases only show a
    /// toast.
    /// </summary>
    private void OnClickCharSlotAwaken(GameObject obj)
    {
        if (m_characterData.isLock)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_831");
            return;
        }
        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_832");
            return;
        }

        m_onCharacterAwaken.Show(m_characterData);
    }

    /// <summary>
    /// Same lock and deck restrictions as awakening, before the awaken change panel is shown.
    /// </summary>
    private void OnclickCharSlotAwakenChange(GameObject obj)
    {
        if (m_characterData.isLock)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_831");
            return;
        }
        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_832");
            return;
        }

        m_onCharacterAwakenChange.Show(m_characterData);
    }

    /// <summary>
    /// Handles three party states in order: leader picking (IsLeader), an open registration
    /// (IsPartyRegister) and idle. A slot with SetDeckPosition is a deck position; one without it
    /// is an inventory slot. m_partyDataIndex holds the character chosen for adding and curPos the
    /// empty deck position chosen first.
    /// </summary>
    private void OnClickCharSlotParty(GameObject obj)
    {
        if (IsLeader)
        {
            // Clicking an empty slot while picking a leader cancels the pick; otherwise the leader
            // request uses the character's position in the current deck.
            if (obj.GetComponent<SlotData>().GetCharData() == null)
            {
                IsLeader = false;
                LobbyUIManager.Instance.setDarkData(this.gameObject, this.gameObject.GetComponent<UIPanel>().depth - 1);
                return;
            }
            int charDataIndex = obj.GetComponent<SlotData>().GetDBIndex();
            StartDeckLeader(noblesse.Define.TeamSettingType.TeamSetting_PartyLeader, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), Singleton<WorldData>.Instance.m_playerData.IsInCurDeckPos(charDataIndex));
            LobbyUIManager.Instance.setDarkData(this.gameObject, this.gameObject.GetComponent<UIPanel>().depth - 1);
        }
        else if (Singleton<WorldData>.Instance.m_playerData.IsPartyRegister())
        {
            if (obj.GetComponent<SlotData>().GetCharData() == null)
            {
                // curPos is NONE when registration started from the inventory, so the clicked
                // empty deck position becomes the target for m_partyDataIndex.
                if (curPos == DECK_POS.NONE)
                {
                    StartDeckSetting(noblesse.Define.TeamSettingType.TeamSetting_PartyAdd, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), obj.GetComponent<SetDeckPosition>().m_deckPosition, m_partyDataIndex);
                }
            }
            else if (obj.GetComponent<SetDeckPosition>() != null)
            {
                // Clicking an occupied deck position replaces that character. m_registerDeckIndex
                // remembers the replaced one so OnDeckAdd can move leadership and clear its marks;
                // the main deck's leader cannot be replaced.
                m_registerDeckIndex = obj.GetComponent<SlotData>().GetDBIndex();
                if ((Singleton<WorldData>.Instance.m_playerData.IsInCurDeckLeader(m_registerDeckIndex)) && (Singleton<WorldData>.Instance.m_playerData.CurDeckNum() == DECK_NUM.DECK_MAIN))
                {
                    CommonMsgBox.ShowToastMessageByStringKey("00057");
                    m_registerDeckIndex = 0;
                    PartyManagerDarkClose();
                    return;
                }
                StartDeckSetting(noblesse.Define.TeamSettingType.TeamSetting_PartyAdd, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), obj.GetComponent<SetDeckPosition>().m_deckPosition, m_partyDataIndex);
            }
            else
            {
                // Registration started from an empty deck position, so the inventory character is
                // added at curPos unless a character of the same group is already in the deck.
                m_partyDataIndex = obj.GetComponent<SlotData>().GetDBIndex();
                int group = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_partyDataIndex).tableData.groupIndex;
                if (Singleton<WorldData>.Instance.m_playerData.IsInEqualGroup(group))
                {
                    m_partyDataIndex = 0;
                    CommonMsgBox.ShowToastMessageByStringKey("00099");
                    return;
                }
                StartDeckSetting(noblesse.Define.TeamSettingType.TeamSetting_PartyAdd, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), curPos, m_partyDataIndex);
            }
        }
        else
        {
            // Idle state: an empty deck position starts registration with the inventory on top.
            // The main deck's leader cannot be removed, and another member of the current deck is
            // deleted right away.
            m_partyDataIndex = obj.GetComponent<SlotData>().GetDBIndex();
            if (obj.GetComponent<SetDeckPosition>() != null)
            {
                curPos = obj.GetComponent<SetDeckPosition>().m_deckPosition;
                if (m_partyDataIndex == 0)
                {
                    Singleton<WorldData>.Instance.m_playerData.SetPartyRegister(true);
                    this.m_EmptyDeckSlot.transform.localPosition = obj.transform.localPosition;
                    SetPartyManagerDarkDepth(false);
                }
                else if (Singleton<WorldData>.Instance.m_playerData.IsInCurDeckLeader(m_partyDataIndex) && Singleton<WorldData>.Instance.m_playerData.CurDeckNum() == DECK_NUM.DECK_MAIN)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("00057");
                    m_partyDataIndex = 0;
                }
                else if (Singleton<WorldData>.Instance.m_playerData.IsInCurDeck(m_partyDataIndex))
                {
                    StartDeckDelete(Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), m_partyDataIndex);
                }
            }
            else
            {
                // Idle inventory click: a slot without a character does nothing; a character whose
                // group is already in the deck is refused, otherwise registration starts with the
                // deck on top.
                if (m_partyDataIndex == 0)
                {
                    return;
                }
				
                int group = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_partyDataIndex).tableData.groupIndex;
                if (Singleton<WorldData>.Instance.m_playerData.IsInEqualGroup(group))
                {
                    m_partyDataIndex = 0;
                    CommonMsgBox.ShowToastMessageByStringKey("00099");
					return;
                }

                Singleton<WorldData>.Instance.m_playerData.SetPartyRegister(true);
                SetPartyManagerDarkDepth(true);
            }
        }
    }

    private void OnClickCharSlotDecomposition(GameObject obj)
    {
        // Clicks are ignored while the sell panel is running a decomposition.
        if (m_OnSell.IsDecomposition)
            return;

        if (m_OnSell.IsContainChar(m_characterData))
        {
            OnCharacterSellRegister();
        }
        else
        {
            OnCharacterSellRegister();
        }
    }

    /// <summary>
    /// Marks the slot and hands the clicked character to the skill enchant panel.
    /// </summary>
    private void OnClickCharSlotSkillEnchant(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();
        if (null != slot)
        {
            m_charScrollUI.SetSlotClick(slot.GetCharData().dbIndex, true, true);
        }
        m_trSkillEnchant.SetData(m_characterData);
    }

    /// <summary>
    /// Marks the slot and redraws the convert panel for the clicked character.
    /// </summary>
    private void OnClickCharSlotConvert(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();
        if (null != slot)
        {
            m_charScrollUI.SetSlotClick(slot.GetCharData().dbIndex, true, true);
        }
        m_onCharacterConvert.Draw(m_characterData, false);
    }

    /// <summary>
    /// The select panel gets the character first, then the shared info view is redrawn and the slot
    /// marked.
    /// </summary>
    private void OnClickCharSlotSelect(GameObject obj)
    {
        m_onCharacterSelect.OnClickCharSlot(m_characterData);
        DrawCharData(m_characterData);
        SlotData slot = obj.GetComponent<SlotData>();
        if (null != slot)
        {
            m_charScrollUI.SetSlotClick(slot.GetCharData().dbIndex, true, true);
        }
    }

    private void OnClickCharSlotCombination(GameObject obj)
    {
        m_onCharacterCombination.OnClickCharSlot(m_characterData);
    }


    /// <summary>
    /// A long press opens the character popup only on the party and combination tabs. The filter
    /// collider is disabled meanwhile and Draw re-enables it.
    /// </summary>
    private void OnPressCharSlot(GameObject obj)
    {
        if (Select_Type != CharInven_Type.PartyManager && Select_Type != CharInven_Type.Character_Combination)
            return;

        CharData charData = obj.GetComponent<SlotData>().GetCharData();
        m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
        CommonMsgBox.instance.ShowCharInfoPopup(charData, null, false);
    }

    /// <summary>
    /// These register methods also serve as confirmation callbacks, so each first closes the
    /// message box before passing m_characterData on.
    /// </summary>
    private void OnCharacterEnchantRegister()
    {
        CommonMsgBox.close();
        m_onCharacterEnchant.SetEnchantMaterialData(m_characterData, false);
    }

    private void OnCharacterEvolutionRegister()
    {
        CommonMsgBox.close();
        m_onCharacterEvolution.SetMaterialCharacter(m_characterData);
    }

    private void OnCharacterSellRegister()
    {
        CommonMsgBox.close();
        m_OnSell.Set(m_characterData);
    }
    #endregion SLOT_CLICK

    #region INFO_UPDATE

    #region CHARACTER
    /// <summary>
    /// Rebuilds the stone and sub-weapon area for one character. It clears all stone slots and
    /// effects, places each stone by its slot number, counts stones per set, fills sub-weapon slots
    /// in order, then looks up the set bonuses reached and writes up to three bonus rows.
    /// </summary>
    private void SetEquipBloodStone(CharData charData)
    {
        ResetEquipBloodStone();
        // 이펙트 끄기
        for (int i = 0; i < list_equipEffects.Count; i++)
        {
            list_equipEffects[i].gameObject.SetActive(false);
        }

        // Counts per set index 1 to 8, stored at index - 1, so every stone's setIndex must lie in
        // that range.
        int[] setCount = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
        if (charData.itemDataList != null)
        {
            for (int i = 0; i < charData.itemDataList.Count; i++)
            {
                int index = charData.itemDataList[i].tableData.setIndex;
                setCount[index - 1]++;

                //이펙트 장착
                list_equipEffects[charData.itemDataList[i].slot - 1].gameObject.SetActive(charData.itemDataList[i].isShowEquipEffect);
                // Slot numbers are one-based; slot 1 goes to list index 0.
                m_EquipedBloodStoneList[charData.itemDataList[i].slot - 1].SetItemData(charData.itemDataList[i], false, false, true);
                m_EquipedBloodStoneList[charData.itemDataList[i].slot - 1].EquipBloodSetUI();
				// The equip effect flag is cleared once shown, so the effect plays only on the
				// first draw after an equip sets it.
				charData.itemDataList[i].isShowEquipEffect = false;
            }
        }
        for (int i = 0; i < m_EquipedSubWeaponList.Count; i++)
        {
            // The sub-weapon holders are shown only for characters whose table maxValue is at
            // least 6.
            m_EquipedSubWeaponList[i].transform.parent.gameObject.SetActive(charData.tableData.maxValue >= 6);
        }
        if(charData.SubitemDataList != null)
        {
            for (int i = 0; i < charData.SubitemDataList.Count; i++)
            {
                m_EquipedSubWeaponList[i].SetItemData(charData.SubitemDataList[i], false, false, true);

                SubItemTableData subItemTableData = null;
                if (m_EquipedSubWeaponEffectList[i] != null)
                {
                    m_EquipedSubWeaponEffectList[i].gameObject.SetActive(false);
                }
                // A sub weapon's effect is shown when the sub-item table names this character's
                // tableIndex as its unique target; other sub weapons keep the effect off.
                if (Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(m_EquipedSubWeaponList[i].GetItemData().tableIndex, out subItemTableData))
                {
                    // 전용 대상 캐릭터면 이펙트 표시
                    if (m_EquipedSubWeaponEffectList[i] != null && subItemTableData.UniqueTargetCharTableIndex == charData.tableIndex)
                    {
                        m_EquipedSubWeaponEffectList[i].gameObject.SetActive(true);
                    }
                }
            }

            // Slots beyond the equipped count are emptied; this only runs when the sub-item list
            // is not null.
            for (int i = charData.SubitemDataList.Count; i < m_EquipedSubWeaponList.Count; i++)
            {
                m_EquipedSubWeaponList[i].SetItemData(null, false, false, true);
                if (m_EquipedSubWeaponEffectList[i] != null)
                {
                    m_EquipedSubWeaponEffectList[i].gameObject.SetActive(false);
                }
            }
        }

        // For each set, GetItemSetData with the set's stone count returns bonus data or null; only
        // reached sets are kept, in set index order.
        list_setData.Clear();
        for (int i = 0; i < 8; i++)
        {
            ItemSetData tableSetData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData((int)(i + 1), setCount[i]);
            if (tableSetData != null)
            {
                list_setData.Add(tableSetData);
            }
        }

        for(int i=0; i<m_stoneSets.Count; i++)
        {
            NGUITools.SetActive(m_stoneSets[i].gameObject, false);
        }

        string[] str = new string[3] { null, null, null };
        for (int i = 0; i < list_setData.Count; i++)
        {
            int cnt = 0;
            float _per = 0;
            cnt = setCount[list_setData[i].index - 1];

            // The bonus multiplier is the number of complete set groups: with a group size of 2, a
            // rate of 0.05 and 4 stones of that set, it is 2, and the row shows 10 percent.
            _per = Mathf.Floor((cnt / list_setData[i].count));
            str[i] = string.Format(LanguageManager.GetText("UiText_977"), Util.GetStatTitleName(list_setData[i].statType), list_setData[i].increaseAbilityRate * 100.0f * _per);

            // 같은 셋드 컬러 변경
            for (int j = 0; j < m_EquipedBloodStoneList.Count; j++)
            {
                ItemData itemData = m_EquipedBloodStoneList[j].GetItemData();
                if (itemData != null)
                {
                    // Stones of an active set are drawn again with the second flag set to true,
                    // and EquipBloodSetUI is called on them again.
                    if (itemData.tableData.setIndex == list_setData[i].index)
                    {
                        m_EquipedBloodStoneList[j].SetItemData(itemData, true, false, true);
                        m_EquipedBloodStoneList[j].EquipBloodSetUI();
                    }
                }
            }
        }

        // Only rows that received text are shown; the other rows stay hidden from the reset above.
        for(int i=0; i<str.Length; i++)
        {
            if(str[i] != null)
            {
                m_stoneSets[i].transform.FindChild("value").GetComponent<UILabel>().text = str[i];
                NGUITools.SetActive(m_stoneSets[i].gameObject, true);
            }
        }


    }

    /// <summary>
    /// 덱 매니져에서 슬롯 선택 시에는 슬롯 AND 윈도우 버튼 선택 가능
    /// bool - 인벤토리 슬롯 선택 여부
    /// </summary>
    /// <param name="InvenSlot"></param>
    private void SetPartyManagerDarkDepth(bool InvenSlot)
    {
        // true puts the deck panel (13) above the registration dark (12) with the inventory dimmed
        // below, for choosing a deck position. false raises the inventory (11 to 13) above the
        // dark (10) with the deck at 9 and shows the empty-slot marker, for choosing a character.
        if (InvenSlot)
        {
            LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "UI");
            LobbyUIManager.Instance.topMenu.GetComponent<UIPanel>().depth = 11;
            m_charScrollUI.GetComponent<UIPanel>().depth = 9;
            m_charScrollUI.m_scrollView.GetComponent<UIPanel>().depth = 10;
            m_charScrollUI.m_underPanel.depth = 11;
            m_deckPanel.depth = 13;
            m_partyRegisterPanel.depth = 12;
        }
        else
        {
            LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "UI");
            LobbyUIManager.Instance.topMenu.GetComponent<UIPanel>().depth = 9;
            m_charScrollUI.GetComponent<UIPanel>().depth = 11;
            m_charScrollUI.m_scrollView.GetComponent<UIPanel>().depth = 12;
            m_charScrollUI.m_underPanel.depth = 13;
            m_deckPanel.depth = 9;
            m_partyRegisterPanel.depth = 10;
        }
        m_EmptyDeckSlot.SetActive(InvenSlot ? false : true);
        NGUITools.SetActive(m_partyRegisterPanel.gameObject, true);
    }

    /// <summary>
    /// Leaves registration mode: the top menu goes back to the HighUI layer at depth 101, the
    /// pending position and replaced character are cleared, and the dark panel is hidden.
    /// m_partyDataIndex is left unchanged.
    /// </summary>
    public void PartyManagerDarkClose()
    {
        LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "HighUI");
        LobbyUIManager.Instance.topMenu.GetComponent<UIPanel>().depth = 101;
        curPos = DECK_POS.NONE;
        m_registerDeckIndex = 0;
        Singleton<WorldData>.Instance.m_playerData.SetPartyRegister(false);
        NGUITools.SetActive(m_partyRegisterPanel.gameObject, false);
    }

    /// <summary>
    /// Finds the first free position in the order FRONT, LEFT, RIGHT, BACK; when all four are
    /// taken, no request is sent.
    /// </summary>
    private void StartDeckAdd(DECK_NUM deckNum, int dataIndex)
    {
        PlayerData _playerData = Singleton<WorldData>.Instance.m_playerData;
        DECK_POS tmpPos = DECK_POS.NONE;
        if (_playerData.GetDeckCharacter(deckNum, DECK_POS.FRONT) == 0)
        {
            tmpPos = DECK_POS.FRONT;
        }
        else if (_playerData.GetDeckCharacter(deckNum, DECK_POS.LEFT) == 0)
        {
            tmpPos = DECK_POS.LEFT;
        }
        else if (_playerData.GetDeckCharacter(deckNum, DECK_POS.RIGHT) == 0)
        {
            tmpPos = DECK_POS.RIGHT;
        }
        else if (_playerData.GetDeckCharacter(deckNum, DECK_POS.BACK) == 0)
        {
            tmpPos = DECK_POS.BACK;
        }

        if (tmpPos != DECK_POS.NONE)
        {
            StartDeckSetting(noblesse.Define.TeamSettingType.TeamSetting_PartyAdd, deckNum, tmpPos, dataIndex);
        }
    }

    /// <summary>
    /// A delete request is sent only if the character has a position in the current deck.
    /// </summary>
    private void StartDeckDelete(DECK_NUM deckNum, int dataIndex)
    {
		PlayerData _playerData = Singleton<WorldData>.Instance.m_playerData;
        DECK_POS tmpPos = _playerData.IsInCurDeckPos(dataIndex);

        if (tmpPos != DECK_POS.NONE)
        {
            StartDeckSetting(noblesse.Define.TeamSettingType.TeamSetting_PartyDel, deckNum, tmpPos, dataIndex);
        }
    }

    /// <summary>
    /// Clears curPos and sends a TEAM_SETTING request. Add uses OnDeckAdd for both success and
    /// failure, which is why OnDeckAdd checks the result. Delete and switching have no failure
    /// callback, and any other type sends nothing.
    /// </summary>
    public void StartDeckSetting(noblesse.Define.TeamSettingType type, DECK_NUM deckNum, DECK_POS posNum, int uid)
    {
        curPos = DECK_POS.NONE;
        noblesse.Request _request = new noblesse.Request();
        _request.command = noblesse.Request.Command.TEAM_SETTING;
        _request.team_setting = new noblesse.Request.TeamSetting();
        _request.team_setting.type = type;
        _request.team_setting.team_idx = (int)deckNum;
        _request.team_setting.target_slot = (int)posNum;
        _request.team_setting.hero_uid = uid;

        if (type == noblesse.Define.TeamSettingType.TeamSetting_PartyAdd)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charequip", 0, 1f);
            Singleton<NetWork.NetworkManager>.Instance.Send(_request, OnDeckAdd, OnDeckAdd, true);
        }
        else if (type == noblesse.Define.TeamSettingType.TeamSetting_PartyDel)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae", 0, 1f);
            Singleton<NetWork.NetworkManager>.Instance.Send(_request, OnDeckDel, null, true);
        }
        else if (type == noblesse.Define.TeamSettingType.TeamSetting_PartySwitching)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charequip", 0, 1f);
            Singleton<NetWork.NetworkManager>.Instance.Send(_request, OnDeckChange, null, true);
        }
    }

    /// <summary>
    /// On success, a replacement (m_registerDeckIndex not 0) first passes leadership to the new uid
    /// if the replaced character led the deck, then unmarks the replaced character's slot. After
    /// that registration closes and the new character is marked and written into the deck.
    /// </summary>
    public void OnDeckAdd(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            if (m_registerDeckIndex != 0)
            {
                if (Singleton<WorldData>.Instance.m_playerData.IsInCurDeckLeader(m_registerDeckIndex))
                {
                    Singleton<WorldData>.Instance.m_playerData.GetCurDeck().DeckLeader = res.team_setting.hero_uid;
                    StartDeckLeader(noblesse.Define.TeamSettingType.TeamSetting_PartyLeader, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), Singleton<WorldData>.Instance.m_playerData.IsInCurDeckPos(m_registerDeckIndex));
                }
                m_charScrollUI.SetCharSlotDataUpdate(m_registerDeckIndex, false);
                m_charScrollUI.SetSlotClick(m_registerDeckIndex, false, false);
                // SetDeckEmpty is called with true for the response's team and slot before
                // SetCurDeckData writes the new character there.
                Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty((DECK_NUM)res.team_setting.team_idx, (DECK_POS)res.team_setting.target_slot, true);
            }
            PartyManagerDarkClose();
            DECK_POS pos = (DECK_POS)res.team_setting.target_slot;
            int dbIndex = res.team_setting.hero_uid;
            m_charScrollUI.SetCharSlotDataUpdate(dbIndex, true);
            m_charScrollUI.SetSlotClick(dbIndex, true, false);

            Singleton<WorldData>.Instance.m_playerData.SetCurDeckData(pos, dbIndex);
            m_setDeckInfo.SetData();
        }
        else
        {
            // Failure shows the result enum's name as the toast text.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    /// <summary>
    /// The response, not the request, supplies team, slot and uid, so the deck data and slot marks
    /// follow what the server confirmed.
    /// </summary>
    public void OnDeckDel(noblesse.Response res)
    {
        DECK_NUM team = (DECK_NUM)res.team_setting.team_idx;
        DECK_POS pos = (DECK_POS)res.team_setting.target_slot;
        Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(team, pos, false);
        m_charScrollUI.SetCharSlotDataUpdate(res.team_setting.hero_uid, false);
        m_charScrollUI.SetSlotClick(res.team_setting.hero_uid, false, false);
        m_setDeckInfo.SetData();
    }

    /// <summary>
    /// Swaps the two positions reported by the server, then redraws the deck.
    /// </summary>
    public void OnDeckChange(noblesse.Response res)
    {
        DECK_NUM team = (DECK_NUM)res.team_setting.team_idx;
        int first = res.team_setting.target_slot;
        int second = res.team_setting.move_slot;
        Singleton<WorldData>.Instance.m_playerData.SwitchDeckPos(team, first, second);
        m_setDeckInfo.SetData();
    }

    /// <summary>
    /// Leader requests carry only team and position, not a hero uid.
    /// </summary>
    public void StartDeckLeader(noblesse.Define.TeamSettingType type, DECK_NUM deckNum, DECK_POS posNum)
    {
        noblesse.Request _request = new noblesse.Request();
        _request.command = noblesse.Request.Command.TEAM_SETTING;
        _request.team_setting = new noblesse.Request.TeamSetting();
        _request.team_setting.type = type;
        _request.team_setting.team_idx = (int)deckNum;
        _request.team_setting.target_slot = (int)posNum;

        Singleton<NetWork.NetworkManager>.Instance.Send(_request, OnDeckLeader, null, false);
    }

    /// <summary>
    /// Stores the new leader position and refreshes leader info. The top menu profile is refreshed
    /// only when team_idx is 1. Leader picking ends and escape is allowed again.
    /// </summary>
    public void OnDeckLeader(noblesse.Response res)
    {
        DECK_POS pos = (DECK_POS)res.team_setting.target_slot;
        Singleton<WorldData>.Instance.m_playerData.SetCurDeckLeader(pos);
        Singleton<WorldData>.Instance.m_playerData.ResetLeaderInfo();
        if (res.team_setting.team_idx == 1)
        {
            LobbyUIManager.Instance.topMenu.SetProfileData();
        }

        IsLeader = false;
        LobbyUIManager.Instance.b_ableEscape = true;
        // After a deck change with a pending leader, only the new leader's image is lit, if its
        // slot exists in the deck view; otherwise the whole deck is redrawn.
        if (isLeaderChange)
        {
            isLeaderChange = false;
            if (m_setDeckInfo.GetPartySlotPos(res.team_setting.hero_uid) == null)
            {
            }
            else
            {
                m_setDeckInfo.GetPartySlotPos(res.team_setting.hero_uid).GetCharLeaderImage().SetActive(true);
            }
        }
        else
        {
            m_setDeckInfo.SetData();
        }
    }

    /// <summary>
    /// An empty current deck has no leader to change and shows a two-line toast. Otherwise leader
    /// picking starts, escape is blocked and the lobby dark layer sits just under the deck panel.
    /// </summary>
    public void OnClickLeaderChange()
    {
        if (Singleton<WorldData>.Instance.m_playerData.GetCurDeckEmpty())
        {
            string error = LanguageManager.GetText("00067").ToString() + "\n" + LanguageManager.GetText("00068").ToString();
            CommonMsgBox.ShowToastMessage(error);
            return;
        }

        IsLeader = true;
        LobbyUIManager.Instance.b_ableEscape = false;
        LobbyUIManager.Instance.setDarkData(m_deckPanel.gameObject, m_deckPanel.depth - 1);
    }

    /// <summary>
    /// Sets each toggle's state to whether it is the clicked one. A pending leader position is sent
    /// before the deck switches. Deck numbers above 6 are reported as a handled exception and the
    /// call repeats with the first toggle.
    /// </summary>
    private void OnClickDeckChange(GameObject obj)
    {
        if (isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0, 1f);
        }
        else
        {
            isToggleSound = true;
        }

        for (int i = 0; i < m_deckToggles.Count; i++)
        {
            m_deckToggles[i].Set(obj == m_deckToggles[i].gameObject);
            m_deckToggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
        }

        m_changeDeckNum = obj.GetComponent<DeckNumData>().m_deckNum;
        if (Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != DECK_POS.NONE)
        {
            isLeaderChange = true;
            SendDeckLeader();
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum(m_changeDeckNum, true);
            UpdateCharSlot(false);
            m_setDeckInfo.SetData();
        }
        else
        {
            if ((int)m_changeDeckNum > 6)
            {
                Singleton<SDKManager>.Instance.LogHandledException(new Exception("missmatch deck num." + m_changeDeckNum));
                OnClickDeckChange(m_deckToggles[0].gameObject);
                return;
            }
            else
            {
                Singleton<WorldData>.Instance.m_playerData.SetDeckNum(m_changeDeckNum, true);
                UpdateCharSlot(false);
                m_setDeckInfo.SetData();
            }
        }
    }

    /// <summary>
    /// Steps back one deck with wrap-around: deck 1 goes to USE_DECK_KIND, deck 3 to 2. With a
    /// leader position pending, it only sends the leader and does not switch.
    /// </summary>
    private void OnClickPreArrowParty()
    {

        int nowDeckNum = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        if (nowDeckNum == 1)
        {
            nowDeckNum = (int)Constant.USE_DECK_KIND;
        }
        else
        {
            nowDeckNum--;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != DECK_POS.NONE)
        {
            isLeaderChange = true;
            SendDeckLeader();
            return;
        }
        else
        {
            for (int i = 0; i < m_deckToggles.Count; i++)
            {
                m_deckToggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
                if (i == nowDeckNum - 1)
                {
                    m_deckToggles[i].NobOnClick(false);
                }
            }

            Singleton<WorldData>.Instance.m_playerData.SetDeckNum((DECK_NUM)nowDeckNum, true);
            UpdateCharSlot(false);
            m_setDeckInfo.SetData();
        }
    }

    /// <summary>
    /// Steps forward with wrap-around: the last deck goes to 1. With a leader position pending, it
    /// only sends the leader and does not switch.
    /// </summary>
    private void OnClickNextArrowParty()
    {
        int nowDeckNum = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        if (nowDeckNum == (int)Constant.USE_DECK_KIND)
        {
            nowDeckNum = 1;
        }
        else
        {
            nowDeckNum++;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != DECK_POS.NONE)
        {
            isLeaderChange = true;
            SendDeckLeader();
            return;
        }
        else
        {
            for (int i = 0; i < m_deckToggles.Count; i++)
            {
                m_deckToggles[i].GetComponent<UIToggleChangeLabelColor>().invalidate();
                if (i == nowDeckNum - 1)
                {
                    m_deckToggles[i].NobOnClick(false);
                }
            }

            Singleton<WorldData>.Instance.m_playerData.SetDeckNum((DECK_NUM)nowDeckNum, true);
            UpdateCharSlot(false);
            m_setDeckInfo.SetData();
        }
    }

    /// <summary>
    /// Sends the pending leader position only when there is one and the current deck is not empty,
    /// removing the old leader image first.
    /// </summary>
    public void SendDeckLeader()
    {
        PlayerData myData = Singleton<WorldData>.Instance.m_playerData;
        DECK_POS pos = myData.GetSendDeckPos();
        if ((pos != DECK_POS.NONE) && !myData.GetCurDeckEmpty())
        {
            m_setDeckInfo.RemoveLeaderImage();
            StartDeckLeader(noblesse.Define.TeamSettingType.TeamSetting_PartyLeader, myData.CurDeckNum(), pos);
        }
    }

    /// <summary>
    /// Reads the lock state from the player data, not from the cached m_characterData, and requests
    /// the opposite.
    /// </summary>
    private void OnClickCharacterLock()
    {
        bool isLock = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex).isLock ? false : true;
        StartCharacterLock(m_characterData.dbIndex, isLock);
    }

    /// <summary>
    /// The lock goes through the generic ITEM_LOCK command with the hero inventory type and the
    /// character's dbIndex as item uid.
    /// </summary>
    public void StartCharacterLock(int dataIndex, bool isLock)
    {
        noblesse.Request _request = new noblesse.Request();
        _request.command = noblesse.Request.Command.ITEM_LOCK;
        _request.item_lock = new noblesse.Request.ItemLock();
        _request.item_lock.inven_type = (int)noblesse.Define.InventoryType.INVEN_HERO;
        _request.item_lock.item_uid = dataIndex;
        _request.item_lock.is_lock = isLock;

        Singleton<NetWork.NetworkManager>.Instance.Send(_request, OnCharacterLock, null, true);
    }

    /// <summary>
    /// Stores the confirmed lock state, refreshes the slots and clicks the character again so the
    /// lock button text updates.
    /// </summary>
    private void OnCharacterLock(noblesse.Response res)
    {
        int uid = res.item_lock.item_uid;
        Singleton<WorldData>.Instance.m_playerData.SetCharacterLockData(uid, res.item_lock.is_lock);
        UpdateCharSlot(false);
        OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(uid).gameObject);
    }

    /// <summary>
    /// A character leading the main deck or GARMUN_DECK_1 cannot be removed from all decks; each
    /// case has its own toast.
    /// </summary>
    private void OnClickCharacterDeckInClean()
    {
        if (Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(DECK_NUM.DECK_MAIN, m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_836");
        }
        else
        {
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(DECK_NUM.GARMUN_DECK_1, m_characterData.dbIndex))
            {
                CommonMsgBox.ShowToastMessageByStringKey("UiText_1000");
            }
            else
            {
                StartCharacerDeleteDeckAll();
            }
        }
    }

    /// <summary>
    /// One request removes the selected character from every deck; the same callback handles
    /// success and failure.
    /// </summary>
    private void StartCharacerDeleteDeckAll()
    {
        noblesse.Request _request = new noblesse.Request();
        _request.command = noblesse.Request.Command.DELETE_TEAM_ALL;
        _request.delete_team_all = new noblesse.Request.DeleteTeamAll();
        _request.delete_team_all.item_uid = m_characterData.dbIndex;

        Singleton<NetWork.NetworkManager>.Instance.Send(_request, OnCharacterDeleteDeckAll, OnCharacterDeleteDeckAll, true);
    }

    /// <summary>
    /// On success the server's leader list reassigns each affected deck's leader before the
    /// character is cleared from all decks. The view is then refreshed and the character selected
    /// again if its slot still exists. The two listed failures show their toasts and other results
    /// show nothing.
    /// </summary>
    private void OnCharacterDeleteDeckAll(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_837");

            if (res.delete_team_all.leader_list != null)
            {
                for (int i = 0; i < res.delete_team_all.leader_list.Count; i++)
                {
					Singleton<WorldData>.Instance.m_playerData.SetDeckLeader((DECK_NUM)res.delete_team_all.leader_list[i].team_index, (DECK_POS)res.delete_team_all.leader_list[i].slot_num);
					Singleton<WorldData>.Instance.m_playerData.ResetLeaderInfo();
                }
            }
            Singleton<WorldData>.Instance.m_playerData.SetDeckAllEmpty(m_characterData.dbIndex);
            m_setDeckInfo.SetData();
            UpdateCharSlot(false);
            if (m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex) != null)
            {
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
        }
        else if (res.result == noblesse.Response.Result.MONEY_LACK)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_838");
        }
        else if (res.result == noblesse.Response.Result.NOT_ENOUGH_TEAM_COST)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_839");
        }
    }

    /// <summary>
    /// Restarts the slide-in tween from its start each time the detailed stat panel opens.
    /// </summary>
    private void openBox()
    {
        UITweener tween = m_setcharDetailStat.GetComponent<TweenPosition>();
        tween.ResetToBeginning();
        NGUITools.SetActive(m_setcharDetailStat.gameObject, true);
        tween.PlayForward();
    }

    private void closeBox()
    {
        NGUITools.SetActive(m_setcharDetailStat.gameObject, false);
    }

    // 장착 비클 정보 갱신
    public void DrawEquipBloodStone(int charDbIndex)
    {
        // Redraws the stone area from the player data's copy of the character and clears all check
        // marks.
        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charDbIndex);
        SetEquipBloodStone(charData);
        ResetEquipBloodStoneClickUI();
    }

    /// <summary>
    /// Counts equipped stones of the set and returns the set's ability rate once the count reaches
    /// the set size, otherwise 0; with a size of 2, three stones return the rate and one returns 0.
    /// </summary>
    public float GetTalbeSetItem(CharData charData, int setIndex)
    {
        ItemSetData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(setIndex);
        int cnt = 0;
        for (int i = 0; i < charData.itemDataList.Count; i++)
        {
            if (charData.itemDataList[i].tableData.setIndex.Equals(setIndex))
            {
                cnt++;
            }
        }

        if (cnt >= tableData.count)
        {
            return tableData.increaseAbilityRate;
        }
        return 0;
    }
    #endregion CHARACTER

    #region ITEM
    /// <summary>
    /// 아이템 슬롯 클릭 타입 : 인벤, Enchant, Evolution
    /// 이전 정보 기억하고 uiDrawItemInfo 호출
    /// </summary>
    public void OnClickItemSlot(GameObject obj)
    {
        // The bulk-remove button is shown first; the handlers hide it again where needed. A null
        // object clears all list selections, and an empty slot outside INVEN mode and outside the
        // info tab only clears them.
        ActiveBloodStoneAllRemoveBtn(true);
        ItemData itemData = null;

        if( obj != null)
        {
            itemData = obj.GetComponent<SlotData>().GetItemData();
        }

        if (null == obj)
        {
            m_ItemScrollList.RemoveSelectedSlotAll();
        }

        if (itemData == null && type_ItemAction != ItemActionType.INVEN && Select_Type != NobDefine.CharInven_Type.Character_Info)
        {
            Debuger.Log("empty slot");
            m_ItemScrollList.RemoveSelectedSlotAll();
            return;
        }

        if (type_ItemAction == ItemActionType.INVEN)
        {
            // 장착중인 혈석 클릭 또는 선택 한경우
            OnClickItemSlotInven(obj);
        }
        else if (type_ItemAction == ItemActionType.STRENGTHEN)
        {
            // 강화하는 경우
            OnClickItemSlotStrengthen(obj);
        }
        else if (type_ItemAction == ItemActionType.EVOLUTION)
        {
            // 진화하는 경우
            OnClickItemSlotEvolution(obj);
        }
        else if (type_ItemAction == ItemActionType.SELL)
        {
            // 판매하는 경우
            OnClickItemSlotSell(obj);
        }
        else
        {
            Debuger.LogError("undefined type :: " + type_ItemAction);
        }
    }
    #endregion ITEM

    #region SUB_WEAPON

    /// <summary>
    /// Opens the sub-weapon window for the current character and sets the tab to SubWeapon, so the
    /// next Draw keeps this character selected.
    /// </summary>
    public void OnClickSubWeaponSlot(GameObject obj)
    {
        WindowSubWeaponEquip window = (WindowSubWeaponEquip)LobbyUIManager.Instance.GetWindowCreate(UI_Type.SubWeaponEquip);
        window.SetCharData(m_characterData);
        LobbyUIManager.Instance.Open(UI_Type.SubWeaponEquip);
        Select_Type = CharInven_Type.SubWeapon;
    }

    /// <summary>
    /// The tooltip appears only for slots holding an item; the release handler closes it.
    /// </summary>
    public void OnPressSubWeaponSlot(GameObject obj)
    {
        SlotData slotData = obj.GetComponent<SlotData>();
        if (slotData != null && slotData.GetItemData() != null)
        {
            LobbyUIManager.Instance.m_SimpleItemInfoPopup.ShowSubItem(obj.transform.position, slotData.GetItemData(), m_characterData);
        }
    }

    public void OnReleaseSubWeaponSlot(GameObject obj)
    {
        LobbyUIManager.Instance.m_SimpleItemInfoPopup.CloseSubItem();
    }

    #endregion SUB_WEAPON

    #region BLOOD_STONE

    /// <summary>
    /// 비클 일괄 해제
    /// </summary>
    private void OnClickAllRemove_BloodStone()
	{
		// Refuses when no stone is equipped. Stones return to the inventory, so equipped plus
		// inventory count must fit MaxItemCount: 3 equipped with 98 in inventory and a max of 100
		// gives 101, which is refused. Otherwise a confirmation popup calls RequestAllRemoveItem.
		if (m_equip_stoneBox == null)
			return;

		int nullCount = 0; // 장착하지 않은 비클 슬롯
		int enableCount = 0;
		for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
		{
			ItemData itemData = m_EquipedBloodStoneList[i].GetItemData();
			if (itemData != null)
			{
				enableCount++;
			}
			else
			{
				nullCount++;
			}
		}

		if (m_EquipedBloodStoneList.Count == nullCount)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_1004");
			return;
		}

		int max_count = Singleton<WorldData>.Instance.m_playerData.MaxItemCount;
		int invenCount = m_ItemScrollList.GetSlotList().Count;

		// 인벤토리 최대 슬롯 숫자 체크
		if ((enableCount + invenCount) > max_count)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_928");
		}
		else
		{ // 일괄해제 진행
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "RequestAllRemoveItem", LanguageManager.GetText("UiText_1006"), string.Empty, null, "Close");
		}
    }

    /// <summary>
    /// 일괄 해제 모두 처리 요청, -> 강제로 해제
    /// </summary>
    public void RequestAllRemoveItem()
    {
        // Sends one uid per equip slot in slot order, with 0 for empty slots, so the list keeps
        // its positions.
        noblesse.Request _request = new noblesse.Request();
        _request.command = noblesse.Request.Command.EQUIP_ITEM_ALL_RELEASE;
        _request.equip_item_all_release = new noblesse.Request.EquipItemAllRelease();
        _request.equip_item_all_release.hero_uid = CharacterData.dbIndex; // 캐릭터의 유니크 키
        List<int> equip_list = new List<int>();

        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            ItemData itemData = m_EquipedBloodStoneList[i].GetItemData();
            equip_list.Add(itemData != null ? itemData.dataIndex : 0);
        }
        _request.equip_item_all_release.equip_uid_list.AddRange(equip_list);

        Singleton<NetWork.NetworkManager>.Instance.Send(_request, ResponeAllCleanItem, ResponeAllCleanItem, true);
    }

    /// <summary>
    /// RequestAllRemoveItem 요청에 대한 응답 처리
    /// </summary>
    /// <param name="res">Res.</param>
    private void ResponeAllCleanItem(noblesse.Response res)
    {
        // On success the server's uid list decides which shown stones go back: each matching stone
        // is reset to amount 1, unequipped and added to the inventory. The character's stone data
        // is cleared beforehand.
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease", 0, 1f);
            m_charScrollUI.CharacterSlotCheckOFF();
            Singleton<WorldData>.Instance.m_playerData.RemoveAllBloodStone(res.equip_item_all_release.hero_uid);

            List<ItemData> itemDataList = new List<ItemData>();

            for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
            {
                ItemData itemData = m_EquipedBloodStoneList[i].GetItemData();
                if (itemData != null)
                {
                    itemDataList.Add(itemData);
                }
            }

            List<int> tmp = new List<int>();
            tmp = res.equip_item_all_release.equip_uid_list;

            for (int i = 0; i < itemDataList.Count; i++)
            {
                for (int j = 0; j < tmp.Count; j++)
                {
                    if (tmp[j] > 0)
                    {
                        if (itemDataList[i].dataIndex == tmp[j])
                        {
                            itemDataList[i].amount = 1;
                            itemDataList[i].equipedCharDbIndex = 0;
							itemDataList[i].isEquipCharacter = false;
                            Singleton<WorldData>.Instance.m_playerData.AddItemData(itemDataList[i]);
                        }
                    }
					m_EquipedBloodStoneList[j].EquipBloodSetUI();
				}
            }

            // Afterwards the stone list is refreshed, the character clicked again to redraw empty
            // slots, and both stone boxes and the popup closed.
            m_ItemScrollList.UpdateItemSlot(false);
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(CharacterData.dbIndex).gameObject);

            m_equip_stoneBox.close();
            m_select_stoneBox.close();
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
            CommonMsgBox.ShowToastMessageByStringKey("UiText_1007");
        }
        else {
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        }
    }
    public void ActiveBloodStoneAllRemoveBtn(bool b)
    {
        NGUITools.SetActive(m_btn_BloodStoneAllRemove.gameObject, b);
    }

    /// <summary>
    /// 인밴토리에 표현 된 슬롯 정보 및 장착된 슬롯 클릭 처리
    /// </summary>
    /// <param name="obj">Object.</param>
    private void OnClickItemSlotInven(GameObject obj)
    {
        // Switches to BloodStone_Info directly, without OnClickActionButton, and shows the dark
        // overlay; the stone list is shown if it is hidden.
        Select_Type = CharInven_Type.BloodStone_Info;
        NGUITools.SetActive(m_ItemDark, true);

        if (!m_ItemScrollList.gameObject.activeSelf)
        {
            SetScrollSetActive(false);
        }

        SlotData slotData = obj != null ? obj.GetComponent<SlotData>() : null;
        // A null slot closes both boxes. An equipped stone is marked and offered for removal. An
        // inventory stone is offered for equipping, together with the equipped stone of the same
        // type that it would replace, if there is one.
        if (slotData == null)
        {
            m_equip_stoneBox.gameObject.SetActive(false);
            m_select_stoneBox.gameObject.SetActive(false);
            m_ItemScrollList.ScrollView.SetDragAmount(0, 0, false);
            ActiveBloodStoneAllRemoveBtn(true);
        }
        else
        {
            ItemData tmpData = slotData.GetItemData();
            if (tmpData != null && tmpData.equipedCharDbIndex != 0)
            {
                ActiveBloodStoneAllRemoveBtn(true);
                if (GetStoneChipsPos(tmpData) != null) // 아이템이 존재하면
                {
                    DisEnableEquipCheckObjSetActive(tmpData);
                }

                m_equip_stoneBox.setData(ItemEquip_Action_Type.BloodStone_Remove, tmpData);

                m_select_stoneBox.gameObject.SetActive(false);
                m_ItemScrollList.ScrollView.SetDragAmount(0, 0, false);
            }
            else
            {
                m_select_stoneBox.setData(ItemEquip_Action_Type.BloodStone_Equip, tmpData);

                bool b = false;

                if (tmpData != null)
                {
                    ActiveBloodStoneAllRemoveBtn(false);
                    // 동일한 타입이 존재하는지 체크
                    for (int i = 0; i < m_characterData.itemDataList.Count; i++)
                    {
                        if (m_characterData.itemDataList[i].tableData.type == tmpData.tableData.type)
                        {
                            if (GetStoneChipsPos(m_characterData.itemDataList[i]) != null) // 아이템이 존재하면
                            {
                                DisEnableEquipCheckObjSetActive(m_characterData.itemDataList[i]);
                            }

                            m_equip_stoneBox.setData(ItemEquip_Action_Type.BloodStone_Remove, m_characterData.itemDataList[i]);
                            b = true;
                            break;
                        }
                    }
                }

                if (!b)
                {
                    m_equip_stoneBox.close();
                    ResetEquipBloodStoneClickUI();
                }
            }
        }
    }

    /// <summary>
    /// Toggles a material. Removing it recomputes the expected level, clamped to 0 to 5, and
    /// animates the slider from the previous value. Adding checks the exp cap and the material
    /// count first; an already enchanted material needs confirmation.
    /// </summary>
    private void OnClickItemSlotStrengthen(GameObject obj)
    {
        lastSelectedEnchantMaterialData = obj.GetComponent<SlotData>().GetItemData();
        if (lastSelectedEnchantMaterialData == null)
        {
            return;
        }

        if (ItemEnchantList.Contains(lastSelectedEnchantMaterialData))
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease", 0, 1f);
            ItemEnchantList.Remove(lastSelectedEnchantMaterialData);
            m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData);

            // Nested conditional that clamps the expected level to the range 0 to 5, so a result
            // of 5.6 shows as 5.
            float exp = GetItemEnchantExp() < 0 ? 0 : GetItemEnchantExp() > 5 ? 5 : GetItemEnchantExp();
            m_trStoneEnchant.SetSliderData(m_trStoneEnchant.EnchantItemData, Slider_Type.STRENGTHEN, currentItemStrExp, exp, 3);
            currentItemStrExp = exp;

            m_trStoneEnchant.ItemStrengthenSlotUpdate(ItemEnchantList);

            lastSelectedEnchantMaterialData = null;
        }
        else
        {
            if (GetItemEnchantExp() >= Constant.MAX_ITEM_ENCHANT)
            {
                m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData);
                CommonMsgBox.ShowToastMessageByStringKey("00126");
                lastSelectedEnchantMaterialData = null;
                return;
            }

            if (ItemEnchantList.Count >= Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
                m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData);
                CommonMsgBox.ShowToastMessageByStringKey("UiText_840");
                lastSelectedEnchantMaterialData = null;
                return;
            }

            // For an enchanted material the highlight is removed and a confirmation asks first;
            // lastSelectedEnchantMaterialData stays set until AddEnchantMaterialData uses it.
            if (lastSelectedEnchantMaterialData.enchant_lv > 0 || lastSelectedEnchantMaterialData.special_enchant_lv > 0)
            {
                m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData);
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_841"), 26, this.gameObject, "AddEnchantMaterialData", null, "CloseWindow");
            }
            else
            {
                AddEnchantMaterialData();
            }
        }
    }

    /// <summary>
    /// Confirm callback and direct path: it marks and stores the material, then moves the slider
    /// from the previous expected level to the new one, capped at 5 once the level reaches
    /// MAX_ITEM_ENCHANT.
    /// </summary>
    public void AddEnchantMaterialData()
    {
        CommonMsgBox.close();
        m_ItemScrollList.AddSelectedSlot(lastSelectedEnchantMaterialData);

        Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip", 0, 1f);
        ItemEnchantList.Add(lastSelectedEnchantMaterialData);

        float exp = GetItemEnchantExp() >= Constant.MAX_ITEM_ENCHANT ? 5 : GetItemEnchantExp();
        m_trStoneEnchant.SetSliderData(m_trStoneEnchant.EnchantItemData, Slider_Type.STRENGTHEN, currentItemStrExp, exp, 1);
        currentItemStrExp = exp;

        m_trStoneEnchant.ItemStrengthenSlotUpdate(ItemEnchantList);

        lastSelectedEnchantMaterialData = null;
    }

    /// <summary>
    /// 클릭 된 아이템 정보를 전달
    /// </summary>
    /// <param name="obj">Object.</param>
    private void OnClickItemSlotEvolution(GameObject obj)
    {
        // In evolution mode the clicked stone is passed to the evolution panel.
        SlotData slotData = obj.GetComponent<SlotData>();
        if (slotData != null)
        {
            m_StoneEvolution.Show(slotData.GetItemData());
        }
    }

    /// <summary>
    /// An item already in the sell panel is passed through again directly. A new one above grade D
    /// or with enchant above 0 first needs confirmation, whose callbacks read the list's
    /// LastSelectedSlot.
    /// </summary>
    private void OnClickItemSlotSell(GameObject obj)
    {
        SlotData slotData = obj.GetComponent<SlotData>();

        if (slotData == null) { Debuger.LogError("data null"); return; }
        ItemData itemData = slotData.GetItemData();

        if (m_OnSell.IsContainItem(itemData))
        {
            m_OnSell.Set(itemData);
        }
        else
        {
            string str = string.Empty;
            if (itemData.tableData.grade > ITEM_GRADE.D)
            {
                str = LanguageManager.GetText("UiText_842");
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, this.gameObject, "OnBloodStoneSellRegister", this.gameObject, "OnBloodStoneSellRegisterCancel");
                return;
            }

            if (itemData.enchant_lv > 0)
            {
                str = LanguageManager.GetText("UiText_843");
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, this.gameObject, "OnBloodStoneSellRegister", this.gameObject, "OnBloodStoneSellRegisterCancel");
                return;
            }

            m_OnSell.Set(itemData);
        }
    }

    /// <summary>
    /// Confirm callback: sells the stone in the list's last selected slot.
    /// </summary>
    private void OnBloodStoneSellRegister()
    {
        SlotData slotData = m_ItemScrollList.LastSelectedSlot;
        if (slotData == null) { Debuger.LogError("data null"); return; }
        CommonMsgBox.close();

        m_OnSell.Set(slotData.GetItemData());
    }

    /// <summary>
    /// Cancel callback: unchecks and deselects the last selected slot.
    /// </summary>
    private void OnBloodStoneSellRegisterCancel()
    {
        CommonMsgBox.close();
        SlotData slotData = m_ItemScrollList.LastSelectedSlot;
        if (slotData == null) { Debuger.LogError("data null"); return; }
        slotData.SetCheck(false);
        m_ItemScrollList.RemoveSelectedSlot(slotData.GetItemData());
    }

    /// <summary>
    /// Matches by reference, so only the same ItemData object placed in an equipped slot is found;
    /// a stone shown only in the inventory returns null.
    /// </summary>
    public GameObject GetStoneChipsPos(ItemData itemData)
    {
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            if (m_EquipedBloodStoneList[i].GetItemData() == itemData)
                return m_EquipedBloodStoneList[i].gameObject;
        }
        return null;
    }

    /// <summary>
    /// Clears every check mark and then checks the equipped slot holding itemData, if any; with
    /// null it only clears.
    /// </summary>
    public void DisEnableEquipCheckObjSetActive(ItemData itemData = null)
    {
        if (itemData == null)
        {
            ResetEquipBloodStoneClickUI();
            return;
        }

        ResetEquipBloodStoneClickUI();
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            ItemData _itemData = m_EquipedBloodStoneList[i].GetItemData();
            if (_itemData != null && _itemData == itemData)
                m_EquipedBloodStoneList[i].SetCheck(true);
        }
    }

    #endregion ITEM

    #region STRENGTHEN

    /// <summary>
    /// obj is a button inside a stone box, so its parent carries the BloodStoneAction that holds
    /// the stone. A stone at the max level on both enchant tracks is refused. Otherwise the
    /// expected level is stored as the slider's start before the tab switches.
    /// </summary>
    private void ShowStrengthen(GameObject obj)
    {
        if (obj.transform.parent.GetComponent<BloodStoneAction>() == null)
        {
            return;
        }

        m_ItemScrollList.RemoveSelectedSlotAll();
        DisEnableEquipCheckObjSetActive(null);

        m_trStoneEnchant.EnchantItemData = obj.transform.parent.GetComponent<BloodStoneAction>().GetItemData();
        if (m_trStoneEnchant.EnchantItemData.enchant_lv == Constant.MAX_ITEM_ENCHANT && m_trStoneEnchant.EnchantItemData.special_enchant_lv == Constant.MAX_ITEM_ENCHANT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00098");
            return;
        }
        else
        {
            closeStone();
            currentItemStrExp = GetItemEnchantExp();

            m_equip_stoneBox.close();
            m_select_stoneBox.close();

            // The item action changes before the tab switch so the stone list is already in
            // strengthen mode when the enchant panel opens.
            Type_ItemAction = ItemActionType.STRENGTHEN;
            OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Enchant);
        }
    }

    public void SetCurrentEnchantExp()
    {
        currentItemStrExp = GetItemEnchantExp();
    }


    /// <summary>
    /// Adds the stone's accumulated exp and the material points, then removes the requirement of
    /// each level from 1 upward. For example, with costs of 100 and 200 and a total of 250: 150 is
    /// left at level 2, which returns 1 + 150/200 = 1.75. The main-enchant track uses its own
    /// table, without grade.
    /// </summary>
    private float GetItemEnchantExp()
    {
        float exp = 0;

        if (m_trStoneEnchant.IsSpecialEnchant)
        {
            exp = GetCurrentItemSpecialEnchantExp(m_trStoneEnchant.EnchantItemData);
            for (int i = 0; i < ItemEnchantList.Count; i++)
            {
                exp += ItemEnchantList[i].tableData.enchantPoint;
            }

            int cnt = 1;
            while (exp >= GetSpecialNeedExp(cnt) && cnt < (int)Constant.MAX_ITEM_ENCHANT)
            {
                exp -= GetSpecialNeedExp(cnt);
                cnt++;
            }

            if (cnt > (int)Constant.MAX_ITEM_ENCHANT)
            {
                return (int)Constant.MAX_ITEM_ENCHANT;
            }
            else
            {
                return (cnt - 1) + (exp / GetSpecialNeedExp(cnt));
            }
        }
        else
        {
            exp = GetCurrentItemEnchantExp(m_trStoneEnchant.EnchantItemData);
            for (int i = 0; i < ItemEnchantList.Count; i++)
            {
                exp += ItemEnchantList[i].tableData.enchantPoint;
            }

            int cnt = 1;
            while (exp >= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, cnt) && cnt < (int)Constant.MAX_ITEM_ENCHANT)
            {
                exp -= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, cnt);
                cnt++;
            }

            if (cnt > (int)Constant.MAX_ITEM_ENCHANT)
            {
                return (int)Constant.MAX_ITEM_ENCHANT;
            }
            else
            {
                return (cnt - 1) + (exp / GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, cnt));
            }
        }
    }

    /// <summary>
    /// Total exp earned so far: the requirement of each completed level plus the current exp. At
    /// level 2 with 30 exp and costs of 100 and 200, the result is 330.
    /// </summary>
    public float GetCurrentItemEnchantExp(ItemData curData)
    {
        int type = (int)curData.tableData.grade;
        int enchant = curData.enchant_lv;
        float exp = curData.enchant_exp;
        for (int i = 1; i <= enchant; i++)
        {
            ItemEnchantData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemEnchantData(type, i);
            exp += tableData.expMax;
        }
        return exp;
    }

    /// <summary>
    /// Same total for the main-enchant track, using the main enchant table, which has no grade.
    /// </summary>
    public float GetCurrentItemSpecialEnchantExp(ItemData curData)
    {
        int special_enchant_lv = curData.special_enchant_lv;
        float exp = curData.special_enchant_exp;
        for (int i = 1; i <= special_enchant_lv; i++)
        {
            ItemMainEnchantData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemMainEnchantData(i);
            exp += tableData.expMax;
        }
        return exp;
    }

    /// <summary>
    /// Level 0 needs no exp and skips the table lookup.
    /// </summary>
    public float GetNeedExp(int grade, int enchant)
    {
        if (enchant == 0)
        {
            return 0;
        }
        else
        {
            ItemEnchantData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemEnchantData(grade, enchant);
            return tableData.expMax;
        }
    }

    public float GetSpecialNeedExp(int enchant)
    {
        if (enchant == 0)
        {
            return 0;
        }
        else
        {
            ItemMainEnchantData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemMainEnchantData(enchant);
            return tableData.expMax;
        }
    }
    #endregion STRENGTHEN

    #region EVOLUTION

    /// <summary>
    /// SS grade cannot evolve, and other stones only evolve at the max enchant level; each refusal
    /// has its own toast. The stone is stored in EvolutionItemData for the evolution tab.
    /// </summary>
    private void ShowEvolution(GameObject obj)
    {
        if (obj.transform.parent.GetComponent<BloodStoneAction>() == null)
        {
            return;
        }

        m_ItemScrollList.RemoveSelectedSlotAll();
        DisEnableEquipCheckObjSetActive(null);

        EvolutionItemData = obj.transform.parent.GetComponent<BloodStoneAction>().GetItemData();
        if (EvolutionItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_845");
        }
        else if (EvolutionItemData.enchant_lv == Constant.MAX_ITEM_ENCHANT)
        {
            m_equip_stoneBox.close();
            m_select_stoneBox.close();

            Type_ItemAction = ItemActionType.EVOLUTION;
            OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Evolution);
        }
        else
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_844");
        }

    }
    #endregion EVOLUTION

    #region STONE_INFO_BOX
    /// <summary>
    /// Fills the tooltip with the slot's stone and moves it next to that slot.
    /// </summary>
    public void ShowBloodStoneInfo(GameObject obj)
    {
        m_stoneinfoBox.set(obj.GetComponent<SlotData>().GetItemData());

        setStoneInfoBoxPos(m_stoneinfoBox.transform, obj);
    }

    public void CloseBloodStoneInfo()
    {
        NGUITools.SetActive(m_stoneinfoBox.gameObject, false);
    }

    /// <summary>
    /// Places the tooltip at the slot, lifts it by half its height, and caps its top. If
    /// DEFAULT_SCREEN_HEIGHT were 720 and the tooltip 300 high, posY would be capped at 360 - 150 -
    /// 110 = 100.
    /// </summary>
    protected void setStoneInfoBoxPos(Transform tr, GameObject obj)
    {
        if (tr == null)
            return;

        UISprite tooltip = tr.FindChild("BG").GetComponent<UISprite>();

        if (tooltip == null)
            return;

        Vector3 targetPos = obj.transform.position;

        tr.position = targetPos;

        // 툴팁 위치 조정
        float height = tooltip.height;
        float widthHalf = (float)Constant.DEFAULT_SCREEN_HEIGHT / 2.0f;
        float heightHalf = height / 2.0f;

        float posX = tr.localPosition.x;
        float posY = tr.localPosition.y + height / 2;

        // The lower bound equals the value itself, so only the upper bound can change posY.
        posY = Mathf.Clamp(posY, posY, (widthHalf - heightHalf - 110));

        tr.localPosition = new Vector3(posX, posY);
    }
    #endregion STONE_INFO_BOX

    #endregion INFO_UPDATE

    #region SLOT_UPDATE

    /// <summary>
    /// Material candidates exclude locked characters, deck members and the enchant target. A filter
    /// index of 0 becomes 1 before the list is shown, as in every filtered update below.
    /// </summary>
    public void EnchantSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {
            if (_charEnumer.Current.Value.isLock)
                continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex))
                continue;
            if (_charEnumer.Current.Value.dbIndex == m_onCharacterEnchant.EnchantTargetIndex)
                continue;

            filterData.Add(_charEnumer.Current.Value);
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    /// <summary>
    /// Partners need max level, full enchant, no lock, no deck and the same value as the base. If
    /// the base is not found in the player data, m_characterData itself is compared; otherwise the
    /// stored copy is used and the base is excluded.
    /// </summary>
    public void CombineSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();

        // 바로 캐릭터 상세 정보 창에 들어온 경우
        if (null == Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex))
        {
            while (_charEnumer.MoveNext())
            {
                if (!_charEnumer.Current.Value.level.Equals(_charEnumer.Current.Value.tableData.maxLv))
                    continue;
                if (!_charEnumer.Current.Value.str.Equals(Constant.MAX_CHAR_ENCHANT))
                    continue;
                if (_charEnumer.Current.Value.isLock)
                    continue;
                if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex))
                    continue;
                if (_charEnumer.Current.Value.tableData.value != m_characterData.tableData.value)
                    continue;

                filterData.Add(_charEnumer.Current.Value);
            }
        }
        else
        {
            while (_charEnumer.MoveNext())
            {
                if (!_charEnumer.Current.Value.level.Equals(_charEnumer.Current.Value.tableData.maxLv))
                    continue;
                if (!_charEnumer.Current.Value.str.Equals(Constant.MAX_CHAR_ENCHANT))
                    continue;
                if (_charEnumer.Current.Value.isLock)
                    continue;
                if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex))
                    continue;
                if (_charEnumer.Current.Value.dbIndex.Equals(m_characterData.dbIndex))
                    continue;
                if (_charEnumer.Current.Value.tableData.value != Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex).tableData.value)
                    continue;

                filterData.Add(_charEnumer.Current.Value);
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (filterData.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_847"));
        }
    }

    /// <summary>
    /// Evolution materials share the base's value and are not the base, not locked and not in a
    /// deck.
    /// </summary>
    public void EvolutionSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();

        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {
            if (_charEnumer.Current.Value.dbIndex == m_characterData.dbIndex)
                continue;
            if (_charEnumer.Current.Value.tableData.value != m_characterData.tableData.value)
                continue;
            if (_charEnumer.Current.Value.isLock)
                continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex))
                continue;

            filterData.Add(_charEnumer.Current.Value);
        }
        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (filterData.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_848"));
        }
    }

    /// <summary>
    /// Transcend partners must share the base's group and value and must not be the base, in a deck
    /// or locked; the base is read from the player data.
    /// </summary>
    public void TranscendSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();
        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex);

        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {
            if (!_charEnumer.Current.Value.tableData.groupIndex.Equals(charData.tableData.groupIndex))
                continue;
            if (!_charEnumer.Current.Value.tableData.value.Equals(charData.tableData.value))
                continue;
            if (_charEnumer.Current.Value.dbIndex.Equals(m_characterData.dbIndex))
                continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex))
                continue;
            if (_charEnumer.Current.Value.isLock)
                continue;

            filterData.Add(_charEnumer.Current.Value);
        }


        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (filterData.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_849"));
        }
    }

    /// <summary>
    /// Limit transcend candidates have a step from NORMAL_TRANSCEND_STEP up to below
    /// MAX_TRANSCEND_STEP, no lock, and a level at the cap. With maxLv 60 and step 3 the cap is 60
    /// + 3 * 2 = 66.
    /// </summary>
    public void LimitTranscendSlotList()
    {
        List<CharData> filterData = new List<CharData>();

        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {
            if (_charEnumer.Current.Value.transLv < Constant.NORMAL_TRANSCEND_STEP)
                continue;
            if (_charEnumer.Current.Value.isLock)
                continue;
            if (_charEnumer.Current.Value.transLv == Constant.MAX_TRANSCEND_STEP)
                continue;
            if (_charEnumer.Current.Value.level != _charEnumer.Current.Value.tableData.maxLv + (_charEnumer.Current.Value.transLv * 2))
                continue;

            filterData.Add(_charEnumer.Current.Value);
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (filterData.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_849"));
        }
    }

    /// <summary>
    /// Awakening candidates must be able to awaken, be at least level 40 with enchant exactly 5, be
    /// unlocked and outside decks, and have full skill enchant. This list sets no empty message.
    /// </summary>
    public void AwakenSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {
            if (!IsAwakenCharacter(_charEnumer.Current.Value)) continue;
            if (_charEnumer.Current.Value.level < 40) continue;
            if (_charEnumer.Current.Value.str != 5) continue;
            if (_charEnumer.Current.Value.isLock) continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex)) continue;
            if (!IsSkillEnchantFull(_charEnumer.Current.Value)) continue;

            filterData.Add(_charEnumer.Current.Value);
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    /// <summary>
    /// Awaken change lists every awakened character, with no lock or deck filter.
    /// </summary>
    public void AwakeChangeSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {	
            if (_charEnumer.Current.Value.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.Not_Awaken))
                continue;

			filterData.Add(_charEnumer.Current.Value);
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    /// <summary>
    /// 각성 가능한 캐릭터인지
    /// </summary>
    /// <param name="charData"></param>
    /// <returns></returns>
    private bool IsAwakenCharacter(CharData charData)
    {
        if (charData.tableData.value.Equals(NobDefine.Constant.MAX_CHARACTER_GRADE) && charData.tableData.wakeIndex1 != 0 && charData.tableData.wakeIndex2 != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks that Active1, Extreme, Passive1 and Passive2 are enchanted to at least 5; Leader and
    /// Awaken are not checked, and a missing key throws from the dictionary indexer.
    /// </summary>
    public bool IsSkillEnchantFull(CharData charData)
    {
        bool isFull = false;
        if (charData.skillDic[NobDefine.SKILL_TYPE.Active1].enchant >= 5)
        {
            if (charData.skillDic[NobDefine.SKILL_TYPE.Extreme].enchant >= 5)
            {
                if (charData.skillDic[NobDefine.SKILL_TYPE.Passive1].enchant >= 5)
                {
                    if (charData.skillDic[NobDefine.SKILL_TYPE.Passive2].enchant >= 5)
                    {
                        isFull = true;
                    }
                    else
                    {
                        isFull = false;
                    }
                }
                else
                {
                    isFull = false;
                }
            }
            else
            {
                isFull = false;
            }
        }
        else
        {
            isFull = false;
        }

        return isFull;
    }

    /// <summary>
    /// Decomposition lists every character that is neither locked nor in a deck.
    /// </summary>
    public void CharacterDecompositionSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();

        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();
        while (_charEnumer.MoveNext())
        {
            if (_charEnumer.Current.Value.isLock)
                continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex))
                continue;

            filterData.Add(_charEnumer.Current.Value);
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    /// <summary>
    /// Convert lists characters above value 2 that are neither locked nor in a deck, which matches
    /// the value check for Convert in IsCheckCharacterTerms.
    /// </summary>
    public void ConvertSlotUpdate()
    {
        List<CharData> filterData = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();

        while (_charEnumer.MoveNext())
        {
            if (_charEnumer.Current.Value.tableData.value <= 2)
                continue;
            if (_charEnumer.Current.Value.isLock)
                continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_charEnumer.Current.Value.dbIndex))
                continue;

            filterData.Add(_charEnumer.Current.Value);
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(filterData, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    #endregion SLOT_UPDATE

    #region UTILE
    /// <summary>
    /// Splits at the last space: "Alpha Beta Gamma" with enchant 3 gives the prefix "Alpha Beta"
    /// and the name "Gamma +3". Without a space the prefix is empty, and enchant 0 adds no suffix.
    /// </summary>
    private void SetCharacterInfoName(string fullName, int str)
    {
        int tmp = fullName.LastIndexOf(" ");

        string strStr = str > 0 ? Util.CombineString(" +", str.ToString()) : string.Empty;

        if(tmp < 0 )
        {
           this.m_infoPrefix.text = string.Empty;
           m_infoName.text = Util.CombineString(fullName, strStr);
        }
        else
        {
            this.m_infoPrefix.text = fullName.Substring(0, tmp);
            string tmpName = fullName.Substring(tmp + 1, fullName.Length - (tmp + 1));
            m_infoName.text = Util.CombineString(tmpName, strStr);
        }
    }

    /// <summary>
    /// Stars below rank are full, stars from rank up to maxRank are empty, and the rest are hidden.
    /// With rank 3 and maxRank 5, stars 0-2 are full, 3-4 empty and the others hidden. The sprite
    /// family follows the awaken type.
    /// </summary>
    private void SetRankStar(int rank, int maxRank, AWAKE_TYPE type)
    {
        for (int i = 0; i < (int)Constant.MAX_CHARACTER_GRADE; i++)
        {
            if (i < rank)
            {
				NGUITools.SetActive(m_infoRank[i].gameObject, true);
				if (type == NobDefine.AWAKE_TYPE.Not_Awaken)
				{
					m_infoRank[i].spriteName = "Star_Full";
				}
				else if (type == NobDefine.AWAKE_TYPE.PVE_Awaken)
				{
					m_infoRank[i].spriteName = "PVE_Star_Full";
				}
				else if (type == NobDefine.AWAKE_TYPE.PVP_Awaken)
				{
					m_infoRank[i].spriteName = "PVP_Star_Full";
				}
            }
            else
            {
                if (i < maxRank)
                {
					NGUITools.SetActive(m_infoRank[i].gameObject, true);
					if (type == NobDefine.AWAKE_TYPE.Not_Awaken)
					{
						m_infoRank[i].spriteName = "Star_Empty";
					}
					else if (type == NobDefine.AWAKE_TYPE.PVE_Awaken)
					{
						m_infoRank[i].spriteName = "PVE_Star_Empty";
					}
					else if (type == NobDefine.AWAKE_TYPE.PVP_Awaken)
					{
						m_infoRank[i].spriteName = "PVP_Star_Empty";
					}
                }
                else
                {
					NGUITools.SetActive(m_infoRank[i].gameObject, false);
                }
            }
        }
    }
    #endregion UTILE

    #region PUBLIC_METHOD

    /// <summary>
    /// The public methods below let other windows reach the enchant panels through this window.
    /// </summary>
    public OnCharacterStrengtnen GetStrengthenData()
    {
        return m_onCharacterEnchant;
    }

    public void SetButtonState(bool isActive)
    {
        m_onCharacterEnchant.SetButtonState(isActive);
    }

    public int ResultCharacterStrengthen(CharData charData)
    {
        return m_onCharacterEnchant.ResultCharacterStrengthen(charData);
    }

    public void SetEnchantData(int dbIndex)
    {
        m_onCharacterEnchant.Draw(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(dbIndex));
    }

    public void ResultEnchantData(int resultStr)
    {
        m_onCharacterEnchant.ResultEnchantData(resultStr);
    }

    public void SetStoneButtonState(bool isActive)
    {
        m_trStoneEnchant.SetButtonState(isActive);
    }

    /// <summary>
    /// Same level calculation as the normal track of GetItemEnchantExp, with one material and no
    /// fractional part, so it returns the whole enchant level the stone would reach.
    /// </summary>
    public int ResultBloodStoneEnchantLevel(ItemData materialData)
    {
        float exp = GetCurrentItemEnchantExp(m_trStoneEnchant.EnchantItemData);
        exp += materialData.tableData.enchantPoint;
        int cnt = 1;
        while (exp >= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, cnt) && cnt < (int)Constant.MAX_ITEM_ENCHANT)
        {
            exp -= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, cnt);
            cnt++;
        }

        if (cnt > (int)Constant.MAX_ITEM_ENCHANT)
        {
            return 5;
        }
        else
        {
            return cnt - 1;
        }
    }

    public void ResultStoneEnchantData()
    {
        m_trStoneEnchant.ResultEnchantData();
    }

    #endregion PUBLIC_METHOD

    #region WindowID = 2
    /// <summary>
    /// Opens the party tab and switches to the first deck toggle, then writes the deck that was
    /// current before back into the player data.
    /// </summary>
    public void MoveLeaderChange()
    {
        DECK_NUM tmpDeck = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        OnClickActionButton(CharInven_Type.PartyManager);
        OnClickDeckChange(m_deckToggles[0].gameObject);

        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(tmpDeck, true);
    }
    #endregion

    #region Btn State && Button Method

    /// <summary>
    /// Switches between the character and stone inventories, then hides the extend button on the
    /// stone info, select and combination tabs.
    /// </summary>
    private void SetScrollSetActive(bool isCharInven)
    {
        SetActive_Inven(isCharInven);

        bool isActive = (!Select_Type.Equals(CharInven_Type.BloodStone_Info)) && (!Select_Type.Equals(CharInven_Type.Character_Select)) && (!Select_Type.Equals(CharInven_Type.Character_Combination));
        m_charScrollUI.m_btnExtend.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// Each button below validates the selected character with IsCheckCharacterTerms and switches
    /// tabs only when it passes.
    /// </summary>
    public void OnClickBtnEnchant()
    {
		if (this.IsCheckCharacterTerms(m_characterData, CharSlot_ActionType.Enchant))
			OnClickActionButton(CharInven_Type.Character_Enchant);
    }

    private void OnClickBtnCombine()
    {
		if (this.IsCheckCharacterTerms(m_characterData, CharSlot_ActionType.Combine))
			OnClickActionButton(CharInven_Type.Character_Combine);
    }

    private void OnClickBtnEvolution()
    {
		if (this.IsCheckCharacterTerms(m_characterData, CharSlot_ActionType.Evolution))
			OnClickActionButton(CharInven_Type.Character_Evolution);
    }

    private void OnClickBtnTrancend()
    {
		if (this.IsCheckCharacterTerms(m_characterData, CharSlot_ActionType.Transcend))
			OnClickActionButton(CharInven_Type.Character_Transcend);
    }

    private void OnClickBtnAwaken()
    {
		if (this.IsCheckCharacterTerms(m_characterData, CharSlot_ActionType.Awaken))
			OnClickActionButton(CharInven_Type.Character_Awaken);
    }

    private void OnClickBtnAwakenChange()
    {
		if (this.IsCheckCharacterTerms(m_characterData, CharSlot_ActionType.AwakenChange))
			OnClickActionButton(CharInven_Type.Character_AwakenChange);
    }

    public void OnClickBtnPartyManager()
    {
        OnClickActionButton(CharInven_Type.PartyManager);
    }

    private void OnClickBtnCharSell()
    {
        OnClickActionButton(CharInven_Type.Character_Decomposition);
    }

    public void OnClickBtnSkillEnchant()
    {
        OnClickActionButton(CharInven_Type.Character_SkillEnchant);
    }

    public void OnClickBtnConvert()
    {
		if (this.IsCheckCharacterTerms(m_characterData, CharSlot_ActionType.Convert))
			OnClickActionButton(CharInven_Type.Character_Convert);
    }

    /// <summary>
    /// Combination opens its own window instead of a tab here.
    /// </summary>
    public void OnClickBtnCombination()
    {
        LobbyUIManager.Instance.Open(UI_Type.Combination);
    }

    /// <summary>
    /// Improvement opens only for a character at both the top grade and the max enchant; any other
    /// character gets a toast.
    /// </summary>
    public void OnClickBtnImprove()
    {
        // 최대 등급, 최대 강화 캐릭터만 이용 가능
        if (m_characterData.tableData.value == (int)Constant.MAX_CHARACTER_GRADE && m_characterData.str == (int)Constant.MAX_CHAR_ENCHANT)
        {
            LobbyUIManager.Instance.Open(UI_Type.Improve);
        }
        else
        {
            CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.17");
        }
    }

    #endregion Btn State && Button Method

    #region STONE

    /// <summary>
    /// Closes both stone boxes, hides the dark overlay and the bulk-remove button.
    /// </summary>
    private void closeStone()
    {
        m_select_stoneBox.close();
        m_equip_stoneBox.close();
        NGUITools.SetActive(m_ItemDark, false);
        ActiveBloodStoneAllRemoveBtn(false);
    }

	public BloodStoneAction GetSelectStoneBox()
	{
		return m_select_stoneBox;
	}

	/// <summary>
	/// Leaves stone editing and returns to the character info tab.
	/// </summary>
	private void CloseStoneDark()
	{
		closeStone();
		OnClickActionButton(CharInven_Type.Character_Info);
	}
    #endregion
    
    #region TUTORIAL

    /// <summary>
    /// Auto-fill for group sell: characters with enchant 0 that are unlocked, outside decks and
    /// below value 4, sorted by value and then tableIndex ascending and cut to MAX_SELL_COUNT.
    /// </summary>
    public void AutoSetCharacterGroupSell()
    {
        List<CharData> baseData = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();

        while (_charEnumer.MoveNext())
        {
            CharData tmpData = _charEnumer.Current.Value;
            if (tmpData.str != 0) continue;
            if (tmpData.isLock) continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(tmpData.dbIndex)) continue;
            if (tmpData.tableData.value >= 4) continue;

            baseData.Add(tmpData);
        }

        if (baseData.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_867");
            return;
        }

        baseData.Sort((d1, d2) =>
        {
            if (d1.tableData.value.Equals(d2.tableData.value))
                return d1.tableIndex.CompareTo(d2.tableIndex);
            else
                return d1.tableData.value.CompareTo(d2.tableData.value);
        });

        if (baseData.Count > Constant.MAX_SELL_COUNT)
        {
            baseData.RemoveRange(Constant.MAX_SELL_COUNT, baseData.Count - Constant.MAX_SELL_COUNT);
        }
        m_OnSell.GroupSet(baseData);
    }

    /// <summary>
    /// Stone auto-fill: unenchanted, unlocked stones of grade D or lower, sorted by grade and then
    /// tableIndex ascending and cut to the first 20.
    /// </summary>
    public void AutoSetStoneGroupSell()
    {
        List<ItemData> baseData = new List<ItemData>();
        Dictionary<int, ItemData>.Enumerator _itemEnumer = Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.Item).GetEnumerator();

        while (_itemEnumer.MoveNext())
        {
            if (_itemEnumer.Current.Value.enchant_lv != 0) continue;
            if (_itemEnumer.Current.Value.isLock) continue;
            if (_itemEnumer.Current.Value.tableData.grade > ITEM_GRADE.D) continue;

            baseData.Add(_itemEnumer.Current.Value);
        }

        if (baseData.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_868");
            return;
        }

        baseData.Sort((d1, d2) =>
        {
            if (d1.tableData.grade.Equals(d2.tableData.grade))
                return d1.tableIndex.CompareTo(d2.tableIndex);
            else
                return d1.tableData.grade.CompareTo(d2.tableData.grade);
        });

        if (baseData.Count > 20)
        {
            baseData.RemoveRange(20, baseData.Count - 20);
        }
        m_OnSell.GroupSet(baseData);
    }

    /// <summary>
    /// Candidates have enchant and transcend 0, no lock, no deck, are not the target and have a
    /// lower value than the target. They are sorted lowest value first, then higher level and
    /// tableIndex first. Already registered materials are moved to the end, and registration stops
    /// at an expected exp of 5 or the material cap.
    /// </summary>
    public void AutoSetCharacterEnchant()
    {
        if (m_onCharacterEnchant.GetEnchatMaterialDic().Count >= Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_869");
            return;
        }
        List<CharData> baseData = new List<CharData>();
        Dictionary<int, CharData>.Enumerator _charEnumer = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();

        while (_charEnumer.MoveNext())
        {
            CharData tmpData = _charEnumer.Current.Value;
            if (tmpData.str != 0) continue;
            if (tmpData.transLv != 0) continue;
            if (tmpData.isLock) continue;
            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(tmpData.dbIndex)) continue;
            if (tmpData.dbIndex.Equals(m_onCharacterEnchant.EnchantTargetIndex)) continue;
            if (!(tmpData.tableData.value < Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_onCharacterEnchant.EnchantTargetIndex).tableData.value)) continue;
            if (baseData.Contains(tmpData)) continue;

            baseData.Add(tmpData);
        }

        if (baseData.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_867");
            return;
        }

        if (m_onCharacterEnchant.GetEnchantExp() >= 5.0f)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00126");
            return;
        }

        baseData.Sort((d1, d2) =>
        {
            if (d1.tableData.value.Equals(d2.tableData.value))
            {
                if (d1.level.Equals(d2.level))
                {
                    return d2.tableIndex.CompareTo(d1.tableIndex);
                }
                else
                {
                    return d2.level.CompareTo(d1.level);
                }
            }
            else
            {
                return d1.tableData.value.CompareTo(d2.tableData.value);
            }
        });

        Dictionary<int, CharData>.Enumerator em = m_onCharacterEnchant.GetEnchatMaterialDic().GetEnumerator();
        while (em.MoveNext())
        {
            if (baseData.Contains(em.Current.Value))
            {
                baseData.Remove(em.Current.Value);
            }
        }
        if (baseData.Count > Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            // Leaves room for the materials already registered: with a cap of 10, 2 registered and
            // 15 candidates, the first 8 are kept and the 2 registered ones are appended.
            baseData.RemoveRange(Constant.MAX_ENCHANT_MATERIAL_COUNT - m_onCharacterEnchant.GetEnchatMaterialDic().Count, baseData.Count - (Constant.MAX_ENCHANT_MATERIAL_COUNT - m_onCharacterEnchant.GetEnchatMaterialDic().Count));
        }
        if (m_onCharacterEnchant.GetEnchatMaterialDic().Count != 0)
        {
            baseData.AddRange(m_onCharacterEnchant.GetEnchatMaterialDic().Values);
        }

        for (int i = 0; i < baseData.Count; i++)
        {
            if (i >= Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
                return;
            }

            m_onCharacterEnchant.SetEnchantMaterialData(baseData[i], true);

            if (m_onCharacterEnchant.GetEnchantExp() >= 5.0f)
            {
                break;
            }
        }

        Singleton<SoundManager>.Instance.PlayUISound("ui_charequip", 0, 1f);
    }

    /// <summary>
    /// Stone candidates are unenchanted, unlocked, of lower grade than the target, not already
    /// materials and not the target. Lower grades come first, then higher tableIndex. Each new
    /// stone updates the slider and slots, and filling stops at the cap or an expected level of 5.
    /// </summary>
    public void AutoSetStoneEnchant()
    {
        int count = m_trStoneEnchant.GetEnchatMaterialList().Count;
        if (count >= Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_869");
            return;
        }

        List<ItemData> baseData = new List<ItemData>();
        Dictionary<int, ItemData>.Enumerator _itemEnumer = Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.Item).GetEnumerator();

        while (_itemEnumer.MoveNext())
        {
            ItemData tmpData = _itemEnumer.Current.Value;
            if (tmpData.enchant_lv != 0) continue;
            if (tmpData.isLock) continue;
            if (tmpData.tableData.grade >= m_trStoneEnchant.EnchantItemData.tableData.grade) continue;
            if (m_trStoneEnchant.IncludeMaterial(tmpData.dataIndex)) continue;
            if (m_trStoneEnchant.EnchantItemData == tmpData) continue;
            if (baseData.Contains(tmpData)) continue;

            baseData.Add(tmpData);
        }

        if (baseData.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_868");
            return;
        }

        if (GetItemEnchantExp() >= Constant.MAX_ITEM_ENCHANT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00126");
            return;
        }

        baseData.Sort((d1, d2) =>
        {
            if (d1.tableData.grade.Equals(d2.tableData.grade))
                return d2.tableIndex.CompareTo(d1.tableIndex);
            else
                return d1.tableData.grade.CompareTo(d2.tableData.grade);
        });
        
        for (int i = 0; i < m_trStoneEnchant.GetEnchatMaterialList().Count; i++)
        {
            if (baseData.Contains(m_trStoneEnchant.GetEnchatMaterialList()[i]))
            {
                baseData.Remove(m_trStoneEnchant.GetEnchatMaterialList()[i]);
            }
        }

        if (baseData.Count > Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            baseData.RemoveRange((int)Constant.MAX_ENCHANT_MATERIAL_COUNT - count, baseData.Count - (int)Constant.MAX_ENCHANT_MATERIAL_COUNT);
        }

        if (count != 0)
        {
            baseData.AddRange(m_trStoneEnchant.GetEnchatMaterialList());
        }

        for (int i = 0; i < baseData.Count; i++)
        {
            if (i >= Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
                return;
            }

            if (ItemEnchantList.Count >= (int)Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
                return;
            }

            if (!ItemEnchantList.Contains(baseData[i]))
            {
				m_stoneinfoBox.close();
				ItemEnchantList.Add(baseData[i]);
				float exp = GetItemEnchantExp() >= Constant.MAX_ITEM_ENCHANT ? 5 : GetItemEnchantExp();
				m_trStoneEnchant.SetSliderData(m_trStoneEnchant.EnchantItemData, Slider_Type.STRENGTHEN, currentItemStrExp, exp, 3);
				currentItemStrExp = exp;
				m_trStoneEnchant.ItemStrengthenSlotUpdate(ItemEnchantList);

                if (GetItemEnchantExp() >= 5.0f)
                {
                    break;
                }
            }
        }
    }

    #endregion
    #region Tool Tip
    /// <summary>
    /// Re-parents the shared tooltip under the given slot with a fixed offset and 1.5 scale; the
    /// sell variant below uses a smaller offset and 0.7 scale.
    /// </summary>
    public void ShowStoneInfoBoxPosition(GameObject slotPos, ItemData itemData)
    {
        m_stoneinfoBox.transform.parent = slotPos.transform;
        m_stoneinfoBox.transform.localPosition = new Vector3(440f, 140f, 0f);
        m_stoneinfoBox.transform.localScale = Vector3.one * 1.5f;
        m_stoneinfoBox.set(itemData);
    }

    public void ShowStoneInfoBoxPositionSell(GameObject slotPos, ItemData itemData)
    {
        m_stoneinfoBox.transform.parent = slotPos.transform;
        m_stoneinfoBox.transform.localPosition = new Vector3(210f, 60f, 0f);
        m_stoneinfoBox.transform.localScale = Vector3.one * 0.7f;
        m_stoneinfoBox.set(itemData);
    }

    public void CloseStoneInfoBox()
    {
        NGUITools.SetActive(m_stoneinfoBox.gameObject, false);
    }
    #endregion

    /// <summary>
    /// Moves the whole stone list to the given layer, including its children.
    /// </summary>
    public void SetBloodStoneInvenLayerChange(string layerName)
    {
        LayerManager.ChangeLayers(m_ItemScrollList.gameObject, layerName);
    }

    public void StartStrengthenProcess(List<SlotData> list, Transform target, int cnt, INVENTORY_TYPE type, int resultEnchant, System.Action acFinish = null)
    {
        m_strengthenProcess.GoAni(list, target, cnt, type, resultEnchant, acFinish);
    }

    /// <summary>
    /// Empties every equipped-stone slot and clears all check marks; used before a character's
    /// stones are drawn again.
    /// </summary>
    private void ResetEquipBloodStone()
    {
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            m_EquipedBloodStoneList[i].SetItemData(null, false, false, true);
        }

        ResetEquipBloodStoneClickUI();
    }

    private void ResetEquipBloodStoneClickUI()
    {
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
            m_EquipedBloodStoneList[i].SetCheck(false);
    }


    private void OnClickCostume()
    {
        LobbyUIManager.Instance.Open(UI_Type.Costume);
    }
	
	/// <summary>
	/// Shared gate for the function buttons: a null character is refused, and each action then
	/// checks its own conditions and shows a specific toast on failure. Types without a case pass.
	/// </summary>
	private bool IsCheckCharacterTerms(CharData charData, CharSlot_ActionType type)
	{
		if (charData == null)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_850");
			return false;
		}

		switch(type)
		{
		case CharSlot_ActionType.Enchant: //캐릭터 강화
			{
				if (charData.str >= NobDefine.Constant.MAX_CHAR_ENCHANT)
				{
					CommonMsgBox.ShowToastMessageByStringKey("00098");
					return false;
				}
			}
			break;
		case CharSlot_ActionType.Combine: //합성
		{
			if (charData.tableData.value == Constant.MAX_CHARACTER_GRADE)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_852");
				return false;
			}
			if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_853");
				return false;
			}
			if (charData.isLock)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
				return false;
			}
			if ((charData.str < Constant.MAX_CHAR_ENCHANT) || (charData.level < charData.tableData.maxLv))
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_855");
				return false;
			}
		}
			break;
		case CharSlot_ActionType.Evolution: //진화
		{
			if (charData.isLock)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
				return false;
			}
			// Evolution compares the passed character's value with the selected character's
			// maxValue; callers pass m_characterData, so both refer to the same character.
			if (charData.tableData.value == m_characterData.tableData.maxValue || charData.tableData.value == Constant.MAX_CHARACTER_GRADE)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_857");
				return false;
			}
			if ((charData.str < Constant.MAX_CHAR_ENCHANT) || (charData.level < charData.tableData.maxLv))
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_858");
				return false;
			}
				
		}
			break;
			
		case CharSlot_ActionType.Transcend: //초월
		{
			if (charData.transLv == Constant.MAX_TRANSCEND_STEP)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_859");
				return false;
			}
			
			// Transcending needs the level at the current cap and a value equal to maxValue; the
			// refusal message depends on whether the step is still below NORMAL_TRANSCEND_STEP.
			if (((charData.level < charData.tableData.maxLv + (charData.transLv * Constant.LEVEL_BY_TRANCENDENCE)) || charData.tableData.value != charData.tableData.maxValue))
			{
				if (charData.transLv < Constant.NORMAL_TRANSCEND_STEP)
				{
					CommonMsgBox.ShowToastMessageByStringKey("UiText_860");
					return false;
				}
				else
				{
					CommonMsgBox.ShowToastMessageByStringKey("UiText_5631");
					return false;
				}
			}
		}
			break;
			
		case CharSlot_ActionType.Awaken: //각성
		{
   			// These checks apply only to characters that can awaken; other characters pass this
   			// case.
   			if (IsAwakenCharacter(charData))//각성 가능한 캐릭터 일 때
			{
				if (charData.level < 40)
				{
					CommonMsgBox.ShowToastMessageByStringKey("UiText_861");
					return false;
				}	
				
				if(charData.str < NobDefine.Constant.MAX_CHAR_ENCHANT)
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0011");
					return false;
				}
				
				if (IsSkillEnchantFull(charData) == false)
				{
					CommonMsgBox.ShowToastMessageByStringKey("00200");
					return false;
				}

				if (charData.isLock)
				{
					CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
					return false;
				}
				//각성이랑 각성전환은 덱이 같이 사용이 불가능
				if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
				{
					CommonMsgBox.ShowToastMessageByStringKey("UiText_863");
					return false;
				}
			}
		}
			break;
		case CharSlot_ActionType.AwakenChange: // 각성 전환
		{

			if (charData.isLock)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
				return false;
			}
			//각성이랑 각성전환은 덱이 같이 사용이 불가능
			if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_863");
				return false;
			}
				
		}
			break;
		case CharSlot_ActionType.Convert: //전직
		{
			if (charData.tableData.value < 3)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_864");
				return false;
			}
				
			if (charData.isLock)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
				return false;
			}
			if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_866");
				return false;
			}
					
		}
			break;
		}
		
		return true;
	}
}
