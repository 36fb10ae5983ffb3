/*
 * Drives one reusable NGUI slot that shows a character, an item or a skill. Init must run first:
 * it caches every child sprite and label by path, wires the NoblessButton click and leaves the
 * slot hidden. SetCharData, SetItemData and SetSkillData (or SetData, which builds the data from
 * an index) store the data and its serial, switch the visible child group through SetCurSlot and
 * fill that group's sprites and labels. Null data, or data without tableData, falls back to Reset.
 * OnClickSlot and skillslotClick later read the stored slot type and data to open the matching
 * popup.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SlotData : MonoBehaviour {

    /// <summary>
    /// Set only through SetCurSlot or the public setter, and read by OnClickSlot to choose the
    /// popup. It stays None until a Set*Data call succeeds, and a click while it is None only logs
    /// an error.
    /// </summary>
    private NobDefine.Slot_Type m_curSlotType = NobDefine.Slot_Type.None;
    /// <summary>
    /// Set only by SetSkillData when it gets non-null data, then passed to the skill tip box in
    /// skillslotClick. A later null skill keeps the old value.
    /// </summary>
    private bool m_isCharSkill = true;

    private Transform m_transform;
    /// <summary>
    /// Maps each of the three slot types to its child group. SetCurSlot and Reset index this map,
    /// so it only ever holds Character, Item and Skill.
    /// </summary>
    private Dictionary<NobDefine.Slot_Type, Transform> m_slotList;

    /// <summary>
    /// Holds the shown data's dbIndex for characters and dataIndex for items and skills. It is 0
    /// after Init or Reset. A 0 serial makes SetCharData and SetItemData take their reduced-icon
    /// branch.
    /// </summary>
    private int m_serial;

    #region Common
    private UISprite m_icon;
    private NoblessButton m_button;
    private GameObject m_slotCheck;
    private UISprite m_spBackground;
    private UISprite m_spDisabled;
    /// <summary>
    /// Only read and written through the DefaultColor property in this class.
    /// </summary>
    private Color m_defaultColor = Color.black;
    /// <summary>
    /// Mirrors whether the disabled overlay is hidden. SetEnableState keeps the two in step.
    /// </summary>
    private bool m_enable = true;    
    #endregion

    #region Character
    private CharData	m_charData;						    // 캐릭터 데이터
    private UISprite	m_charCapa;						    // 속성
    private UISprite	m_charRank;						    // 등급
    private UILabel		m_charLevel;					    // 레벨
    private UILabel		m_charStr;						    // 강화
    private UISprite    m_charLock;                         // 잠금
    private UISprite    m_charNew;                          // 새 캐릭터
    private UISprite    m_charLeader;                       // 리더
    private UISprite    m_charSlotCheck;
    private UISprite    m_spJoinIcon;                       // 가입 신청 아이콘       
    private GameObject  m_charTranIcon;                     // 초월
    private UILabel     m_charTranValue;                    // 초월 값
    private GameObject  m_notUse;                           // 사용불가 (장비 전용)
    /// <summary>
    /// True only when SetCharData was called with isBenChar and the character's group is on the
    /// guild ban list. GetUseCharAble returns it.
    /// </summary>
    private bool        isNotUseChar = false;
    private UISprite    m_spImprove;
    private UILabel     m_lbImprove;                        // 성급
    #endregion
    
    #region ITEM
    [SerializeField]
    private ItemData    m_itemData;                         // 아이템 데이터
    private UISprite    m_itemRank;                         // 등급
    private UISprite    m_itemLock;                         // 락
    private UISprite    m_itemNew;                          // 새 아이템
    private UISprite    m_itemSet;                          // 세트
    private UILabel     m_itemStr;                          // 강화
    private UILabel     m_itemSpecialStr;                   // 특수강화
    private UILabel     m_itemAmount;                       // item 개수
    #endregion

    #region SKILL
    private SkillData   m_skillData;
    private bool m_skillAble = false;
    private UISprite m_skillLock;
    private UILabel m_skillStr;
    private UISprite m_spLearnBackground;
    #endregion

    public NobDefine.Slot_Type CurSlotType {
        get { return m_curSlotType; }
        set { m_curSlotType = value; }
    }

    public Color DefaultColor {
        get { return m_defaultColor; }
        set { m_defaultColor = value; }
    }

    /// <summary>
    /// All child references are found by fixed hierarchy paths, so a renamed or missing child fails
    /// here rather than later. It must run before any other method, because every other method uses
    /// the cached references. It ends by hiding the whole slot and clearing the disabled overlay,
    /// so the slot only appears once a Set*Data call or SetActive(true) runs.
    /// </summary>
    public void Init(bool useExternalFunction = true, GameObject target = null, string FunctionName = "empty", bool NobButtonColorChange = false) {
        // 슬롯 관련 설정
        m_transform = this.transform;
        m_slotList = new Dictionary<NobDefine.Slot_Type, Transform>()
        {
            { NobDefine.Slot_Type.Character, m_transform.FindChild("Slot_Character") },
            { NobDefine.Slot_Type.Item , m_transform.FindChild("Slot_Item") },
            { NobDefine.Slot_Type.Skill, m_transform.FindChild("Slot_Skill") }
        };
        m_serial = 0;
        // With default arguments, useExternalFunction is true and the button is pointed at a null
        // target with the method name "empty". Callers pass false to route clicks to OnClickSlot.
        m_spDisabled = m_transform.FindChild("spDisabled").GetComponent<UISprite>();

        m_icon = m_transform.FindChild("Icon").GetComponent<UISprite>();

        m_button = this.GetComponent<NoblessButton>();
        m_button.IsColorChange = NobButtonColorChange;

        m_button.IsScaleChange = false;

        m_button.soundFileName = "ui_select";

        m_spBackground = m_transform.FindChild("Background").GetComponent<UISprite>();

        m_slotCheck = m_transform.FindChild("Slot_Check").gameObject;
        m_slotCheck.SetActive(false);

        // 케릭터 관련 설정
        m_charCapa = m_transform.FindChild("Slot_Character/capa").GetComponent<UISprite>();
        m_charRank = m_transform.FindChild("Slot_Character/rank").GetComponent<UISprite>();
        m_charLevel = m_transform.FindChild("Slot_Character/level").GetComponent<UILabel>();
        m_charStr = m_transform.FindChild("Slot_Character/str").GetComponent<UILabel>();
        m_charLock = m_transform.FindChild("Slot_Character/lock").GetComponent<UISprite>();
        m_charNew = m_transform.FindChild("Slot_Character/new").GetComponent<UISprite>();
        NGUITools.SetActive(m_charNew.gameObject, false);
        m_charLeader = m_transform.FindChild("Slot_Character/leader").GetComponent<UISprite>();
        m_charSlotCheck = m_transform.FindChild("Slot_Character/slotCheck").GetComponent<UISprite>();
        m_charSlotCheck.gameObject.SetActive(false);
        m_spJoinIcon = m_transform.FindChild("Slot_Character/join").GetComponent<UISprite>();
        m_charTranIcon = m_transform.FindChild("Slot_Character/sp_trancend").gameObject;
        m_charTranValue = m_transform.FindChild("Slot_Character/sp_trancend/Label").GetComponent<UILabel>();
        m_charTranIcon.gameObject.SetActive(false);
        m_notUse = m_transform.FindChild("Slot_Character/NotUse").gameObject;
        m_notUse.gameObject.SetActive(false);
        m_spImprove = m_transform.FindChild("Slot_Character/sp_improve").GetComponent<UISprite>();
        m_lbImprove = m_transform.FindChild("Slot_Character/sp_improve/Label").GetComponent<UILabel>();
        // 아이템 관련 설정
        m_itemRank = m_transform.FindChild("Slot_Item/rank").GetComponent<UISprite>();
        m_itemLock = m_transform.FindChild("Slot_Item/lock").GetComponent<UISprite>();
        m_itemNew = m_transform.FindChild("Slot_Item/new").GetComponent<UISprite>();
        NGUITools.SetActive(m_itemNew.gameObject, false);
        // The set sprite sits under Icon, not under Slot_Item, so SetCurSlot and Reset do not hide
        // it with the item group. Each Set*Data call hides it explicitly for that reason.
        m_itemSet = m_transform.FindChild("Icon/set").GetComponent<UISprite>();
        m_itemStr = m_transform.FindChild("Slot_Item/str").GetComponent<UILabel>();
        m_itemSpecialStr = m_transform.FindChild("Slot_Item/SpecialStr/str").GetComponent<UILabel>();
        m_itemAmount = m_transform.FindChild("Slot_Item/amount").GetComponent<UILabel>();

        // 스킬 관련 설정
        m_skillLock = m_transform.FindChild("Slot_Skill/lock").GetComponent<UISprite>();
        NGUITools.SetActive(m_skillLock.gameObject, false);
        m_skillStr = m_transform.FindChild("Slot_Skill/str").GetComponent<UILabel>();
        m_spLearnBackground = m_transform.FindChild("Slot_Skill/Learn").GetComponent<UISprite>();

        // The button must already be cached above, because SetFunction calls it.
        SetFunction(useExternalFunction, target, FunctionName);
        SetActive(false);
        SetEnableState(true);
    }

    public void SetActive(bool b)
    {
        m_transform.gameObject.SetActive(b);
    }

    public int GetDBIndex() {
        return m_serial;
    }

    public CharData GetCharData() {
        return m_charData;
    }

    public ItemData GetItemData()
    {
        return m_itemData;
    }

    public SkillData GetSkillData()
    {
        return m_skillData;
    }

    /// <summary>
    /// Builds the data object from a table index and shows it with default options. Equip items are
    /// shown with the set marker off and no new icon. Any other category is only logged, and the
    /// slot keeps its current contents.
    /// </summary>
    public void SetData(NobDefine.ITEM_CATEGORY category, int index) {
        
        switch (category) {
            case NobDefine.ITEM_CATEGORY.Character:                
                SetCharData(new CharData(index));
                break;
            case NobDefine.ITEM_CATEGORY.Equip:
                SetItemData(new ItemData(index), false, false);
                break;
            default:
                Debuger.Log("undefined type " + category);
                break;
        }
    }

    /// <summary>
    /// Fills the character group: icon from the HeroIcon atlas, rank, transcend badge, background
    /// tint, state icons, level, enhancement, improve label and ban overlay. Null data or missing
    /// tableData resets the slot instead. Reset leaves it active and blank, not hidden.
    /// </summary>
    public void SetCharData(CharData charData, bool showLeader = false, bool showClickIcon = false, bool showNewIcon = false, bool isBenChar = false) {

        // The deck lookup is guarded by the null test, so it is skipped when no data is given.
        bool isInDeck = (charData == null) ? false : WorldData.Instance.m_playerData.IsInDeck(charData.dbIndex);       

        if (charData == null || charData.tableData == null) {
            Reset();
            return;
        }

        PlayerData playerdata = WorldData.Instance.m_playerData;

        SetActive(true);
        // Hides the set marker under Icon, which only item slots use.
        m_itemSet.gameObject.SetActive(false);
        SetCurSlot(NobDefine.Slot_Type.Character);

        m_charData = charData;
        m_serial = charData.dbIndex;
        m_icon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("HeroIcon");
        m_icon.spriteName = m_charData.tableData.basePath;
        m_icon.width = 90;
        m_icon.height = 90;
        m_charCapa.spriteName = Util.GetCharacterCapaIconName(m_charData.tableData);
        m_charCapa.color = Util.GetCharacterCapaBackgroundColor(m_charData.tableData);

        // Rank sprite names come from setRankImage. For example, value 6 with PVP_Awaken gives
        // "PVP_Rank06". The sprite is sized to its pixels and then scaled to 70%.
        m_charRank.spriteName = setRankImage(m_charData.tableData.value, m_charData.tableData.wakenType);
        m_charRank.MakePixelPerfect();
        m_charRank.transform.localScale = Vector3.one * 0.7f;

        m_charTranValue.text = m_charData.transLv.ToString();
        if (m_charData.transLv > 0) {
            m_charTranIcon.gameObject.SetActive(true);
        }
        else {
            m_charTranIcon.gameObject.SetActive(false);
        }

        // The background tint depends on tableData.value. Value 6 also depends on the awake type,
        // and an awake type not listed here keeps the previous tint. Values 5 and 4 each get their
        // own color, and every other value gets gray.
        if (m_charData.tableData.value.Equals(6)) {
            if (m_charData.tableData.wakenType == NobDefine.AWAKE_TYPE.Not_Awaken) {
                m_spBackground.color = new Color(255.0f / 255.0f, 30.0f / 255.0f, 30.0f / 255.0f);
            }
            else if(m_charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken) {
                m_spBackground.color = new Color(0.0f / 255.0f, 255.0f / 255.0f, 0.955f);
            }
            else if (m_charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken) {
                m_spBackground.color = new Color(196.0f / 255.0f, 0.0f / 255.0f, 255.0f / 255.0f);
            }            
        }
        else if (m_charData.tableData.value.Equals(5)) {
            m_spBackground.color = new Color(89.0f / 255.0f, 151.0f / 255.0f, 236.0f / 255.0f);
        }
        else if (m_charData.tableData.value.Equals(4)) {
            m_spBackground.color = new Color(90.0f / 255.0f, 200.0f / 255.0f, 90.0f / 255.0f);
        }
        else {
            m_spBackground.color = new Color(179.0f / 255.0f, 179.0f / 255.0f, 179.0f / 255.0f);
        }
        m_spBackground.gameObject.SetActive(true);

        // A serial of 0 shows only the base look. Join, lock, leader, new and the check marker are
        // all hidden, whatever flags were passed.
        if (m_serial.Equals(0)) {
            NGUITools.SetActive(m_spJoinIcon.gameObject, false);
            NGUITools.SetActive(m_charLock.gameObject, false);
            NGUITools.SetActive(m_charLeader.gameObject, false);
            NGUITools.SetActive(m_charNew.gameObject, false);
            SetCheck( false);
        }
        else {
            NGUITools.SetActive(m_spJoinIcon.gameObject, isInDeck);
            NGUITools.SetActive(m_charLock.gameObject, m_charData.isLock);
            // The leader mark needs both the caller's showLeader and the player's current deck
            // leader to match this serial.
            NGUITools.SetActive(m_charLeader.gameObject, showLeader && playerdata.IsInCurDeckLeader(m_serial));
            NGUITools.SetActive(m_charNew.gameObject, m_charData.isNew && showNewIcon);
            SetCheck( showClickIcon);
        }

        // 캐릭터 레벨
        if (m_charData.level == 0) {
            m_charLevel.text = string.Empty;
        }
        else if(m_charData.transLv == 0) {
            m_charLevel.text = Util.CombineString("[FFFFFF]Lv.", m_charData.GetCharLevelString(), "[-]");
        }
        else if (m_charData.transLv <= NobDefine.Constant.NORMAL_TRANSCEND_STEP) {
            m_charLevel.text = Util.CombineString("[FF00E4]Lv.", m_charData.GetCharLevelString(), "[-]");
        }
        else {
            m_charLevel.text = Util.CombineString("[FF2B2F]Lv.", m_charData.GetCharLevelString(), "[-]");
        }
        //캐릭터 강화 수치
        m_charStr.text = (m_charData.str == 0) ? string.Empty : Util.CombineString("+", m_charData.str.ToString());
        m_spImprove.gameObject.SetActive(m_charData.GetImproveLevel() > 0 ? true : false);
        m_lbImprove.text = m_charData.GetImproveLevel().ToString();

        if(isBenChar) {
            // The ban list is a copy of the guild data list, so the paired index added here stays
            // local to this call.
            List<int> guildBenIndex = new List<int>(playerdata.m_guildData.BenCharacterList);

            // Group indexes 1 and 690 are banned together. If either one is on the list, the other
            // is added, so both count as banned.
            if(guildBenIndex.Contains(1))
                guildBenIndex.Add(690);

            else if(guildBenIndex.Contains(690))
                guildBenIndex.Add(1);

            // The overlay and the flag are set on every path, so a reused slot never keeps a stale
            // ban state.
            if (guildBenIndex.Contains(m_charData.tableData.groupIndex))
            {
                isNotUseChar = true;
                m_notUse.gameObject.SetActive(true);
            }    
            else
            {
                isNotUseChar = false;
                m_notUse.gameObject.SetActive(false);
            }
        }
        else
        {
            isNotUseChar = false;
            m_notUse.gameObject.SetActive(false);
        }
    }

    public GameObject GetCharSlotLockIcon()
    {
        return m_charLock.gameObject;
    }

    public GameObject GetCharSlotJoinIcon()
    {
        return m_spJoinIcon.gameObject;
    }

    public UISprite GetIconSprite()
    {
        return m_icon;
    }

    /// <summary>
    /// Blanks the level label until the next SetCharData call rewrites it.
    /// </summary>
    public void DisenableCharLevel()
    {
        m_charLevel.text = string.Empty;
    }

    public UILabel GetCharLevelLabel()
    {
        return m_charLevel;
    }

    public GameObject GetCharLeaderImage()
    {
        return m_charLeader.gameObject;
    }

    /// <summary>
    /// Returns true when the character is banned, that is when the NotUse overlay is on.
    /// </summary>
    public bool GetUseCharAble()
    {
        return isNotUseChar;
    }

    /// <summary>
    /// Hides the background and the item group. A later SetItemData call turns both back on through
    /// NGUITools.SetActive and SetCurSlot.
    /// </summary>
    public void EquipBloodSetUI()
    {
        NGUITools.SetActive(m_spBackground.gameObject, false);
        NGUITools.SetActive(m_slotList[NobDefine.Slot_Type.Item].gameObject, false);
    }

    /// <summary>
    /// The slot is activated before the null check, so null data still leaves a visible, reset
    /// slot. The icon and amount colors are set back to white here, which undoes
    /// SetItemEnoughAmountCheck.
    /// </summary>
    public void SetItemData(ItemData data, bool isSet = false, bool showNewIcon = false, bool showItemAmount = true)
    {
        SetActive(true);
        m_itemSet.gameObject.SetActive(false);

        if (data == null || data.tableData == null) {
            m_itemData = null;
            Reset();
            return;
        }

        SetCurSlot(NobDefine.Slot_Type.Item);
        
        m_itemData = data;
        m_serial = m_itemData.dataIndex;

        m_itemAmount.color = Color.white;
        m_spBackground.color = new Color(179.0f / 255.0f, 179.0f / 255.0f, 179.0f / 255.0f);
        NGUITools.SetActive(m_spBackground.gameObject, true);
        m_icon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("BloodStone");
        m_icon.spriteName = m_itemData.tableData.iconName;
        m_icon.color = Color.white;
        NGUITools.SetActive(m_itemNew.gameObject, m_itemData.isNew && showNewIcon);

        // For a serial of 0, the lock sprite name is cleared instead of toggled. Enchant labels
        // appear only when the item reports an equipped character index other than 0.
        if (m_serial.Equals(0)) {
            m_itemLock.spriteName = string.Empty;
            if(m_itemData.equipedCharDbIndex == 0) {
                m_itemStr.text = string.Empty;
                m_itemSpecialStr.text = string.Empty;
            }
            else {
                m_itemStr.text = (m_itemData.enchant_lv == 0) ? string.Empty : Util.CombineString("+", m_itemData.enchant_lv.ToString());
                m_itemSpecialStr.text = (m_itemData.special_enchant_lv == 0) ? string.Empty : Util.CombineString("+", m_itemData.special_enchant_lv.ToString());
            }
        }
        else {
            NGUITools.SetActive(m_itemLock.gameObject, m_itemData.isLock);
            m_itemStr.text = (m_itemData.enchant_lv == 0) ? string.Empty : Util.CombineString("+", m_itemData.enchant_lv.ToString());
            m_itemSpecialStr.text = (m_itemData.special_enchant_lv == 0) ? string.Empty : Util.CombineString("+", m_itemData.special_enchant_lv.ToString());
        }

        // Equip and SubItem show a grade rank and a set sprite. For example, setIndex 2 becomes
        // "OnStoneSet_2" when isSet is true and "OffStoneSet_2" when it is false. These items
        // never show an amount.
        if (m_itemData.tableData.category.Equals(NobDefine.ITEM_CATEGORY.Equip)
            || m_itemData.tableData.category.Equals(NobDefine.ITEM_CATEGORY.SubItem)) {
            //장비 타입
            
            m_itemRank.spriteName = setRankImage((int)m_itemData.tableData.grade);
            m_itemRank.MakePixelPerfect();
            m_itemRank.transform.localScale = Vector3.one * 0.7f;

            NGUITools.SetActive(m_itemSet.gameObject, true);
            m_itemSet.spriteName = isSet ? Util.CombineString("OnStoneSet_", m_itemData.tableData.setIndex.ToString()) : Util.CombineString("OffStoneSet_", m_itemData.tableData.setIndex.ToString());
            m_itemSet.MakePixelPerfect();
            m_itemAmount.text = string.Empty;
        }
        else if(m_itemData.tableData.category.Equals(NobDefine.ITEM_CATEGORY.Goods)
            || m_itemData.tableData.category.Equals(NobDefine.ITEM_CATEGORY.Consume)
            || m_itemData.tableData.category.Equals(NobDefine.ITEM_CATEGORY.Stamina)
            || m_itemData.tableData.category.Equals(NobDefine.ITEM_CATEGORY.Ticket)) {
            m_itemRank.spriteName = string.Empty;
            NGUITools.SetActive(m_itemSet.gameObject, false);
            // An amount of 1 or less shows nothing, so 1 gives an empty label and 5 gives "5". The
            // branch below treats every other category the same way.
            m_itemAmount.text = m_itemData.amount <= 1 ? string.Empty : m_itemData.amount.ToString();
        }
        else {
            m_itemRank.spriteName = string.Empty;
            NGUITools.SetActive(m_itemSet.gameObject, false);
            m_itemAmount.text = m_itemData.amount <= 1 ? string.Empty : m_itemData.amount.ToString();
        }

        // Applied last, so it overrides any amount set by the category branches.
        if(showItemAmount == false) {
            m_itemAmount.text = string.Empty;
        }
    }

    /// <summary>
    /// When there is not enough, the icon is dimmed to gray 72/255 and the amount turns red.
    /// SetItemData resets both to white.
    /// </summary>
    public void SetItemEnoughAmountCheck(bool isEnough)
    {
        m_icon.color = isEnough ? Color.white : new Color(72.0f / 255.0f, 72.0f / 255.0f, 72.0f / 255.0f);
        m_itemAmount.color = isEnough ? Color.white : Color.red;
    }

    /// <summary>
    /// With an external function, clicks go to the given target and method name. Otherwise they go
    /// to this object's OnClickSlot, and FunctionName is ignored.
    /// </summary>
    private void SetFunction(bool useExternalFunction, GameObject target, string FunctionName)
    {
        GameObject tglGo = this.gameObject;
        string tglFnc = FunctionName;

        if (useExternalFunction) {
            tglGo = target;
        }
        else {
            tglFnc = "OnClickSlot";
        }
        m_button.setMethod(tglGo, tglFnc);
    }

    /// <summary>
    /// Points the button at a null target with an empty method name. Init's wiring stays replaced
    /// until SetFunction runs again, and it only runs from Init.
    /// </summary>
    public void SetEmptyFunction()
    {
        m_button.setMethod(null, "");
    }

    /// <summary>
    /// Turns on only the group that matches the type. None hides all three.
    /// </summary>
    private void SetCurSlot(NobDefine.Slot_Type type) {
        this.m_curSlotType = type;
        NGUITools.SetActive(m_slotList[NobDefine.Slot_Type.Skill].gameObject, NobDefine.Slot_Type.Skill == type);
        NGUITools.SetActive(m_slotList[NobDefine.Slot_Type.Item].gameObject, NobDefine.Slot_Type.Item == type);
        NGUITools.SetActive(m_slotList[NobDefine.Slot_Type.Character].gameObject, NobDefine.Slot_Type.Character == type);
    }

    /// <summary>
    /// Clears the cached data, the serial and the icon sprite, and hides the background, the new
    /// mark, the check marker and every group. The slot itself is left active, so it shows as an
    /// empty frame. The slot type is not reset.
    /// </summary>
    public void Reset() {
        SetActive(true);
        m_icon.spriteName = string.Empty;
        m_icon.color = Color.white;
        m_itemSet.spriteName = string.Empty;
        m_serial = 0;
        m_charData = null;
        m_itemData = null;
        m_skillData = null;
        NGUITools.SetActive(m_itemNew.gameObject, false);
        NGUITools.SetActive(m_spBackground.gameObject, false);
        m_slotCheck.SetActive(false);
        foreach (var item in m_slotList) {
            NGUITools.SetActive(item.Value.gameObject, false);
        }
    }

    /// <summary>
    /// Values above 6 are capped, so 8 becomes "Rank06". Not_Awaken, and any type without a case,
    /// keeps the plain "Rank0" prefix. Items call this with the default type.
    /// </summary>
    private string setRankImage(int value, NobDefine.AWAKE_TYPE type = NobDefine.AWAKE_TYPE.Not_Awaken)
    {
        if (value > 6)
            value = 6;

        string imgStr = "Rank0" + value;
        switch (type)
        {
            case NobDefine.AWAKE_TYPE.PVE_Awaken:
                imgStr = "PVE_Rank0" + value;
                break;
            case NobDefine.AWAKE_TYPE.PVP_Awaken:
                imgStr = "PVP_Rank0" + value;
                break;            
        }
        
        return imgStr;
    }

    /// <summary>
    /// Reached only when Init was called with useExternalFunction false. Character and item slots
    /// pass the stored data to CommonMsgBox, and skill slots go through skillslotClick.
    /// </summary>
    private void OnClickSlot()
    {
        switch (m_curSlotType)
        {
            case NobDefine.Slot_Type.Character:
                CommonMsgBox.instance.ShowCharInfoPopup(m_charData);
                break;
            case NobDefine.Slot_Type.Item:
                CommonMsgBox.instance.DrawChattingItemInfoPopup(m_itemData);
                break;
            case NobDefine.Slot_Type.Skill:
                skillslotClick(this.gameObject);
                break;
            default:
                Debuger.LogError("undefined type : " + m_curSlotType);
                break;
        }
    }

    /// <summary>
    /// Null data resets the slot and then shows the default skill icon with the skill group open,
    /// but no lock, enchant or learn background. With real data, a locked skill gets a gray icon.
    /// The enchant label follows the same "+n" rule as the other slot types.
    /// </summary>
    public void SetSkillData(SkillData data, bool showSkillLock = false, bool isCharSkill = true, bool isPlayerSkillLearn = false)
    {
		SetActive(true);
		m_itemSet.gameObject.SetActive(false);

		if (data == null || data.tableData == null) {
            m_skillData = null;
			Reset();
            m_icon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("At_Skill");
            m_icon.spriteName = "Default_Sk";
            m_icon.width = 90;
            m_icon.height = 90;
            SetCurSlot(NobDefine.Slot_Type.Skill);
			m_skillStr.text = string.Empty;
			m_skillLock.gameObject.SetActive(false);
			m_spLearnBackground.gameObject.SetActive(false);
			return;
		}

        SetCurSlot(NobDefine.Slot_Type.Skill);

        m_skillData = data;
        m_isCharSkill = isCharSkill;
        m_serial = m_skillData.dataIndex;

        // A white background, unlike the gray used for items and for characters of other values.
        m_spBackground.color = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f); ;
        NGUITools.SetActive(m_spBackground.gameObject, true);

        m_icon.atlas = WorldData.Instance.m_atlasManager.GetAtlas("At_Skill");
        m_icon.spriteName = m_skillData.tableData.iconName;
        m_icon.width = 90;
        m_icon.height = 90;
        m_icon.color = (showSkillLock) ? Color.gray : Color.white;
        m_spLearnBackground.gameObject.SetActive(isPlayerSkillLearn);

		NGUITools.SetActive(m_skillLock.gameObject, showSkillLock);
		m_skillStr.text = (m_skillData.enchant == 0) ? string.Empty : Util.CombineString("+", m_skillData.enchant.ToString());
	}

    /// <summary>
    /// Changes the same icon tint and lock icon that SetSkillData sets. skillslotClick reads the
    /// lock icon's active state, so this also changes what a click shows.
    /// </summary>
    public void SetSkillLockIconActive(bool b) {
        m_icon.color = b ? Color.gray : Color.white;
        NGUITools.SetActive(m_skillLock.gameObject, b);
    }

    /// <summary>
    /// GarmunSkill skills show their tip at once. A locked skill that is not a PlayerSkill first
    /// shows a toast whose key ends with the skill type number; for example, type 2 gives
    /// "SkillLearnTerm.2". Then the tip box shows. Nothing happens when no skill data is set.
    /// </summary>
    public void skillslotClick(GameObject obj)
    {
        if (GetSkillData() != null)
        {
            if (GetSkillData().tableData.type == NobDefine.SKILL_TYPE.GarmunSkill)
            {
                CommonMsgBox.ShowSkillTipBox(GetSkillData(), obj, m_isCharSkill);
                return;
            }

            if (m_skillLock.gameObject.activeSelf && GetSkillData().tableData.type != NobDefine.SKILL_TYPE.PlayerSkill)
            {
                CommonMsgBox.ShowToastMessageByStringKey("SkillLearnTerm." + ((int)GetSkillData().tableData.type));
            }
            // 배우지 않은 스킬도 클릭하여 설명을 보여줘야 함.
            CommonMsgBox.ShowSkillTipBox(GetSkillData(), obj, m_isCharSkill);
        }
    }

    /// <summary>
    /// Init calls this with true, so the disabled overlay starts hidden.
    /// </summary>
    public void SetEnableState(bool enable) {
        m_enable = enable;
        m_spDisabled.gameObject.SetActive(!m_enable);
    }

    public UISprite getBackGround()
    {
        return m_spBackground;
    }

    public bool GetEnableState() {
        return m_enable;
    }

    public void SetCheck(bool b) {
        m_slotCheck.SetActive(b);
    }

    /// <summary>
    /// Reports the shared Slot_Check marker that SetCheck, Init and Reset switch. It is not the
    /// character-only slotCheck sprite.
    /// </summary>
    public bool GetCheck() {
        return m_slotCheck.active;
    }
}
