/*
 * Fills one shop slot's widgets from a ShopData entry and keeps its free-gacha countdown current.
 * Init caches the child widgets once and must run before SetData, which writes the name, bonus
 * amount, icons, price and purchase limit, and sets the entry's isBuyAble before calling
 * CalculateLeftShopTime. CalculateLeftShopTime is public, so it can be rerun to refresh the slot;
 * it skips count-limited goods and otherwise runs CalculateLeftTime. CalculateLeftTime compares a
 * stored next-charge time with Time.realtimeSinceStartup to switch the slot between free and paid
 * display. The isPackage flag set by SetData gates the timer, and isFreeGacha and remainFreeCount
 * are written back into the shared ShopData entry.
 */
using UnityEngine;
using System;

/// <summary>
/// 이벤트 상점 정보 컨트롤 전담
/// </summary>

public class ShopInfoData : MonoBehaviour
{
    /// <summary>
    /// Entry currently shown; SetData and CalculateLeftTime write isBuyAble, isFreeGacha and
    /// remainFreeCount back into this same object, so other holders of it see the updated state.
    /// </summary>
    private ShopData m_shopItemData;
    private Transform m_transform;
    private UILabel m_nameLabel;
    private UISprite m_icon;
    private UISprite m_priceIcon;
    private UISprite m_spEvent;
    private UILabel m_lbEvent;
    private UILabel m_priceLabel;
    private UILabel m_freeTimeLabel;
    private UILabel m_lbAddValue;
    private GameObject m_buffObject;
    private DateTime FreePurchaseTime;
    /// <summary>
    /// Stays true until Init has cached every widget, so any later Init call returns at once.
    /// </summary>
    private bool m_isInit = true;
    /// <summary>
    /// True after SetData shows a count-limited item; while it is true, CalculateLeftShopTime
    /// leaves m_freeTimeLabel alone, because that label then shows the remaining purchase count
    /// instead of a timer.
    /// </summary>
    private bool isPackage = false;
    public ShopData ShopItemData { get { return m_shopItemData; } set { m_shopItemData = value; } }

    /// <summary>
    /// Looks up child widgets by fixed hierarchy paths and caches them; SetData and the timer
    /// methods dereference these fields, so Init has to run first.
    /// </summary>
    public void Init()
    {
        if (!m_isInit)
            return;

        m_transform = transform;
        m_nameLabel = m_transform.FindChild("ItemName").GetComponent<UILabel>();
        m_spEvent = m_transform.FindChild("sp_event").GetComponent<UISprite>();
        m_lbEvent = m_spEvent.transform.FindChild("Label").GetComponent<UILabel>();
        m_icon = m_transform.FindChild("Icon").GetComponent<UISprite>();
        m_priceIcon = m_transform.FindChild("PriceBG/PriceIcon").GetComponent<UISprite>();
        m_priceLabel = m_transform.FindChild("PriceBG/Price").GetComponent<UILabel>();
        m_freeTimeLabel = m_transform.FindChild("freeTime").GetComponent<UILabel>();
        m_lbAddValue = m_transform.FindChild("lb_addValue").GetComponent<UILabel>();
        m_buffObject = m_transform.FindChild("Buff").gameObject;

        m_isInit = false;
    }

    /// <summary>
    /// Returns true only for a Ruby type when either ruby bonus buff exists, or a GOLD type when
    /// the gold bonus buff exists; every other type gives false.
    /// </summary>
    private bool isCurAccountBuff(NobDefine.SHOP_TYPE type)
    {
        bool check = false;
        PlayerData m_playerData = WorldData.Instance.m_playerData;

        if (type == NobDefine.SHOP_TYPE.Ruby)
        {
            if (m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Daily_RubyBonus) != null ||
                m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus) != null)
            {
                check = true;
            }
            else
            {
                check = false;
            }
        }
        else if (type == NobDefine.SHOP_TYPE.GOLD)
        {
            if (m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus) != null)
                check = true;
            else
                check = false;
        }
        else
            check = false;

        return check;
    }

    public void SetData(ShopData shopData)
    {
        // Hides the bonus label, timer label and event badge first so a reused slot does not keep
        // the previous entry's state.
        NGUITools.SetActive(m_lbAddValue.gameObject, false);
        NGUITools.SetActive(m_freeTimeLabel.gameObject, false);
        NGUITools.SetActive(m_spEvent.gameObject, false);
        m_shopItemData = shopData;

        int purchaseValue = 0;
        int retAddValue = 0;
        // The test is on the lobby's current tab, not the entry's goodsType; for package and
        // hot-deal tabs both amounts stay 0. Otherwise each amount is the maxAmount of the first
        // reward in the referenced list, and an index of 0 means no reward.
        if ((EventLobbyShop.Instance.CurType != NobDefine.SHOP_TYPE.PACKAGE) &&
            (EventLobbyShop.Instance.CurType != NobDefine.SHOP_TYPE.SPICAL_PACKAGE) &&
            (EventLobbyShop.Instance.CurType != NobDefine.SHOP_TYPE.HOTDEAL))
        {
            purchaseValue = (m_shopItemData.tableData.rewardIndex == 0) ? 0 : WorldData.Instance.m_tableLoader.GetRewardList(m_shopItemData.tableData.rewardIndex)[0].maxAmount;
            retAddValue = (m_shopItemData.tableData.retAddIndex == 0) ? 0 : WorldData.Instance.m_tableLoader.GetRewardList(m_shopItemData.tableData.retAddIndex)[0].maxAmount;
        }
        // Only table indices 102 and 103 get the gacha buff panel; every other entry hides it.
        if (shopData.tableIndex.Equals(102) || shopData.tableIndex.Equals(103))
            SetGachaBuffIcon();
        else
            m_buffObject.SetActive(false);

        float addValue = 0f;
        PlayerData m_playerData = WorldData.Instance.m_playerData;
        // On the Ruby tab, both ruby buff rates are summed as percentages. Example: purchaseValue
        // 1000 with rates 10 and 20 gives rate 30, addValue 1000 * 30 * 0.01 = 300, badge "30%",
        // and a name total of 1300 plus retAddValue.
        if (EventLobbyShop.Instance.CurType == NobDefine.SHOP_TYPE.Ruby)
        {
            if (m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Daily_RubyBonus) != null ||
                m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus) != null)
            {
                float rate = 0f;
                if (m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Daily_RubyBonus) != null)
                    rate = rate + m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Daily_RubyBonus).rate;
                if (m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus) != null)
                    rate = rate + m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus).rate;

                addValue = purchaseValue * rate * 0.01f;

                m_lbEvent.text = rate.ToString() + "%";
                m_spEvent.gameObject.SetActive(true);
            }
            else
            {
                m_spEvent.gameObject.SetActive(false);
            }
            float allValue = 0f;
            if (m_shopItemData.tableData.retAddIndex == 0)
                allValue = purchaseValue + addValue;
            else
                allValue = purchaseValue + addValue + retAddValue;
            m_nameLabel.text = string.Format(LanguageManager.GetText("UiText_613"), Util.NumToCommaStr(allValue));
        }
        else if (EventLobbyShop.Instance.CurType == NobDefine.SHOP_TYPE.GOLD)
        {
            // The gold tab uses the single gold buff rate. Example: 500 gold at rate 10 gives
            // addValue 50 and a total of 550 plus retAddValue.
            if (m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus) != null)
            {
                addValue = purchaseValue * m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus).rate * 0.01f;
                m_lbEvent.text = m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus).rate.ToString() + "%";
                m_spEvent.gameObject.SetActive(true);
            }
            else
            {
                m_spEvent.gameObject.SetActive(false);
            }
            float allValue = 0f;
            if (m_shopItemData.tableData.retAddIndex == 0)
                allValue = purchaseValue + addValue;
            else
                allValue = purchaseValue + addValue + retAddValue;
            m_nameLabel.text = string.Format(LanguageManager.GetText("UiText_614"), Util.NumToCommaStr(allValue));
        }

        else if (EventLobbyShop.Instance.CurType == NobDefine.SHOP_TYPE.ACTIONPOINT)
        {
            m_nameLabel.text = m_shopItemData.tableData.goodsName;
        }
        else
        {
            m_nameLabel.text = m_shopItemData.tableData.goodsName;
        }
        // The bonus line shows addValue rounded to a whole number and stays hidden when addValue
        // is 0, so it only appears on a buffed Ruby or GOLD tab.
        m_lbAddValue.text = string.Format(LanguageManager.GetText("UiText_616"), Util.NumToCommaStr(Util.Round(addValue, 0)));
        m_lbAddValue.gameObject.SetActive(addValue == 0 ? false : true);

        m_icon.spriteName = m_shopItemData.tableData.goodsIcon;
        m_priceIcon.spriteName = GetGoodsBuyTypeIcon(m_shopItemData.tableData.goodsBuyType);

        // Ruby and Point_Social currency icons are drawn 32 wide, every other currency 42;
        // CalculateLeftTime repeats this rule when it restores the paid display.
        if (m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby || m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Point_Social)
            m_priceIcon.width = 32;
        else
            m_priceIcon.width = 42;

        // For paid entries, a RealMoney price is centred and prefixed with the won sign, using
        // goodsBuyValue on Android and goodsBuyValueiOS otherwise; other currencies are
        // right-aligned beside their icon. For a free entry the currency icon is cleared and text
        // 00117 is centred.
        if (!m_shopItemData.isFreeGacha)
        {
            m_priceLabel.pivot = (m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.RealMoney) ? UIWidget.Pivot.Center : UIWidget.Pivot.Right;
            string price = m_shopItemData.tableData.goodsBuyValue.ToString();
            if (m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.RealMoney)
            {
                if (SDKManager.isAndroid)
                    price = "￦" + price;
                else
                    price = "￦" + m_shopItemData.tableData.goodsBuyValueiOS.ToString();
            }
            m_priceLabel.text = price;
        }
        else
        {
            m_priceIcon.spriteName = string.Empty;
            m_priceLabel.pivot = UIWidget.Pivot.Center;
            m_priceLabel.text = LanguageManager.GetText("00117");
        }

        // This runs before isPackage is updated below, so it sees the value left by this slot's
        // previous SetData call (false on the first call).
        CalculateLeftShopTime();

        // Reset to buyable; the limit checks below may clear it again.
        shopData.isBuyAble = true;


        // For PACKAGE the shop index is the package id itself; for SPICAL_PACKAGE it is mapped
        // through the package info table first.
        if (shopData.tableData.goodsType == NobDefine.SHOP_TYPE.SPICAL_PACKAGE || shopData.tableData.goodsType == NobDefine.SHOP_TYPE.PACKAGE)
        {
            isPackage = true;

            int pacageID = shopData.tableIndex;
            if (shopData.tableData.goodsType == NobDefine.SHOP_TYPE.SPICAL_PACKAGE)
                pacageID = WorldData.Instance.m_tableLoader.GetPackageInfoTableDataByShopID(shopData.tableIndex).package_id;

            var info = WorldData.Instance.m_playerData.GetPackageInfo(pacageID);

            int pacakeBuyCount = 0;
            if (info != null)
            {
                // For these four package_item values the purchase count is not used: the package
                // can be bought again only while remain_day is below
                // SpecialPackageViewDaily.RemainTime. Otherwise the count is set to buyMax, so the
                // label shows 0 left.
                if (info.package_item == 801 || info.package_item == 100000 ||
                    info.package_item == 806 || info.package_item == 100008)
                {
                    if (info.remain_day < SpecialPackageViewDaily.RemainTime)
                    {
                        pacakeBuyCount = 0;
                        shopData.isBuyAble = true;
                    }
                    else
                    {
                        pacakeBuyCount = shopData.tableData.buyMax;
                        shopData.isBuyAble = false;
                    }
                }
                else
                {
                    // For other packages, buy_cnt is compared with buyMax. With no player info the
                    // count stays 0, so the full buyMax is shown and the package stays buyable.
                    pacakeBuyCount = info.buy_cnt;

                    if (pacakeBuyCount >= shopData.tableData.buyMax)
                    {
                        shopData.isBuyAble = false;
                    }
                }
            }

            // Example: buyMax 3 with buy_cnt 1 shows 2 through UiText_617; the label is moved and
            // shrunk to sit under the item.
            int pacakeRemainCount = shopData.tableData.buyMax - pacakeBuyCount;
            m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_617"), pacakeRemainCount);
            m_freeTimeLabel.fontSize = 18;
            m_freeTimeLabel.transform.localPosition = new Vector3(58f, -16f, 0);

            NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
        }
        
        else if (shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GUILD_RAID_POINT ||
                 shopData.tableData.goodsType == NobDefine.SHOP_TYPE.HOTDEAL ||
                 shopData.tableData.goodsType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN)
        {
            isPackage = true;

            if (shopData.tableData.buyMax == 0)
            {
                shopData.isBuyAble = true;
                NGUITools.SetActive(m_freeTimeLabel.gameObject, false);
            }
            else
            {
                int buyCount = 0;
                // RealMoney items read their count from the package info, while other currencies
                // read buyCnt from the hot deal data; in both cases a missing record counts as 0
                // purchases.
                if (shopData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.RealMoney)
                {
                    var info = WorldData.Instance.m_playerData.GetPackageInfo(shopData.tableIndex);

                    if (info != null)
                    {
                        buyCount = info.buy_cnt;

                        if (buyCount >= shopData.tableData.buyMax)
                        {
                            shopData.isBuyAble = false;
                        }
                    }
                }
                else
                {
                    var info = WorldData.Instance.m_playerData.GetHotDealData(shopData.tableIndex);

                    if (info != null)
                    {
                        buyCount = info.buyCnt;

                        if (buyCount >= shopData.tableData.buyMax)
                        {
                            shopData.isBuyAble = false;
                        }
                    }
                }

                int remainCount = shopData.tableData.buyMax - buyCount;
                m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_617"), remainCount);
                m_freeTimeLabel.fontSize = 18;
                m_freeTimeLabel.transform.localPosition = new Vector3(58f, -16f, 0);

                NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
            }
        }
        else
        {
            // Restores the timer label's size and position used by the free-gacha countdown, and
            // clears isPackage so CalculateLeftShopTime can drive the label.
            m_freeTimeLabel.fontSize = 20;
            m_freeTimeLabel.transform.localPosition = new Vector3(0f, 105f, 0f);
            isPackage = false;
        }

        // The price background is tinted gray when the entry can't be bought, as decided by the
        // branches above.
        transform.FindChild("PriceBG").GetComponent<UISprite>().color = shopData.isBuyAble == true ? Color.white : Color.gray;
    }

    /// <summary>
    /// Shows the buff panel only when the gacha buff exists with at least one item and that item
    /// maps to a character through Util.GetCharDataByGroupIndex(item, 5); any miss hides the panel.
    /// The label uses the name's last word, so "A B" shows "B", and a name without a space is used
    /// whole.
    /// </summary>
    private void SetGachaBuffIcon()
    {
        var obj = WorldData.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GachaBuff);
        if (obj == null || obj.itemList == null || obj.itemList.Count <= 0)
        {
            m_buffObject.SetActive(false);
            return;
        }
        int charType = obj.itemList[0];

        var charInfo = Util.GetCharDataByGroupIndex(charType, 5);
        if (charInfo == null)
        {
            m_buffObject.SetActive(false);
            return;
        }

        m_buffObject.SetActive(true);
        UITexture icon = m_buffObject.transform.FindChild("Icon").GetComponent<UITexture>();
        UILabel name = m_buffObject.transform.FindChild("Name").GetComponent<UILabel>();

        icon.mainTexture = ResourcesLoader.Load("UITexture/Character/" + charInfo.basePath) as Texture2D;

        int index = charInfo.name.LastIndexOf(" ");
        if (index < 0)
        {
            name.text = string.Format(LanguageManager.GetText("UiText_618"), charInfo.name);
        }
        else
        {
            string heroType = charInfo.name.Substring(index + 1, charInfo.name.Length - (index + 1));
            name.text = string.Format(LanguageManager.GetText("UiText_618"), heroType);
        }
    }

    /// <summary>
    /// Does nothing while the slot's GameObject is inactive or holds a count-limited item;
    /// otherwise the timer label shows only when the entry has a freeIndex.
    /// </summary>
    public void CalculateLeftShopTime()
    {
        if (gameObject.activeSelf)
        {
            if (isPackage)
                return;

            if (m_shopItemData.tableData.freeIndex != 0)
            {
                CalculateLeftTime();
                NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(m_freeTimeLabel.gameObject, false);
            }
        }
    }

    /// <summary>
    /// freeIndex names another shop row, and that row's goodsType selects the player's free gacha
    /// record. GACHA_NORMAL_HERO allows 5 free pulls and other types allow 1. A missing record is
    /// logged and the display is left unchanged.
    /// </summary>
    public void CalculateLeftTime()
    {
        NobTableData.ShopTableData freeInfo = WorldData.Instance.m_tableLoader.GetShopData(m_shopItemData.tableData.freeIndex);
        NobDefine.SHOP_TYPE shopType = freeInfo.goodsType;
        noblesse.Common.FreeGachaInfo info = WorldData.Instance.m_playerData.GetFreeGachaInfo(shopType);
        int m_maxFreeCount = (shopType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO ? 5 : 1);

        if (info == null)
        {
            Debuger.LogError(shopType + " is null : " + m_shopItemData.tableIndex);
            return;
        }

        // Below the cap, remain_time is recomputed as the stored next-charge time minus whole
        // seconds since startup, but only while the entry is not already free. For types other
        // than high or normal hero gacha, nextChargeTime stays 0, so the result is negative and
        // the entry turns free.
        if (info.current_cnt < m_maxFreeCount)
        {
            if (!m_shopItemData.isFreeGacha)
            {
                int currentTime = (int)Time.realtimeSinceStartup;
                int nextChargeTime = 0;
                if (shopType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
                    nextChargeTime = WorldData.Instance.m_playerData.High_NextChargeTime;
                else if (shopType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO)
                    nextChargeTime = WorldData.Instance.m_playerData.Normal_NextChargeTime;
                info.remain_time = nextChargeTime - currentTime;

            }
            // Once isFreeGacha is set it stays free on later calls until the cap branch clears it.
            // Example: normal gacha with current_cnt 2 shows 3 of 5 through UiText_619 and stores
            // remainFreeCount 3; the lobby shop is also told to show its free and new icons.
            if (m_shopItemData.isFreeGacha || info.remain_time <= 0)
            {
                m_shopItemData.isFreeGacha = true;
                m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_619"), m_maxFreeCount - info.current_cnt, m_maxFreeCount);
                m_shopItemData.remainFreeCount = m_maxFreeCount - info.current_cnt;
                info.remain_time = 0;
                m_priceIcon.spriteName = string.Empty;
                m_priceLabel.pivot = UIWidget.Pivot.Center;
                m_priceLabel.text = LanguageManager.GetText("00117");
                EventLobbyShop.Instance.SetFreeIcon();
                EventLobbyShop.Instance.SetMainLoobyNewIcon(true);
            }
            else
            {
                // Still charging: the remaining seconds are shown as a clock, for example next
                // 3600 minus now 3000 gives 600, and the paid price and icon are restored.
                m_freeTimeLabel.text = Util.GetTimeStringHHMMSS(info.remain_time);
                m_priceIcon.spriteName = GetGoodsBuyTypeIcon(m_shopItemData.tableData.goodsBuyType);
                if (m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby || m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Point_Social)
                    m_priceIcon.width = 32;
                else
                    m_priceIcon.width = 42;
                m_priceLabel.pivot = UIWidget.Pivot.Right;
                m_priceLabel.text = m_shopItemData.tableData.goodsBuyValue.ToString();
            }
        }
        else if (info.current_cnt >= m_maxFreeCount)
        {
            if (shopType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
            {
                int currentTime = (int)Time.realtimeSinceStartup;
                int nextChargeTime = 0;
                if (shopType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
                    nextChargeTime = WorldData.Instance.m_playerData.High_NextChargeTime;
                else if (shopType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO)
                    nextChargeTime = WorldData.Instance.m_playerData.Normal_NextChargeTime;
                info.remain_time = nextChargeTime - currentTime;

                m_freeTimeLabel.text = Util.GetTimeStringHHMMSS(info.remain_time);
            }
            else
            {
                m_freeTimeLabel.text = LanguageManager.GetText("UiText_620");
            }
            m_priceIcon.spriteName = GetGoodsBuyTypeIcon(m_shopItemData.tableData.goodsBuyType);
            if (m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby || m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Point_Social)
                m_priceIcon.width = 32;
            else
                m_priceIcon.width = 42;
            m_priceLabel.pivot = UIWidget.Pivot.Right;
            m_priceLabel.text = m_shopItemData.tableData.goodsBuyValue.ToString();
            m_shopItemData.isFreeGacha = false;
            m_shopItemData.remainFreeCount = 0;
        }
    }

    /// <summary>
    /// The buy-type enum value is used as an item table index; when no item row exists, the sprite
    /// name "0" is returned.
    /// </summary>
    private string GetGoodsBuyTypeIcon(NobDefine.ITEM_TYPE buyType)
    {
        string iconName = WorldData.Instance.m_tableLoader.GetItemData((int)buyType) == null ? "0" : WorldData.Instance.m_tableLoader.GetItemData((int)buyType).iconName;
        return iconName;
    }
}
