/*
 * Fills a shop purchase panel from one ShopData: icon, title, price with its currency icon, a
 * description line, and an optional label for remaining purchases or a reward name. Init must run
 * first to cache the children and hide the panel. Set picks the icon atlas and scale from the buy
 * type and shop type, then sets the price text, then the message, and last the extra label. For
 * limited goods it reads the player's purchase counts and writes shopData.isBuyAble back, so the
 * object passed in is changed as a side effect.
 */
using UnityEngine;

public class OnFunctionBoxType6 : MonoBehaviour
{
    Transform m_transform;

    UISprite m_spIcon;
    UISprite m_spGoodsIcon;
    UILabel m_lbTitle;
    UILabel m_lbMsg;
    UILabel m_lbGoodsValue;
    UILabel m_lbLeftCount;

    GameObject m_bgGoodsValue;    

    /// <summary>
    /// This ribbon is shown only for costume goods whose period type is LIMIT. Set hides it first
    /// so it never carries over from the previous item.
    /// </summary>
    GameObject m_LimitTerm;

	public void Init ()
    {
        m_transform = transform;

        m_spIcon = m_transform.FindChild("icon").GetComponent<UISprite>();
        m_spGoodsIcon = m_transform.FindChild("goodsIcon").GetComponent<UISprite>();
        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        m_lbMsg = m_transform.FindChild("lbMsg").GetComponent<UILabel>();
        m_lbGoodsValue = m_transform.FindChild("lbGoodsValue").GetComponent<UILabel>();
        m_lbLeftCount = m_transform.FindChild("lbLeftCount").GetComponent<UILabel>();
        
        m_bgGoodsValue = m_transform.FindChild("Sprite").gameObject;
        m_LimitTerm = m_transform.FindChild("Ribon").gameObject;
        NGUITools.SetActive(m_LimitTerm, false);
        
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(ShopData shopData)
    {
        m_lbTitle.text = shopData.tableData.goodsName;

        NGUITools.SetActive(m_LimitTerm, false);

        // Goods bought with Mileage show the reward item's icon from the BloodStone atlas at scale
        // 1.3 in place of the shop icon, and show no price. The empty price text later hides the
        // price background too.
        if(shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage))
        {            
            NobTableData.ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(shopData.tableData.rewardIndex);
            m_spIcon.transform.localPosition = new Vector3(0f, 85f, 0f);
            m_spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas(AtlasManager.AtlasType.BloodStone);
            m_spIcon.spriteName = itemTableData.iconName;            
            m_spIcon.MakePixelPerfect();
            m_spIcon.transform.localScale = Vector3.one * 1.3f;

            m_lbGoodsValue.text = string.Empty;

            m_lbMsg.text = Util.CombineString("\n", LanguageManager.GetText("PopTxt.001"));
        }
        else
        {
            // Costume goods and other shop goods share the NoblessShop atlas and the icon
            // position. They differ only in scale (0.7 against 0.8) and in the limited-time
            // ribbon.
            if (shopData.tableData.goodsType == NobDefine.SHOP_TYPE.COSTUMESHOP)
            {
                // COSTUMESHOP entries are expected to be CostumeShopData instances here, because
                // periodType is read from the cast result.
                CostumeShopData costumeShopData = shopData as CostumeShopData;

                NGUITools.SetActive(m_LimitTerm, false);

                if (costumeShopData.periodType == NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT)
                {
                    NGUITools.SetActive(m_LimitTerm, true);
                }

                m_spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas(AtlasManager.AtlasType.NoblessShop);
                m_spIcon.transform.localPosition = new Vector3(0f, 85f, 0f);
                m_spIcon.spriteName = shopData.tableData.goodsIcon;            
                m_spIcon.MakePixelPerfect();
                m_spIcon.transform.localScale = Vector3.one * 0.7f;
            }
            else
            {
                m_spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas(AtlasManager.AtlasType.NoblessShop);
                m_spIcon.transform.localPosition = new Vector3(0f, 85f, 0f);
                m_spIcon.spriteName = shopData.tableData.goodsIcon;            
                m_spIcon.MakePixelPerfect();
                m_spIcon.transform.localScale = Vector3.one * 0.8f;
            }
            
            // The order of these checks matters. A zero value shows the text for key 00117
            // whatever the currency. Real money gets a currency prefix. Any other value is
            // formatted by Util.NumToCommaStr.
            if(shopData.tableData.goodsBuyValue.Equals(0))
            {
                m_lbGoodsValue.text = LanguageManager.GetText("00117");
            }
            else if(shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.RealMoney))
            {
                string goodsBuyValue = shopData.tableData.goodsBuyValue.ToString();
                // Android shows goodsBuyValue and every other platform shows goodsBuyValueiOS,
                // both with the same prefix.
                if (SDKManager.isAndroid)
                    goodsBuyValue = Util.CombineString("￦",goodsBuyValue);
                else
                    goodsBuyValue = Util.CombineString("￦", shopData.tableData.goodsBuyValueiOS.ToString());

                m_lbGoodsValue.text = goodsBuyValue;
            }
            else
            {
                m_lbGoodsValue.text = Util.NumToCommaStr(shopData.tableData.goodsBuyValue);
            }
            
            // The first matching case picks the message: the two hero gacha types, then CONTRACT
            // bought with Point_Social, then CONTRACT bought with Ruby where invenCheckValue is
            // exactly 1 or exactly 10. Any other combination, such as a Ruby contract with
            // invenCheckValue 5, falls to the default text.
            if(shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO)
            {
                m_lbMsg.text = LanguageManager.GetText("ShopText.01");
            }
            else if(shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
            {
                m_lbMsg.text = LanguageManager.GetText("ShopText.02");
            }
            else if(shopData.tableData.goodsType == NobDefine.SHOP_TYPE.CONTRACT && shopData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Point_Social)
            {
                m_lbMsg.text = LanguageManager.GetText("ShopText.03");
            }
            else if(shopData.tableData.goodsType == NobDefine.SHOP_TYPE.CONTRACT && shopData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby && shopData.tableData.invenCheckValue == 1)
            {
                m_lbMsg.text = LanguageManager.GetText("ShopText.04");
            }
            else if(shopData.tableData.goodsType == NobDefine.SHOP_TYPE.CONTRACT && shopData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby && shopData.tableData.invenCheckValue == 10)
            {
                m_lbMsg.text = LanguageManager.GetText("ShopText.05");
            }
            else
            {
                m_lbMsg.text = LanguageManager.GetText("UiText_632");
            }
        }
        
        // The price background is hidden whenever the price label ended up empty, as it does on
        // the Mileage path.
        m_bgGoodsValue.gameObject.SetActive(m_lbGoodsValue.text == string.Empty ? false : true);

        // The numeric value of goodsBuyType names the currency icon, so a buy type whose enum
        // value is 2 selects sprite "2". The atlas is expected to hold one sprite per buy type.
        m_spGoodsIcon.spriteName = ((int)shopData.tableData.goodsBuyType).ToString();
        m_spGoodsIcon.MakePixelPerfect();
        m_spGoodsIcon.transform.localScale = Vector3.one * 0.6f;
        
        // Package goods are checked first, then the limited shop types, then Mileage goods. A
        // Mileage-bought package therefore still shows a count, not the reward name.
        if(shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.SPICAL_PACKAGE) || shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.PACKAGE))
        {
            // PACKAGE uses the shop table index as the package id. SPICAL_PACKAGE maps the shop id
            // to its package id through the package info table.
            int packageIndex = shopData.tableIndex;
			if(shopData.tableData.goodsType == NobDefine.SHOP_TYPE.SPICAL_PACKAGE)
			{
				packageIndex = Singleton<WorldData>.Instance.m_tableLoader.GetPackageInfoTableDataByShopID(shopData.tableIndex).package_id;
			}
			
            WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(packageIndex);
            // With no purchase record the count stays 0 and isBuyAble is left as it was. Once
            // buy_cnt reaches buyMax, the item is marked unbuyable. Example: buyMax 3 with buy_cnt
            // 1 shows 2 remaining.
            int buycount = 0;
            
            if(info != null)
            {
                buycount = info.buy_cnt;
                if(buycount >= shopData.tableData.buyMax)
                {                
                    shopData.isBuyAble = false;
                }
            }

            int leftCount = shopData.tableData.buyMax - buycount;
            m_lbLeftCount.transform.localPosition = new Vector3(47f, 68f, 0f);
            m_lbLeftCount.fontSize = 16;
            m_lbLeftCount.text = string.Format(LanguageManager.GetText("UiText_617"), leftCount);
            m_lbLeftCount.gameObject.SetActive(true);
        }

        else if(shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GUILD_RAID_POINT || shopData.tableData.goodsType == NobDefine.SHOP_TYPE.HOTDEAL || shopData.tableData.goodsType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN)
        {
            // A buyMax of 0 means no limit here: the item is forced buyable and the count label is
            // hidden.
            if(shopData.tableData.buyMax == 0)
            {
                shopData.isBuyAble = true;
                NGUITools.SetActive(m_lbLeftCount.gameObject, false);
            }
            else
            {
                int buycount = 0;
                // Real-money items read their count from the package purchase records and all
                // others read it from the hot-deal records. Both lookups use the shop table index.
                if(shopData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.RealMoney)
                {
                    WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(shopData.tableIndex);
                    if(info != null)
                    {
                        buycount = info.buy_cnt;
                        if(buycount >= shopData.tableData.buyMax)
                        {                
                            shopData.isBuyAble = false;
                        }
                    }
                }
                else
                {
                    NobDefine.HotDealData hotDealData = Singleton<WorldData>.Instance.m_playerData.GetHotDealData(shopData.tableIndex);

                    if(hotDealData != null)
                    {
                        buycount = hotDealData.buyCnt;
                        if(buycount >= shopData.tableData.buyMax)
                        {                
                            shopData.isBuyAble = false;
                        }
                    }
                }


                int leftCount = shopData.tableData.buyMax - buycount;
                m_lbLeftCount.transform.localPosition = new Vector3(47f, 68f, 0f);
                m_lbLeftCount.fontSize = 16;
                m_lbLeftCount.text = string.Format(LanguageManager.GetText("UiText_617"), leftCount);
                m_lbLeftCount.gameObject.SetActive(true);
            }
        }
        else if(shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage))
        {
            // Mileage goods reuse the count label, with a larger font and a lower position, to
            // show the reward item's name.
            NobTableData.ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(shopData.tableData.rewardIndex);

            m_lbLeftCount.text = itemTableData.name;
            m_lbLeftCount.fontSize = 20;
            m_lbLeftCount.transform.localPosition = new Vector3(0, -25 ,0);
            m_lbLeftCount.gameObject.SetActive(true);
        }
        else
        {
            // Hiding the label here keeps a count from a previous item from staying visible.
            m_lbLeftCount.gameObject.SetActive(false);
        }
        NGUITools.SetActive(m_transform.gameObject, true);        
    }
}
