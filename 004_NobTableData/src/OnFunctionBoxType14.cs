/*
 * Caches a box's title, icon, message, goods icon, goods value, left-count label and goods value
 * background by child name. Init does not hide the box. Set takes a costume shop slot and returns
 * at once when that slot is null.
 */
using UnityEngine;

public class OnFunctionBoxType14 : MonoBehaviour
{
    Transform m_transform;

    // 아이콘
    UISprite m_spIcon;
    // 재화아이콘
    UISprite m_spGoodsIcon;

    // 타이틀
    UILabel m_lbTitle;

    // 메시지
    UILabel m_lbMsg;

    // 재화수치
    UILabel m_lbGoodsValue;
    // 재고수치
    UILabel m_lbLeftCount;

    // 재화수치 배경
    UnityEngine.GameObject m_bgGoodsValue = null;

    public void Init()
    {
        m_transform = transform;

        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        m_spIcon = m_transform.FindChild("icon").GetComponent<UISprite>();

        m_lbMsg = m_transform.FindChild("lbMsg").GetComponent<UILabel>();

        m_spGoodsIcon = m_transform.FindChild("goodsIcon").GetComponent<UISprite>();
        m_lbGoodsValue = m_transform.FindChild("lbGoodsValue").GetComponent<UILabel>();

        m_lbLeftCount = m_transform.FindChild("lbLeftCount").GetComponent<UILabel>();

        m_bgGoodsValue = m_transform.FindChild("Sprite").gameObject;
    }

    
    public void Set(CostumeShopSlot costumeShopSlotData)
    {
        if (costumeShopSlotData == null) return;
    }
}
