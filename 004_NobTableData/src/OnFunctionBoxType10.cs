/*
 * Shows a slot-expansion confirmation for the character, item or sub-item inventory. The chosen
 * type picks the title and message text keys and reads the current slot maximum from the player
 * data. The price comes from a fixed constant, and the after count is the current maximum plus a
 * fixed step. Init caches the labels and hides the box, while Set only fills the labels and leaves
 * showing the box to the caller. invenType holds the chosen type while the box is active and is
 * cleared when it is disabled.
 */
using UnityEngine;

public class OnFunctionBoxType10 : MonoBehaviour
{
    Transform m_transform;

    // 재화아이콘
    UISprite m_spGoodsIcon;

    // 타이틀
    UILabel m_lbTitle;

    // 메시지
    UILabel m_lbMsg;

    // 재화수치
    UILabel m_lbGoodsValue;

    // 현재 슬롯 수
    UILabel m_lbCurSlotCount;

    // 확장 후 슬롯 수
    UILabel m_lbAfterSlotCount;

    /// <summary>
    /// 구매한 인벤토리 타입 : 캐릭터/아이템/서브아이템
    /// </summary>
    public NobDefine.INVENTORY_TYPE invenType;

    public void Init()
    {
        m_transform = transform;

        m_spGoodsIcon = m_transform.FindChild("goodsIcon").GetComponent<UISprite>();
        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        m_lbMsg = m_transform.FindChild("lbMsg").GetComponent<UILabel>();
        m_lbGoodsValue = m_transform.FindChild("lbGoodsValue").GetComponent<UILabel>();

        m_lbCurSlotCount = m_transform.FindChild("curSlot").GetComponent<UILabel>();
        m_lbAfterSlotCount = m_transform.FindChild("afterSlot").GetComponent<UILabel>();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    /// <summary>
    /// 확장가능한 타입에 따라 팝업의 문구를 세팅합니다
    /// </summary>
    /// <param name="extendType">확장할 인벤의 타입</param>
    public void Set(NobDefine.INVENTORY_TYPE extendType)
    {
        invenType = extendType;

        // 재화의 아이콘은 고정
        int iconIndex = 1;
        m_spGoodsIcon.spriteName = iconIndex.ToString();

        // 초기 문구 선언
        string titleKey = string.Empty;
        string msgKey = string.Empty;

        int curCount = 0;
        // Example: a current maximum of 100 and a step of 10 show "100" before and "110" after.
        int chargeCount = NobDefine.Constant.ADD_EXTEND_SLOT_COUNT;

        // 타입에 따라 슬롯 갯수 및 문구 변경
        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Character:            // 캐릭터
                titleKey = "UiText_627";
                msgKey = "UiText_629";
                curCount = Singleton<WorldData>.Instance.m_playerData.MaxCharCount;
                break;

            case NobDefine.INVENTORY_TYPE.Item:                 // 아이템
                titleKey = "UiText_628";
                msgKey = "UiText_630";
                curCount = Singleton<WorldData>.Instance.m_playerData.MaxItemCount;
                break;

            case NobDefine.INVENTORY_TYPE.SubItem:              // 소울웨폰
                titleKey = "soulweapon_05";
                msgKey = "soulweapon_16";
                curCount = Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount;
                break;

            // An unlisted type leaves both text keys empty and the current count at 0, so the
            // after count equals the step alone.
            default:
                Debuger.LogError("undefined type! plz call \"lobbyPopupBox.inventoryExtendsPopup.Set(invenType)\" before \"m_lobbyPopupBox.Open()\" : " + invenType);
                break;
        }

        // 타이틀 - 카테고리 타입별로 문구 변경합니다.
        m_lbTitle.text = LanguageManager.GetText(titleKey);

        // 재확인 문구 변경
        m_lbMsg.text = LanguageManager.GetText(msgKey);

        // 재화 수치
        m_lbGoodsValue.text = Util.NumToCommaStr(NobDefine.Constant.Extend_Slot_Price);

        // 슬롯 갯수 변경
        m_lbCurSlotCount.text = Util.NumToCommaStr(curCount);
        m_lbAfterSlotCount.text = Util.NumToCommaStr(curCount + chargeCount);
    }

    void OnDisable()
    {
        // Resetting to None means that anything reading invenType after the box is disabled sees
        // no chosen inventory.
        invenType = NobDefine.INVENTORY_TYPE.None;
    }
}
