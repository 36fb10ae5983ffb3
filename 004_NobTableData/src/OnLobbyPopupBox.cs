/*
 * Runs one reusable lobby popup. Init caches the frame, three buttons, two message labels and
 * thirteen function boxes found under fixed child paths, initializes each box, and leaves the
 * popup hidden. Every Open overload, EventGoodsOpen and OpenPlayerSkillChange follows the same
 * path: hide all boxes, fill the box that matches the request, wire the buttons by giving each a
 * target object and a method name, write the two messages, then show the popup with a scale-up
 * tween. Close removes button tweens, resets their scales and hides the popup again. State carries
 * between calls: callers set m_lack_goodsType and inventoryExtendsPopup's invenType before
 * opening, and the shop type chosen during a Lack_Goods open is what RequestEmptyCurrency reads
 * later. Init must run before any other member, since they all use the references it caches.
 */
using static noblesse.Common;
using UnityEngine;
using System.Collections;
using NobTableData;
using System.Collections.Generic;

/// <summary>
/// Expects to sit on an object that has a UIPanel and the child hierarchy Init looks up. A missing
/// child path makes Init throw when it dereferences the lookup result.
/// </summary>
public class OnLobbyPopupBox : MonoBehaviour
{
    private Transform m_transform;				// 본체
    private Transform m_background;				// 배경 스프라이트
    private NoblessButton m_btnLeft;			// 좌측 버튼
    private NoblessButton m_btnCenter;			// 중앙 버튼
    private NoblessButton m_btnRight;			// 우측 버튼
    private UILabel m_lbMsg_UP;					// 메시지(상)
    private UILabel m_lbMsg_Down;				// 메시지(하)
    /// <summary>
    /// Parent of Widget_Type1 to Widget_Type13. Close_Widget deactivates each of its direct
    /// children, so every box is hidden at the start of each open call.
    /// </summary>
    private Transform m_trPopupWidget;			// 팝업이 가진 위젯
    private OnFunctionBoxType1 m_functionType_1;		// 캐릭터 상세정보
    private OnFunctionBoxType2 m_functionType_2;		// 돌파정보
    private OnFunctionBoxType3 m_functionType_3;		// 스킬강화정보
    private OnFunctionBoxType4 m_functionType_4;		// 조합정보(캐릭터 스탯수치포함)
    private OnFunctionBoxType5 m_functionType_5;		// 범용 메시지 팝업	(타이틀타입)
    private OnFunctionBoxType6 m_functionType_6;		// 상점 아이템 구매
    private OnFunctionBoxType7 m_functionType_7;		// 유저 닉네임 변경
    private OnFunctionBoxType8 m_functionType_8;		// 보상리스트 팝업
    private OnFunctionBoxType9 m_functionType_9;		// 상품 리스트 팝업
    /// <summary>
    /// Public, and unlike the other boxes it is read by the Purchase_SlotExtend case, which uses
    /// its invenType to choose the top message and switches it back on. Close clears its active
    /// flag again.
    /// </summary>
    public OnFunctionBoxType10 inventoryExtendsPopup;	// 인벤토리 확장 팝업
    private OnFunctionBoxType11 m_functionType_11;		// 보상리스트 팝업(CSV 방식)
    private OnFunctionBoxType12 m_functionType_12;      // 일반 메시지 팝업 (재도전, 등등) 
    private OnFunctionBoxType13 m_functionType_13;      // 스탯 보여주기.
    /// <summary>
    /// Read only by the Lack_Goods case of the type-based Open, so callers set it before that call.
    /// A goods type the switch does not list falls to the default branch with placeholder text.
    /// </summary>
    public NobDefine.ITEM_TYPE m_lack_goodsType;    // 초과한 재화 타입
    /// <summary>
    /// Written by the Lack_Goods case for every goods type, default included, and read later by
    /// RequestEmptyCurrency, where NONE means no shop is opened.
    /// </summary>
    public NobDefine.SHOP_TYPE m_naviShopType;      // 구매등록할 상점타입

    /// <summary>
    /// Must run once before any open or Close. Each box's Init runs right after its reference is
    /// found, so every box is ready before the first Set call reaches it.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        // Gives this panel a fixed NGUI depth, which sets its draw order relative to the other
        // panels.
        this.GetComponent<UIPanel>().depth = 299;
        m_background = m_transform.FindChild("BG_Round_100").transform;
        m_btnLeft = m_transform.FindChild("BG_Round_100/Btn_Left").GetComponent<NoblessButton>();
        // Turns on the button's scale behaviour. Close resets each button's scale to one and
        // removes any iTween on it, so the next open starts from normal size.
        m_btnLeft.IsScaleChange = true;
        m_btnCenter = m_transform.FindChild("BG_Round_100/Btn_Center").GetComponent<NoblessButton>();
        m_btnCenter.IsScaleChange = true;
        m_btnRight = m_transform.FindChild("BG_Round_100/Btn_Right").GetComponent<NoblessButton>();
        m_btnRight.IsScaleChange = true;
        m_lbMsg_UP = m_transform.FindChild("BG_Round_100/msg1").GetComponent<UILabel>();
        m_lbMsg_Down = m_transform.FindChild("BG_Round_100/msg2").GetComponent<UILabel>();
        // Holding this root lets Close_Widget walk all boxes by child index instead of naming each
        // field.
        m_trPopupWidget = m_transform.FindChild("Widget").transform;
        m_functionType_1 = m_transform.FindChild("Widget/Widget_Type1").GetComponent<OnFunctionBoxType1>();
        m_functionType_1.Init();
        m_functionType_2 = m_transform.FindChild("Widget/Widget_Type2").GetComponent<OnFunctionBoxType2>();
        m_functionType_2.Init();
        m_functionType_3 = m_transform.FindChild("Widget/Widget_Type3").GetComponent<OnFunctionBoxType3>();
        m_functionType_3.Init();
        m_functionType_4 = m_transform.FindChild("Widget/Widget_Type4").GetComponent<OnFunctionBoxType4>();
        m_functionType_4.Init();
        m_functionType_5 = m_transform.FindChild("Widget/Widget_Type5").GetComponent<OnFunctionBoxType5>();
        m_functionType_5.Init();
        m_functionType_6 = m_transform.FindChild("Widget/Widget_Type6").GetComponent<OnFunctionBoxType6>();
        m_functionType_6.Init();
        m_functionType_7 = m_transform.FindChild("Widget/Widget_Type7").GetComponent<OnFunctionBoxType7>();
        m_functionType_7.Init();
        m_functionType_8 = m_transform.FindChild("Widget/Widget_Type8").GetComponent<OnFunctionBoxType8>();
        m_functionType_8.Init();
        m_functionType_9 = m_transform.FindChild("Widget/Widget_Type9").GetComponent<OnFunctionBoxType9>();
        m_functionType_9.Init();
        inventoryExtendsPopup = m_transform.FindChild("Widget/Widget_Type10").GetComponent<OnFunctionBoxType10>();
        inventoryExtendsPopup.Init();
        m_functionType_11 = m_transform.FindChild("Widget/Widget_Type11").GetComponent<OnFunctionBoxType11>();
        m_functionType_11.Init();
        m_functionType_12 = m_transform.FindChild("Widget/Widget_Type12").GetComponent<OnFunctionBoxType12>();
        m_functionType_12.Init();
        m_functionType_13 = m_transform.FindChild("Widget/Widget_Type13").GetComponent<OnFunctionBoxType13>();
        m_functionType_13.Init();
        // The popup starts hidden. It only becomes visible through OnPopupBoxScaleUp at the end of
        // an open call.
        NGUITools.SetActive(m_transform.gameObject, false);
    }
    /// <summary>
    /// Shows a list of table-defined rewards with a single center button that closes the popup.
    /// Only Reward_List fills a box, passing the title key through to box 11. Any other type opens
    /// the frame with just the two messages.
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, List<RewardTableData> datas, string upMsg, string downMsg = "", string title = "UiText_631")
    {
        // 보상팝업에서만 사용하는 것들은 여기서 활성화/비활성화 시켜준다.
        m_background.FindChild("patton_100").gameObject.SetActive(true);

        // Hides all boxes before the switch fills one, so nothing from the previous open stays on
        // screen.
        Close_Widget();

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.Reward_List:
                // Only this overload's Reward_List hides the background pattern. The ItemInfo and
                // ItemData overloads keep it on.
                m_background.FindChild("patton_100").gameObject.SetActive(false);
                m_functionType_11.Set(datas, title);
                break;

            default:
                break;
        }

        // The same three buttons serve every popup kind, so they are rewired on each open. Here
        // only the center button stays visible, and it is bound to this object's Close.
        m_btnCenter.SetLabelKey("DefaultLocal_34");
        m_btnCenter.target = gameObject;
        m_btnCenter.functionName = "Close";
        NGUITools.SetActive(m_btnLeft.gameObject, false);
        NGUITools.SetActive(m_btnRight.gameObject, false);
        NGUITools.SetActive(m_btnCenter.gameObject, true);
        m_lbMsg_UP.text = upMsg;
        m_lbMsg_Down.text = downMsg;

        OnPopupBoxScaleUp();
    }
    /// <summary>
    /// Same flow as the RewardTableData overload, but box 8 is filled from ItemInfo entries, the
    /// background pattern stays on, and there is no title parameter.
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, List<noblesse.Common.ItemInfo> datas, string upMsg, string downMsg = "")
    {
        // 보상팝업에서만 사용하는 것들은 여기서 활성화/비활성화 시켜준다.
        m_background.FindChild("patton_100").gameObject.SetActive(true);

        Close_Widget();

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.Reward_List:
                m_functionType_8.Set(datas);
                break;

            default:
                break;
        }

        m_btnCenter.SetLabelKey("DefaultLocal_34");
        m_btnCenter.target = gameObject;
        m_btnCenter.functionName = "Close";
        NGUITools.SetActive(m_btnLeft.gameObject, false);
        NGUITools.SetActive(m_btnRight.gameObject, false);
        NGUITools.SetActive(m_btnCenter.gameObject, true);
        m_lbMsg_UP.text = upMsg;
        m_lbMsg_Down.text = downMsg;

        OnPopupBoxScaleUp();
    }
    /// <summary>
    /// Identical to the ItemInfo overload except that box 8 receives ItemData entries. The two
    /// overloads differ only in which Set overload of box 8 runs.
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, List<ItemData> datas, string upMsg, string downMsg = "")
    {
        // 보상팝업에서만 사용하는 것들은 여기서 활성화/비활성화 시켜준다.
        m_background.FindChild("patton_100").gameObject.SetActive(true);

        Close_Widget();

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.Reward_List:
                m_functionType_8.Set(datas);
                break;

            default:
                break;
        }

        m_btnCenter.SetLabelKey("DefaultLocal_34");
        m_btnCenter.target = gameObject;
        m_btnCenter.functionName = "Close";
        NGUITools.SetActive(m_btnLeft.gameObject, false);
        NGUITools.SetActive(m_btnRight.gameObject, false);
        NGUITools.SetActive(m_btnCenter.gameObject, true);
        m_lbMsg_UP.text = upMsg;
        m_lbMsg_Down.text = downMsg;

        OnPopupBoxScaleUp();
    }
    /// <summary>
    /// Shows a single present. For Reward_Present, box 9 gets the item id, whether it is a
    /// character, and the amount, in that order, which differs from this method's parameter order.
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, int item_id, int Amount, bool isCharacter, string msg1, string msg2 = "")
    {
        // 보상팝업에서만 사용하는 것들은 여기서 활성화/비활성화 시켜준다.
        m_background.FindChild("patton_100").gameObject.SetActive(true);

        Close_Widget();

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.Reward_Present:
                m_functionType_9.Set(item_id, isCharacter, Amount);
                break;

            default:
                break;
        }

        m_btnCenter.SetLabelKey("DefaultLocal_34");
        m_btnCenter.target = gameObject;
        m_btnCenter.functionName = "Close";
        NGUITools.SetActive(m_btnLeft.gameObject, false);
        NGUITools.SetActive(m_btnRight.gameObject, false);
        NGUITools.SetActive(m_btnCenter.gameObject, true);
        m_lbMsg_UP.text = msg1;
        m_lbMsg_Down.text = msg2;

        OnPopupBoxScaleUp();
    }
    /// <summary>
    /// Main confirmation popup. For each popup type, the switch picks a confirm label, the two
    /// messages and the box to fill, reading current state from the lobby singletons. The buttons
    /// are then wired according to isCenterButton. Types not listed leave every label empty and
    /// fill no box.
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, bool isCenterButton, GameObject Target1, string FunctionName1, string msg1 = "", string msg2 = "", GameObject Target2 = null, string FunctionName2 = "Close")
    {
        // 보상팝업에서만 사용하는 것들은 여기서 활성화/비활성화 시켜준다.
        m_background.FindChild("patton_100").gameObject.SetActive(true);

        Close_Widget();

        // Set only by the Stamina_Wave and Stamina_PVP lack cases. When it is true and
        // isCenterButton is false, the right button shows the cost child and blanks its text
        // label.
        bool isGoldResource = false;
        string upMsg = string.Empty;
        string downMsg = string.Empty;
        // Cancel and close labels are fetched for every type. confirmLabel stays empty unless a
        // case sets it.
        string cancelLabel = LanguageManager.GetText("UiText_637");
        string closeLabel = LanguageManager.GetText("UiText_638");
        string confirmLabel = string.Empty;

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.Character_Enchant:
                {
                    confirmLabel = LanguageManager.GetText("UiText_639");

                    // HighMaterialCheck chooses the upper message. A result of 1 or 2 maps to its
                    // own key, and any other value, including 0 or a negative one, falls to the
                    // third key.
                    int highCheck = EventLobbyCharacter.Instance.m_onCharacterEnchant.HighMaterialCheck();
                    string msgKey = string.Empty;
                    if (highCheck == 1)
                        msgKey = "UiText_640";
                    else if (highCheck == 2)
                        msgKey = "UiText_641";
                    else
                        msgKey = "UiText_642";

                    upMsg = LanguageManager.GetText(msgKey);
                    downMsg = LanguageManager.GetText("UiText_643");

                    CharData tempData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterEnchant.EnchantTargetIndex);
                    // The character's str is swapped out only for the Set call. It is saved here,
                    // replaced with the floored enchant exp capped at 5, and written back right
                    // after. For example, an exp of 6.7 floors to 6 and is capped to 5, while 3.9
                    // shows as 3.
                    int void_int = tempData.str;
                    tempData.str = Mathf.FloorToInt(EventLobbyCharacter.Instance.m_onCharacterEnchant.GetEnchantExp()) >= 5 
                        ? 5
                        : Mathf.FloorToInt(EventLobbyCharacter.Instance.m_onCharacterEnchant.GetEnchantExp());

                    // Box 1 receives the character while str holds the preview value; the restore
                    // below must stay after this call.
                    m_functionType_1.Set(tempData);
                    tempData.str = void_int;
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Character_Transcend:
                {
                    //뛰어넘을 단계 획득
                    CharData tempData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterTranscend.MainTranIndex);

                    // The label and the message use the same test. A transLv below
                    // NORMAL_TRANSCEND_STEP picks the first key of each pair; a transLv at or
                    // above it picks the second.
                    confirmLabel = tempData.transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP ? LanguageManager.GetText("UiText_644") : LanguageManager.GetText("UiText_5624");
                    upMsg = tempData.transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP ? LanguageManager.GetText("UiText_645") : LanguageManager.GetText("UiText_5625");
                    downMsg = string.Empty;

                    m_functionType_2.Set(tempData);
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Character_Combine:
                {
                    confirmLabel = LanguageManager.GetText("UiText_647");
                    upMsg = LanguageManager.GetText("UiText_648");
                    downMsg = LanguageManager.GetText("UiText_649");

                    // Combine reads two characters, the main and the sub, by the indices held on
                    // the combine screen, and passes both to box 4.
                    CharData tempData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterCombine.MainCombineIndex);
                    CharData tempData2 = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterCombine.SubCombineIndex);
                    m_functionType_4.Set(tempData, tempData2);
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Character_Evolution:
                {
                    confirmLabel = LanguageManager.GetText("UiText_650");
                    upMsg = LanguageManager.GetText("UiText_651");
                    downMsg = LanguageManager.GetText("UiText_652");

                    CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EventLobbyCharacter.Instance.m_onCharacterEvolution.EvolutionIndex);
                    // Evolution shows the character as it stands, with no temporary field override
                    // as in Character_Enchant.
                    m_functionType_1.Set(charData);
                }
                break;
            // Awaken sets only the labels and fills no box, so the widget area stays empty.
            case NobDefine.LOBBY_POPUP_TYPE.Character_Awaken:
                confirmLabel = LanguageManager.GetText("UiText_653");
                upMsg = LanguageManager.GetText("UiText_654");
                downMsg = LanguageManager.GetText("UiText_655");
                break;

            case NobDefine.LOBBY_POPUP_TYPE.BloodStone_Enchant:
                {
                    confirmLabel = LanguageManager.GetText("UiText_656");

                    int highCheck = EventLobbyCharacter.Instance.m_trStoneEnchant.HighMaterialCheck();
                    string msgKey = string.Empty;
                    if (highCheck == 1)
                        msgKey = "UiText_657";
                    else if (highCheck == 2)
                        msgKey = "UiText_658";
                    else
                        msgKey = "UiText_659";

                    upMsg = LanguageManager.GetText(msgKey);
                    upMsg = LanguageManager.GetText("UiText_660");
                    downMsg = LanguageManager.GetText("UiText_661");

                    // Box 1 also has an ItemData overload that takes the stone's enchant result,
                    // so the same box shows stone details.
                    ItemData tempData = EventLobbyCharacter.Instance.m_trStoneEnchant.EnchantItemData;
                    m_functionType_1.Set(tempData, EventLobbyCharacter.Instance.m_trStoneEnchant.m_result_enchant);
                }
                break;

            case NobDefine.LOBBY_POPUP_TYPE.BloodStone_Evolution:
                {
                    confirmLabel = LanguageManager.GetText("UiText_662");
                    upMsg = LanguageManager.GetText("UiText_663");
                    downMsg = LanguageManager.GetText("UiText_664");

                    // Builds a preview item from the upgrade target's table index and reuses the
                    // current option list as a copy, then overwrites slot 0 with the target's own main stat
                    // so the preview shows the post-evolution main option.
                    ItemData tempData = new ItemData(EventLobbyCharacter.Instance.m_StoneEvolution.EvolItemData.tableData.upgradeIndex);
                    tempData.optionList = new List<ItemOptionTableData>(EventLobbyCharacter.Instance.m_StoneEvolution.EvolItemData.optionList);
                    ItemOptionTableData mainOption = new ItemOptionTableData();
                    mainOption.tableIndex = 0;
                    mainOption.statType = tempData.tableData.statType;
                    mainOption.statValue = tempData.tableData.statValue;
                    // This writes into the preview's own copy of the option list; optionList must
                    // hold at least one entry or this throws.
                    tempData.optionList[0] = mainOption;
                    m_functionType_1.Set(tempData);
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Skill_Enchant:
                {
                    confirmLabel = LanguageManager.GetText("UiText_665");
                    upMsg = LanguageManager.GetText("UiText_666");
                    downMsg = LanguageManager.GetText("UiText_667");

                    // GetSkillUpgradeData is called three times, once for each field. The current
                    // skill and its gold and scroll costs all go to box 3.
                    SkillData currnetSkillData = EventLobbyCharacter.Instance.m_trSkillEnchant.GetSkillUpgradeData().curSkill;
                    int gold = EventLobbyCharacter.Instance.m_trSkillEnchant.GetSkillUpgradeData().gold;
                    int scroll = EventLobbyCharacter.Instance.m_trSkillEnchant.GetSkillUpgradeData().scroll;
                    m_functionType_3.Set(currnetSkillData, gold, scroll);
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Purchase_ShopItem:
                {
                    // 상점구매 팝업
                    ShopData tempData = EventLobbyShop.Instance.GetShopData();

                    // Null shop data is logged, and the method returns before the buttons,
                    // messages and scale-up. The popup is therefore not opened, though
                    // Close_Widget has already hidden the boxes.
                    if (tempData == null)
                    {
                        Debuger.LogError("m_shopData is null");
                        return;
                    }

                    // Mileage purchases get their own confirm label and a fixed top message. All
                    // other buy types show no top message.
                    string labelKey = tempData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage) ? "UiText_668" : "UiText_669";
                    confirmLabel = LanguageManager.GetText(labelKey);

                    // 마일리지 타입일때.
                    if (tempData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage))
                    {
                        upMsg = LanguageManager.GetText("PopTop.001");
                    }
                    else
                    { 
                        upMsg = string.Empty;
                    }

                    m_functionType_6.Set(tempData);
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Purchase_SlotExtend:
                {
                    // 슬롯확장 구매팝업
                    confirmLabel = LanguageManager.GetText("UiText_669");

                    string msgKey = string.Empty;

                    // 인벤토리 위치 설정.
                    switch (inventoryExtendsPopup.invenType)
                    {
                        case NobDefine.INVENTORY_TYPE.None:
                            break;

                        case NobDefine.INVENTORY_TYPE.Character:
                            msgKey = "UiText_670";
                            break;

                        case NobDefine.INVENTORY_TYPE.Item:
                            msgKey = "UiText_671";
                            break;

                        case NobDefine.INVENTORY_TYPE.SubItem:
                            msgKey = "soulweapon_15";
                            break;

                        default:
                            break;
                    }

                    upMsg = LanguageManager.GetText(msgKey);
                    inventoryExtendsPopup.gameObject.SetActive(true); //함수 Open에서 Close_Widget를 쓰고 있어서 여기서 다시 on 해줘야 함.
                }
                break;

            case NobDefine.LOBBY_POPUP_TYPE.Skill_Learn:
                {
                    // 스킬 배우기
                    WindowAccountSkill wndPlayerSkill = (WindowAccountSkill)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.AccountSkill);

                    if (null != wndPlayerSkill)
                    {
                        AccountSkillData curSelectedSkill = wndPlayerSkill.AccountSkillData;
                        SkillData skillData = curSelectedSkill.skillData;
                        // Costs come from the selected skill's table data rather than from an
                        // upgrade query, unlike Skill_Enchant.
                        int gold = curSelectedSkill.tableData.GoldAmount;
                        int scroll = curSelectedSkill.tableData.ScrollAmount;

                        confirmLabel = LanguageManager.GetText("UiText_672");
                        upMsg = skillData.GetSkillDesc();
                        downMsg = string.Empty;
                        m_functionType_3.Set(skillData, gold, scroll);
                    }
                }
                break;

            case NobDefine.LOBBY_POPUP_TYPE.Friend_Request:
                {
                    // 친구추가
                    confirmLabel = LanguageManager.GetText("UiText_673");
                    upMsg = LanguageManager.GetText("UiText_674");

                    // The four friend cases all use box 5 as a titled message, with the friend
                    // name from WindowFriendList as its middle line. They differ only in their
                    // text keys.
                    m_functionType_5.Set(LanguageManager.GetText("UiText_673"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_675"));
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Friend_Reject:
                {
                    // 친구거절
                    confirmLabel = LanguageManager.GetText("UiText_676");
                    upMsg = string.Empty;

                    m_functionType_5.Set(LanguageManager.GetText("UiText_676"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_677"));
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Friend_Accept:
                {
                    // 친구수락
                    confirmLabel = LanguageManager.GetText("UiText_678");
                    upMsg = LanguageManager.GetText("UiText_679");

                    m_functionType_5.Set(LanguageManager.GetText("UiText_680"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_681"));
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Friend_Delete:
                {
                    // 친구삭제
                    confirmLabel = LanguageManager.GetText("UiText_682");
                    upMsg = string.Empty;

                    m_functionType_5.Set(LanguageManager.GetText("UiText_682"), WindowFriendList.Instance.FriendName, LanguageManager.GetText("UiText_683"));
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Nickname_Change:
                {
                    // 닉네임변경
                    confirmLabel = LanguageManager.GetText("UiText_220");
                    upMsg = LanguageManager.GetText("UiText_684");

                    // Box 7 is set up with no arguments, so nothing from the caller reaches it.
                    m_functionType_7.Set();
                }
                break;

            case NobDefine.LOBBY_POPUP_TYPE.Sell:
                {
                    // 판매 정보
                    NobDefine.INVENTORY_TYPE whatType = EventLobbyCharacter.Instance.m_OnSell.SendSellType;

                    confirmLabel = LanguageManager.GetText("UiText_220");
                    upMsg = whatType == NobDefine.INVENTORY_TYPE.Character ? LanguageManager.GetText("UiText_5619") : LanguageManager.GetText("UiText_686");

                    if (whatType == NobDefine.INVENTORY_TYPE.Character)
                    {
                        downMsg = LanguageManager.GetText("UiText_5633");
                    }
                    else
                    {
                        downMsg = string.Empty;

                        // HighItemCheck can run twice here. A result of 1 or 2 picks its key, and
                        // any other result leaves the lower message empty.
                        if (EventLobbyCharacter.Instance.m_OnSell.HighItemCheck() == 1)
                            downMsg = LanguageManager.GetText("UiText_688");
                        else if (EventLobbyCharacter.Instance.m_OnSell.HighItemCheck() == 2)
                            downMsg = LanguageManager.GetText("UiText_690");
                    }

                    // title1 and title2 repeat the character test. Box 5 gets them as its title
                    // and first line, with an empty second line.
                    string title1 = EventLobbyCharacter.Instance.m_OnSell.SendSellType == NobDefine.INVENTORY_TYPE.Character ? LanguageManager.GetText("UiText_5618") : LanguageManager.GetText("UiText_692");
                    string title2 = EventLobbyCharacter.Instance.m_OnSell.SendSellType == NobDefine.INVENTORY_TYPE.Character ? LanguageManager.GetText("UiText_5620") : LanguageManager.GetText("UiText_694");
                    m_functionType_5.Set(title1, title2, string.Empty);
                }
                break;

            case NobDefine.LOBBY_POPUP_TYPE.Lack_Goods:
                {
                    confirmLabel = LanguageManager.GetText("UiText_695");

                    // Each goods type sets both messages and the shop that RequestEmptyCurrency
                    // will open later. Only Ruby, Gold and Stamina_Story name a shop; every other
                    // branch sets NONE.
                    switch (m_lack_goodsType)
                    {
                        case NobDefine.ITEM_TYPE.Ruby:
                            upMsg = LanguageManager.GetText("UiText_696");
                            downMsg = LanguageManager.GetText("UiText_697");
                            m_naviShopType = NobDefine.SHOP_TYPE.Ruby;
                            break;

                        case NobDefine.ITEM_TYPE.Gold:
                            upMsg = LanguageManager.GetText("UiText_698");
                            downMsg = LanguageManager.GetText("UiText_699");
                            m_naviShopType = NobDefine.SHOP_TYPE.GOLD;  
                            break;

                        case NobDefine.ITEM_TYPE.Stamina_Story:
                            {
                                // While ContinueManager reports a continue in progress, a fixed
                                // message is used. Otherwise sys.err.07 is formatted with the
                                // stamina item name and passed through JosaTranslator.
                                if (Singleton<ContinueManager>.Instance.IsContinue)
                                    upMsg = LanguageManager.GetText("UiText_700");
                                else
                                    upMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.11")));

                                downMsg = LanguageManager.GetText("UiText_701");

                                m_naviShopType = NobDefine.SHOP_TYPE.ACTIONPOINT;
                            }
                            break;

                        case NobDefine.ITEM_TYPE.Stamina_Secret:
                            {
                                // Same pattern as the story case without the continue check: the
                                // formatted text goes through JosaTranslator, and no shop is
                                // assigned.
                                upMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.14")));
                                downMsg = LanguageManager.GetText("UiText_702");

                                m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                            }
                            break;
		                case NobDefine.ITEM_TYPE.Stamina_Daily:
                            {
                                upMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.13")));
								downMsg = LanguageManager.GetText("UiText_703");
								m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                            }
							break;
                        case NobDefine.ITEM_TYPE.Stamina_Wave:
                            {
                                upMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.16")));
                                // The lower line is sys.err.08 formatted with an item name and the
                                // wave restart cost, the same constant the right button displays.
                                downMsg = string.Format(LanguageManager.GetText("sys.err.08"), LanguageManager.GetText("ItName.1"), NobDefine.Constant.RESTART_COST_WAVE);

                                // Wave and PVP write their restart cost into the right button's
                                // AddEnterStage icon and value. Together with isGoldResource, that
                                // child is shown and the text label is blanked when two buttons
                                // are used.
                                m_btnRight.transform.FindChild("AddEnterStage/AddIcon").GetComponent<UISprite>().spriteName = "1";
                                m_btnRight.transform.FindChild("AddEnterStage/AddValue").GetComponent<UILabel>().text = NobDefine.Constant.RESTART_COST_WAVE.ToString();

                                m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                                isGoldResource = true;
                            }
                             break;
                        case NobDefine.ITEM_TYPE.Stamina_PVP:
                            {
                                upMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.12")));
                                downMsg = string.Format(LanguageManager.GetText("sys.err.08"), LanguageManager.GetText("ItName.1"), NobDefine.Constant.RESTART_COST_PVP);

                                m_btnRight.transform.FindChild("AddEnterStage/AddIcon").GetComponent<UISprite>().spriteName = "1";
                                m_btnRight.transform.FindChild("AddEnterStage/AddValue").GetComponent<UILabel>().text = NobDefine.Constant.RESTART_COST_PVP.ToString();

                                m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                                isGoldResource = true;
                            }
                            break;

                        case NobDefine.ITEM_TYPE.Stamina_Tower:
                            {
                                upMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("sys.err.07"), LanguageManager.GetText("ItName.17")));
                                // Tower shows the remaining time from the tower action point data,
                                // formatted by GetTimeStringMMSS, after the sys.err.09 text and a
                                // colon.
                                downMsg = Util.CombineString(LanguageManager.GetText("sys.err.09"), " : ", Util.GetTimeStringMMSS(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).leftTime));

                                m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                            }
                            break;
                        default:
                            // Unlisted goods types show the same placeholder text in both lines
                            // and set NONE.
                            upMsg = "undefind type";
                            downMsg = "undefind type";
                            m_naviShopType = NobDefine.SHOP_TYPE.NONE;
                            break;
                    }

                    // Box 9 is filled from the goods type after every branch, including the
                    // default.
                    m_functionType_9.Set(m_lack_goodsType);
                }
                break;
            case NobDefine.LOBBY_POPUP_TYPE.Common_Msg:
                {
                    confirmLabel = LanguageManager.GetText("UiText_668");

                    // Common_Msg puts the caller's msg1 and msg2 into box 5 under an empty title.
                    // The outer upper and lower labels stay empty because this case never sets
                    // upMsg or downMsg.
                    m_functionType_5.Set(string.Empty, msg1, msg2);
                }
                break;

            default:
                break;
        }


        // Center mode ignores Target1, FunctionName1 and confirmLabel, and shows only a close
        // button bound to this popup's Close.
        if (isCenterButton)
        {
            m_btnCenter.SetLabel(closeLabel);
            m_btnCenter.target = gameObject;
            m_btnCenter.functionName = "Close";
            NGUITools.SetActive(m_btnLeft.gameObject, false);
            NGUITools.SetActive(m_btnRight.gameObject, false);
            NGUITools.SetActive(m_btnCenter.gameObject, true);
        }
        else
        {
            // AddEnterStage may still be on from an earlier stamina open, so it is set explicitly
            // either way. For example, a Friend_Request open hides it and shows the friend confirm
            // label.
            m_btnRight.transform.FindChild("AddEnterStage").gameObject.SetActive(isGoldResource ? true : false);
            m_btnRight.transform.FindChild("Label").GetComponent<UILabel>().text = isGoldResource ? string.Empty : confirmLabel;
            m_btnRight.target = Target1;
            m_btnRight.functionName = FunctionName1;

            m_btnLeft.SetLabel(cancelLabel);
            // With no Target2, the cancel button calls FunctionName2 on this popup, which under
            // the default name is Close.
            m_btnLeft.target = Target2 == null ? gameObject : Target2;
            m_btnLeft.functionName = FunctionName2;
            NGUITools.SetActive(m_btnLeft.gameObject, true);
            NGUITools.SetActive(m_btnRight.gameObject, true);
            NGUITools.SetActive(m_btnCenter.gameObject, false);
        }

        // 텍스트 출력
        m_lbMsg_UP.text = upMsg;
        m_lbMsg_Down.text = downMsg;

        OnPopupBoxScaleUp();
    }

    /// <summary>
    /// Generic message popup built on box 5, with a title and two inner lines plus two outer lines.
    /// A btnCount of exactly 1 gives a single done button that closes the popup; any other value,
    /// such as 0 or 3, gives confirm and cancel. patton_100 is not touched, so it keeps whatever
    /// state the previous open left.
    /// </summary>
    public void Open(string str_title, string in_msg1, string in_msg2, string out_msg1, string out_msg2, GameObject Target1, string FunctionName1, int btnCount = 2, GameObject Target2 = null, string FunctionName2 = "Close")
    {
        Close_Widget();

        if (btnCount == 1)
        {
            m_btnCenter.SetLabelKey("UiText_668");
            // done 버튼 설정.
            m_btnCenter.target = gameObject;
            m_btnCenter.functionName = "Close";
        }
        else
        {
            m_btnRight.transform.FindChild("AddEnterStage").gameObject.SetActive(false);
            m_btnRight.SetLabelKey("UiText_668");
            m_btnRight.target = Target1;
            m_btnRight.functionName = FunctionName1;

            //cancel
            m_btnLeft.SetLabelKey("UiText_637");
            m_btnLeft.target = Target2 == null ? gameObject : Target2;
            m_btnLeft.functionName = FunctionName2;
        }

        // Visibility follows the same btnCount test as above. For example, btnCount 2 shows left
        // and right and hides center.
        NGUITools.SetActive(m_btnLeft.gameObject, btnCount == 1 ? false : true);
        NGUITools.SetActive(m_btnRight.gameObject, btnCount == 1 ? false : true);
        NGUITools.SetActive(m_btnCenter.gameObject, btnCount == 1 ? true : false);

        // 텍스트 출력
        m_lbMsg_UP.text = out_msg1;
        m_lbMsg_Down.text = out_msg2;

        m_functionType_5.Set(str_title, in_msg1, in_msg2);

        OnPopupBoxScaleUp();
    }


    /// <summary>
    /// Confirm popup for paid restarts and the battle-target refresh. It uses box 12 with two
    /// texts, the cost as a string, and a fixed fourth argument. An unlisted type logs an error but
    /// still opens, with every string empty.
    /// </summary>
    public void Open(NobDefine.LOBBY_POPUP_TYPE type, GameObject Target1, string FunctionName1)
    {
        Close_Widget();

        string str1 = string.Empty;
        string str2 = string.Empty;
        string str3 = string.Empty;
        string needValue = string.Empty;

        switch (type)
        {
            case NobDefine.LOBBY_POPUP_TYPE.ReStart_PVP:
                str1 = LanguageManager.GetText("UiText_704");
                // The item name comes from the table loader's item data at a fixed index and is
                // formatted into UiText_705. The wave case below differs only in the index and the
                // cost constant.
                str2 = string.Format(LanguageManager.GetText("UiText_705"), Singleton<WorldData>.Instance.m_tableLoader.GetItemData(12).name);
                str3 = LanguageManager.GetText("UiText_706");
                needValue = NobDefine.Constant.RESTART_COST_PVP.ToString();
                break;

            case NobDefine.LOBBY_POPUP_TYPE.ReStart_WaveDungeon:
                str1 = LanguageManager.GetText("UiText_704");
                str2 = string.Format(LanguageManager.GetText("UiText_705"), Singleton<WorldData>.Instance.m_tableLoader.GetItemData(16).name);
                str3 = LanguageManager.GetText("UiText_706");
                needValue = NobDefine.Constant.RESTART_COST_WAVE.ToString();
                break;

            case NobDefine.LOBBY_POPUP_TYPE.Refresh_FierceBattleTarget:
                str1 = LanguageManager.GetText("UiText_707");
                str2 = LanguageManager.GetText("UiText_708");
                str3 = LanguageManager.GetText("UiText_707");
                needValue = NobDefine.Constant.REFRESH_FIERCE_BATTLE_TARGET.ToString();
                break;

            default:
                Debuger.LogError("undefined type : " + type);
                break;
        }

        m_btnRight.transform.FindChild("AddEnterStage").gameObject.SetActive(false);
        m_btnRight.transform.FindChild("Label").GetComponent<UILabel>().text = str3;
        m_btnRight.target = Target1;
        m_btnRight.functionName = FunctionName1;
        m_btnLeft.SetLabelKey("UiText_637");
        // Cancel is always bound to this popup's Close; this overload has no second target.
        m_btnLeft.target = gameObject;
        m_btnLeft.functionName = "Close";
        NGUITools.SetActive(m_btnLeft.gameObject, true);
        NGUITools.SetActive(m_btnRight.gameObject, true);
        NGUITools.SetActive(m_btnCenter.gameObject, false);

        // 텍스트 출력
        m_lbMsg_UP.text = string.Empty;
        m_lbMsg_Down.text = string.Empty;

        m_functionType_12.Set(str1, str2, needValue, "1");

        OnPopupBoxScaleUp();

        return;
    }

    /// <summary>
    /// 캐릭터 각성 (강화) 시 스테이터스 확인 창.
    /// </summary>
    public void Open(string str_title, CharacterImproveTableData beforeImproveTableData, CharacterImproveTableData afterImproveTableData, GameObject Target, string FunctionName,string upMsg)
    {
        // The right button calls FunctionName on Target, and the left one closes the popup. Box 13
        // shows the before and after improve table data under str_title.
        Close_Widget();

        m_btnRight.transform.FindChild("AddEnterStage").gameObject.SetActive(false);
        m_btnRight.SetLabel(LanguageManager.GetText("00028"));
        m_btnRight.target = Target;
        m_btnRight.functionName = FunctionName;
        m_btnLeft.SetLabel(LanguageManager.GetText("00026"));
        m_btnLeft.target = gameObject;
        m_btnLeft.functionName = "Close";
        NGUITools.SetActive(m_btnLeft.gameObject, true);
        NGUITools.SetActive(m_btnRight.gameObject, true);
        NGUITools.SetActive(m_btnCenter.gameObject, false);

        // 텍스트 출력
        m_lbMsg_UP.text = upMsg;
        m_lbMsg_Down.text = string.Empty;

        m_functionType_13.Set(str_title, beforeImproveTableData, afterImproveTableData);

        OnPopupBoxScaleUp();
    }

	/// <summary>
	/// Shop purchase popup driven by a ShopData the caller passes, instead of EventLobbyShop's
	/// current one. Close_Widget runs before the null check, so a null argument logs and leaves the
	/// boxes hidden without opening.
	/// </summary>
	public void EventGoodsOpen(ShopData shopData, GameObject Target, string FunctionName)
	{
		Close_Widget();

		if (shopData == null)
		{
			Debuger.LogError("m_shopData is null");
			return;
		}

		// 상점구매 팝업
		m_functionType_6.Set(shopData);

		// 마일리지 타입일때.
		string title = shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage) ? "UiText_668" : "UiText_669";

		// The confirm key follows the same mileage test as the Purchase_ShopItem case of the
		// type-based Open. Unlike that case, the top message here is always empty.
		m_btnRight.transform.FindChild("AddEnterStage").gameObject.SetActive(false);
		m_btnRight.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText(title);
		m_btnRight.target = Target;
		m_btnRight.functionName = FunctionName;
		m_btnLeft.SetLabel(LanguageManager.GetText("UiText_637"));
		m_btnLeft.target = gameObject;
		m_btnLeft.functionName = "Close";
		NGUITools.SetActive(m_btnLeft.gameObject, true);
		NGUITools.SetActive(m_btnRight.gameObject, true);
		NGUITools.SetActive(m_btnCenter.gameObject, false);

		// 텍스트 출력
		m_lbMsg_UP.text = string.Empty;
		m_lbMsg_Down.text = string.Empty;

		OnPopupBoxScaleUp();

	}

    /// <summary>
    /// 플레이어 스킬 변경 팝업 (PlayerSkill Select Window)
    /// </summary>
    public void OpenPlayerSkillChange(string title, AccountSkillData originalSkill, AccountSkillData changeSkill, GameObject Target, string FunctionName)
    {
        // Box 13 has a Set overload for two AccountSkillData values, so the comparison layout used
        // for character stats shows the current skill against the one to equip.
        Close_Widget();

        // 타입 13번 팝업 박스 (캐릭터 스탯 팝업과 동일 타입)
        m_functionType_13.Set(title, originalSkill, changeSkill);    // 스탯정보 적용.

        // 확인 버튼
        m_btnRight.transform.FindChild("AddEnterStage").gameObject.SetActive(false);
        m_btnRight.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_668");
        m_btnRight.target = Target;
        m_btnRight.functionName = FunctionName;

        // 취소 버튼
        m_btnLeft.SetLabel(LanguageManager.GetText("UiText_637"));
        m_btnLeft.target = gameObject;
        m_btnLeft.functionName = "Close";            

        // 공용 메세지 (버튼 확인 - 스킬장착)
        m_lbMsg_UP.text = string.Format(LanguageManager.GetText("UiText_581"), LanguageManager.GetText("00019")); // 장착
        m_lbMsg_Down.text = string.Empty;

        // Left and right stay on and center is hidden, because this popup always asks for a
        // choice.
        NGUITools.SetActive(m_btnLeft.gameObject, true);
        NGUITools.SetActive(m_btnRight.gameObject, true);
        NGUITools.SetActive(m_btnCenter.gameObject, false);

        OnPopupBoxScaleUp();
    }

    /// <summary>
    /// Resets the popup for its next open and is the method every default close or cancel binding
    /// names. It removes all iTween components from the three buttons, resets their scales to one,
    /// hides the root, plays the close sound, and clears the inventory box's own active flag.
    /// </summary>
    public void Close()
    {
        // 관련 Hashtable 제거
        iTween[] iBTween = m_btnLeft.gameObject.GetComponents<iTween>();
        iTween[] iCTween = m_btnCenter.gameObject.GetComponents<iTween>();
        iTween[] iRTween = m_btnRight.gameObject.GetComponents<iTween>();

        if (iBTween.Length != 0)
        {
            for (int i = 0; i < iBTween.Length; i++)
            {
                Destroy(iBTween[i]);
            }
        }

        if (iCTween.Length != 0)
        {
            for (int i = 0; i < iCTween.Length; i++)
            {
                Destroy(iCTween[i]);
            }
        }

        if (iRTween.Length != 0)
        {
            for (int i = 0; i < iRTween.Length; i++)
            {
                Destroy(iRTween[i]);
            }
        }

        // Every button leaves at scale one, so the next open does not start from a scale left over
        // from a press.
        m_btnLeft.transform.localScale = Vector3.one;
        m_btnCenter.transform.localScale = Vector3.one;
        m_btnRight.transform.localScale = Vector3.one;

        m_transform.gameObject.SetActive(false);

        Singleton<SoundManager>.Instance.PlayUISound("ui_close", 0f, 1f);

        // Purchase_SlotExtend switches this box on directly, and hiding the root alone would leave
        // its own flag set. Clearing it here keeps the box hidden until that case turns it on
        // again.
        if (inventoryExtendsPopup.gameObject.active)
        {
            inventoryExtendsPopup.gameObject.SetActive(false);
        }
    }

    // 구입정보 리소스 보충 함수
    private void RequestEmptyCurrency()
    {
        // 타입 입력 오류 검사
        if(NobDefine.SHOP_TYPE.NONE == m_naviShopType)
        {
            // A NONE shop type, set for every stamina type except Stamina_Story and for unlisted
            // types, stops here without closing the popup.
            Debuger.LogError("Not Found is Type :: " + m_naviShopType);
            return;
        }

        // 버튼 닫기
        Close();

        // Close runs first, so the popup is already hidden when EventLobbyShop handles the shop
        // type chosen by the last Lack_Goods open.
        EventLobbyShop.Instance.EmptyCurrency(m_naviShopType);
    }


    /// <summary>
    /// Plays the open sound, activates the root, then tweens its local scale from 0.7 to 1 over 0.2
    /// seconds with ease-out-quad. The root is activated before the tween is added because
    /// components on an inactive object do not update.
    /// </summary>
    private void OnPopupBoxScaleUp()
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_open", 0f, 1f);

        m_transform.gameObject.SetActive(true);
        // 이 방식이 시각적으로 더 보기 좋아보이므로 스케일 방식으로 하되 말풍선 애니메이션을 제거한다
        m_transform.localScale = Vector3.one * 0.7f;
        Hashtable tempHash = new Hashtable();
        tempHash.Add("scale", Vector3.one);
        tempHash.Add("islocal", true);
        tempHash.Add("time", 0.2f);
        tempHash.Add("easetype", iTween.EaseType.easeOutQuad);
        iTween.ScaleTo(m_transform.gameObject, tempHash);
    }

    /// <summary>
    /// Deactivates each direct child of the Widget root through NGUITools. Deeper children keep
    /// their own flags and are simply hidden along with their parent.
    /// </summary>
    private void Close_Widget()
    {
        for (int i = 0; i < m_trPopupWidget.childCount; i++)
        {
            NGUITools.SetActive(m_trPopupWidget.GetChild(i).gameObject, false);
        }
    }
}
