/*
 * Drives one special-package offer view. Init wires the optional buttons and toggle, Show decides
 * whether the view appears, and Draw is left for subclasses to fill. A purchase starts in
 * OnClickBuy, goes to the store with the SKU for the current platform, then to the server with the
 * store receipt. The server's answer finishes the store transaction and reloads the bought-package
 * list, after which the view redraws. Closing can record today's day-of-month so the view is
 * skipped for the rest of that day.
 */
using System;
using UnityEngine;

public class SpecialPackageViewBase : MonoBehaviour
{
    /// <summary>
    /// Key under which the window registers this view, and the suffix of the preference that stores
    /// the day the view was dismissed.
    /// </summary>
    public WindowSpecialPackage.type m_type;
    /// <summary>
    /// Shop table id of the offer; purchases, SKU lookup and package-info lookup all start from it.
    /// </summary>
    public int m_TableId;
    /// <summary>
    /// The lobby's automatic display queues only views that have this flag set.
    /// </summary>
    public bool m_isShowLobby;

    protected NoblessButton m_btnClose;
    protected NoblessButton m_btnPolicy;
    protected NoblessButton m_btnBuy;
    protected UIToggle m_toggle;
    protected UITexture m_texture;

    /// <summary>
    /// Runs when a non-forced view is closed; the window passes its CheckNext here so the next
    /// queued view appears.
    /// </summary>
    protected Action m_acNext;

    /// <summary>
    /// Set by Show. On close, a forced view closes the whole window instead of advancing the queue.
    /// </summary>
    protected bool isShowForce;

    /// <summary>
    /// Maps a shop id to the package id in the package-info table, or returns the shop id itself
    /// when no row exists; player package info is keyed by the result.
    /// </summary>
    protected virtual int GetPackageInfoKey(int shopTableID)
    {
        int packageID = shopTableID;
        NobTableData.PackageInfoTableData info = Singleton<WorldData>.Instance.m_tableLoader.GetPackageInfoTableDataByShopID(shopTableID);

        if(info != null)
        {
            packageID = info.package_id;
        }

        return packageID;
    }

    public virtual void Init(Action acNext)
    {
        m_acNext = acNext;

        // Each button child is optional and is wired only if found, while the "Texture" child is
        // looked up without a check.
        Transform tr = transform.FindChild("btnClose");
        if(tr != null)
        {
            m_btnClose = tr.GetComponent<NoblessButton>();
            m_btnClose.setMethod(gameObject, "OnClickClose",string.Empty, string.Empty);
        }

        tr = transform.FindChild("btnPolicy");
        if (tr != null)
        {
            m_btnPolicy = tr.GetComponent<NoblessButton>();
            m_btnPolicy.setMethod(gameObject, "ShowPolicy", string.Empty, string.Empty);
        }

        tr = transform.FindChild("btnPurchase");
        if(tr != null)
        {
            m_btnBuy = tr.GetComponent<NoblessButton>();
            m_btnBuy.setMethod(gameObject, "OnClickBuy", string.Empty, string.Empty);
            m_btnBuy.IsColorChange = true;
        }

        tr = transform.FindChild("btnTodayCheck");
        if(tr != null)
        {
            m_toggle = tr.GetComponent<UIToggle>();
            // The toggle starts unchecked every time Init runs.
            m_toggle.Set(false);
            m_toggle.onChange.Add(new EventDelegate(this, "OnClickToggle"));
        }

        tr = transform.FindChild("SpritePolicyBlind");
        if(tr != null)
        {
            // The blind sprite is shown only on the iOSQA target, and on that target ShowPolicy
            // does nothing.
            tr.gameObject.SetActive(BuildDefine.TargetServer == NobDefine.TargetServer.iOSQA);
        }

        tr = transform.FindChild("BtnLootBox");
        if (tr != null)
        {
            tr.GetComponent<NoblessButton>().setMethod(gameObject, "ShowLootBoxArticle", string.Empty, string.Empty);
            tr.GetComponent<NoblessButton>().IsColorChange = true;
        }

        m_texture = transform.FindChild("Texture").GetComponent<UITexture>();
        m_texture.mainTexture = null;
    }

    /// <summary>
    /// The resource path depends on the type. For crm it uses the index, so index 2 gives
    /// "UITexture/SpecialPackage/crm_2_dither". Any other type uses its enum name, so GrowUp gives
    /// "UITexture/SpecialPackage/GrowUp_dither". The size is set to 1024 by 650 even when loading
    /// fails; a failed load only logs an error.
    /// </summary>
    protected void SetTexture(WindowSpecialPackage.type type, int index = 0)
    {
        string path = string.Empty;

        switch(type)
        {
            case WindowSpecialPackage.type.crm:
                path = Util.CombineString("UITexture/SpecialPackage/", "crm_", index.ToString(), "_dither");
                break;

            default:
                path = Util.CombineString("UITexture/SpecialPackage/", type.ToString(), "_dither");
                break;
        }

        m_texture.mainTexture = ResourcesLoader.Load(path) as Texture;
        m_texture.width = 1024;
        m_texture.height = 650;

        if(m_texture.mainTexture == null)
        {
            Debuger.LogError("undefined type : " + type);
        }
    }

    void OnDestroy()
    {
        m_acNext = null;
    }

    /// <summary>
    /// Compares the stored dismissal day with today's day-of-month. A stored 14 hides the view only
    /// on a 14th. The default 0 never matches, since Day runs from 1 to 31, so a view that was
    /// never dismissed always shows.
    /// </summary>
    public virtual bool isShowAble()
    {
        int lastday = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixSpecialPackage + m_type, 0);

        if(lastday != DateTime.Now.Day)
        {
            return true;
        }

        return false;
    }

    public virtual void Show(bool isForce)
    {
        isShowForce = isForce;

        // Forcing skips the day check.
        if(isShowAble() || isForce)
        {
            setActive(true);
        }
        else
        {
            Close();
        }
    }

    public void Close()
    {
        setActive(false);
    }

    /// <summary>
    /// Showing always redraws, and hiding drops the texture reference.
    /// </summary>
    protected virtual void setActive(bool b)
    {
        gameObject.SetActive(b);

        if(b)
        {
            Draw();
        }
        else
        {
            m_texture.mainTexture = null;
        }
    }

    protected virtual void Draw() { }

    protected virtual void ShowPolicy()
    {
        if(BuildDefine.TargetServer != NobDefine.TargetServer.iOSQA)
        {
            GLink.sharedInstance().executeArticle(5388);
        }
    }

    protected virtual void OnClickToggle()
    {

    }

    protected virtual void OnClickBuy(GameObject go)
    {
        // For a device-only account, a message popup is opened first and given both
        // showLinkAccount and PurchaseItemRequest as callbacks on this object. Other accounts buy
        // straight away.
        if(WorldData.curAccountType == noblesse.Define.AccountType.device)
        {
            string msg = LanguageManager.GetText("UiText_788");
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false,gameObject,"showLinkAccount", msg, string.Empty, gameObject, "PurchaseItemRequest");
            return;
        }

        PurchaseItemRequest();
    }

    protected void PurchaseItemRequest()
    {
        // Closes that popup, because this method is also its callback.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        NobTableData.ShopTableData td = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(m_TableId);
        string sku = string.Empty;

        // The SKU depends on the platform and the Android market. An unknown market shows a
        // developer toast and stops before any purchase.
        if(SDKManager.isAndroid)
        {
            switch(PmangPlus.Unity.PmangPlusSettings.AndroidMarket)
            {
                case PmangPlus.Unity.Constants.Android.Market.GOOGLEPLAY:
                    sku = td.sku_android;
                    break;

                case PmangPlus.Unity.Constants.Android.Market.ONESTORE:
                    sku = td.sku_oneStore;
                    break;

                default:
                    CommonMsgBox.ShowToastMessage("(DEV)undefined market : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket);
                    return;
            }
        }
        else
        {
            sku = td.sku_ios;
        }

        // An empty SKU, or the SKU "0", marks the item as not buyable and aborts.
        if(string.IsNullOrEmpty(sku) || sku.Equals("0"))
        {
            CommonMsgBox.ShowMsgBox("(undefined)not buyable item \nmarket : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket + ", tidx : " + td.tableIndex);
            return;
        }

        // The same handler gets both the success and the failure callback; SendPackageItemShop
        // tells them apart by their codes.
        PmangPlus.Unity.PPPlugController.Instance.Purchase(sku,
            new PmangPlus.Unity.PPEventHandler(OnRecivePurchase, OnRecivePurchase));
    }

    /// <summary>
    /// Reached from the account popup. It closes this view, which also advances or closes the
    /// window, then opens the settings UI with the link-account tab selected.
    /// </summary>
    private void showLinkAccount()
    {
        OnClickClose();

        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        EventLobbySetting.instance.isShowLinkAccountTab = true;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Setting);
    }

    private void OnRecivePurchase(string msg)
    {
        Debuger.Log(msg);
        SimpleJSON.JSONNode node = SimpleJSON.JSONNode.Parse(msg);
        int responseCode = node["response_code"].AsInt;

        EventLobbyShop.PPPurchaseData data = new EventLobbyShop.PPPurchaseData();
        // The top-level response_code is copied into the "value" node so that Convert reads it
        // together with the purchase fields.
        node["value"].Add("response_code", new SimpleJSON.JSONData(responseCode));
        data.Convert(node["value"]);
        //****** 백앤드에 구매 완료 요청 ******//
        SendPackageItemShop(data);
    }

    private void SendPackageItemShop(EventLobbyShop.PPPurchaseData purchaseData)
    {
        // Only response_code 0 builds a receipt and contacts the server; every other outcome is
        // sorted by result_code into a message.
        if(purchaseData.response_code.Equals(0))
        {
            //구글 결제가 성공 했다면
            int payType = 0;

            // The pay type is chosen the same way as the SKU.
            if(SDKManager.isAndroid)
            {
                switch(PmangPlus.Unity.PmangPlusSettings.AndroidMarket)
                {
                    case PmangPlus.Unity.Constants.Android.Market.GOOGLEPLAY:
                        payType = Convert.ToInt32(noblesse.Common.Receipt.eType.PP_ANDROID_GOOGLEPLAY);
                        break;

                    case PmangPlus.Unity.Constants.Android.Market.ONESTORE:
                        payType = Convert.ToInt32(noblesse.Common.Receipt.eType.PP_ANDROID_ONESTORE);
                        break;

                    default:
                        CommonMsgBox.ShowToastMessage("(DEV)undefined market : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket);
                        return;
                }
            }
            else
            {
                payType = Convert.ToInt32(noblesse.Common.Receipt.eType.PP_IOS);
            }

            noblesse.Common.Receipt r = new noblesse.Common.Receipt
                                        {
                                            pay_id = purchaseData.pay_id,
                                            pay_type = payType,
                                            payload = purchaseData.developer_payload,
                                            product_id = purchaseData.store_product_id,
                                            purchaseToken = purchaseData.purchase_token,
                                            transaction_id = purchaseData.transaction_id
                                        };
            //****** 서버로 결제완료 요청 전달 *****//
            NobTableData.ShopTableData tdData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(m_TableId);
            // A special-package shop row is sent as PACKAGE_ITEM_SHOP with its package id. Any
            // other shop row is sent as BUY_SHOP with the mapped key. If the shop row is missing,
            // nothing is sent.
            if (tdData != null && tdData.goodsType == NobDefine.SHOP_TYPE.SPICAL_PACKAGE)
            {
                NobTableData.PackageInfoTableData pkTD = Singleton<WorldData>.Instance.m_tableLoader.GetPackageInfoTableDataByShopID(m_TableId);
                noblesse.Request req = new noblesse.Request();
                req.command = noblesse.Request.Command.PACKAGE_ITEM_SHOP;
                req.package_item_shop = new noblesse.Request.PackageItemShop();
                req.package_item_shop.package_item = pkTD.package_id;
                req.package_item_shop.receipt = r;
                Singleton<NetWork.NetworkManager>.Instance.Send(req, new Action<noblesse.Response>(OnrecivePackageItemShop), new Action<noblesse.Response>(OnrecivePackageItemShop));
            }
            else if(tdData != null)
            {
                noblesse.Request req = new noblesse.Request();
                req.command = noblesse.Request.Command.BUY_SHOP;
                req.buy_shop = new noblesse.Request.BuyShop();
                req.buy_shop.shop_id = GetPackageInfoKey(m_TableId);
                req.buy_shop.receipt = r;
                Singleton<NetWork.NetworkManager>.Instance.Send(req, new Action<noblesse.Response>(OnRecivePurchaseItem), new Action<noblesse.Response>(OnRecivePurchaseItem));
            }
        }
        else if(purchaseData.result_code.Equals(20000))  //사용자 취소
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_789"), null, "CloseWindow");
        }
        else if(purchaseData.result_code.Equals(20022))  //퍼블 인증 실패
        {
            NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("UiText_790"), WorldData.ExitGame);
        }
        else if(purchaseData.result_code.Equals(20001))  //네트워크 상태 불안정
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_791") + "(" + purchaseData.response_code + "," + purchaseData.result_code + ")", null, "CloseWindow");
        }
        else
        {
            // The localized header is followed by placeholders {0} to {3}, which string.Format
            // fills with the codes, the message and the product id.
            string errorMsg = LanguageManager.GetText("UiText_792");
            errorMsg += "response_code : {0}\n";
            errorMsg += "result_code : {1}\n";
            errorMsg += "result_msg : {2}\n";
            errorMsg += "store_product_id : {3}\n";

            errorMsg = string.Format(errorMsg, purchaseData.response_code, purchaseData.result_code, purchaseData.result_msg, purchaseData.store_product_id);
            CommonMsgBox.ShowMsgBox(errorMsg, null, "CloseWindow");
        }
    }

    private void OnrecivePackageItemShop(noblesse.Response res)
    {
        // PMANG_API_ERROR is handled as success here, so the store purchase is still finished
        // and not left pending.
        if(res.result == noblesse.Response.Result.SUCCESS ||
            res.result == noblesse.Response.Result.PMANG_API_ERROR)
        {
            noblesse.Common.Receipt receipt = res.package_item_shop.receipt;
            // If the receipt's transaction id contains "dummy", the purchase is neither finished
            // with the store nor logged for analytics.
            if (receipt != null && !receipt.transaction_id.Contains("dummy"))
            {
                // Quote characters are removed from both ids before they go to FinishPurchase.
                string tID = res.package_item_shop.receipt.transaction_id.Replace("\"", string.Empty);
                string pID = res.package_item_shop.receipt.pay_id.Replace("\"", string.Empty);
                Debuger.Log(tID + ":" + pID);
                /********* 서버 결제완료 처리 성공시 google에 구매 완료 요청 *********/
                PmangPlus.Unity.PPPlugController.Instance.FinishPurchase(tID, pID, null);

                {
                    string sku = receipt.product_id;
                    Debuger.Log("sku : " + sku);
                    NobTableData.ShopTableData tdData = Singleton<WorldData>.Instance.m_tableLoader.GetShopDataBySKU(sku);
                    if (tdData != null)
                    {
                        // Analytics logs the Android price in KRW on Android, and the iOS price in
                        // USD on other platforms.
                        float price = SDKManager.isAndroid ? tdData.goodsBuyValue : tdData.goodsBuyValueiOS;
                        Singleton<SDKManager>.Instance.LogPurchase(sku, price, SDKManager.isAndroid ? "KRW" : "USD");
                    }
                    else
                    {
                        Debuger.Log("not found shopdata from sku : " + sku);
                        Debuger.Log("tid : " + receipt.transaction_id.Replace("\"", string.Empty) + "\n payid : " + receipt.pay_id.Replace("\"", string.Empty));
                    }
                }
            }

            // Any open message box and lobby popup are closed before the success toast is shown.
            CommonMsgBox.close();
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_793"));

            if (EventLobbyPresent.instance != null)
            {
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            }
        }
        else
        {
            CommonMsgBox.ShowMsgBox("OnrecivePackageItemShop : " + res.result, null, "CloseWindow");
        }

        // The bought-package list is reloaded after both success and failure.
        GetPakageInfo();
    }

    private void OnRecivePurchaseItem(noblesse.Response res)
    {
        // Unlike the package path, PMANG_API_ERROR here finishes the store transaction, shows a
        // different toast and returns without reloading package info. Other failures also return
        // early.
        if(res.result == noblesse.Response.Result.SUCCESS)
        {
            NobTableData.ShopTableData shopData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(res.buy_shop.shop_id);
            EventLobbyShop.Instance.ProcessPurchaseItem(shopData,res.buy_shop.use_value,res.buy_shop.add_mileage,res.buy_shop.reward_list,res.buy_shop.receipt);
        }
        else if(res.result == noblesse.Response.Result.PMANG_API_ERROR)
        {
            if(res.buy_shop.receipt != null && !res.buy_shop.receipt.transaction_id.Contains("dummy"))
            {
                string tID = res.buy_shop.receipt.transaction_id.Replace("\"", string.Empty);
                string pID = res.buy_shop.receipt.pay_id.Replace("\"", string.Empty);
                Debuger.Log(tID + ":" + pID);
                /********* 서버 결제완료 처리 성공시 google에 구매 완료 요청 *********/
                PmangPlus.Unity.PPPlugController.Instance.FinishPurchase(tID, pID, null);
            }

            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_794"));
            return;
        }
        else
        {
            string str = LanguageManager.GetText("UiText_792");
            str += "command : {0}\n";
            str += "result : {1}";

            str = string.Format(str,res.command,res.result);

            CommonMsgBox.ShowMsgBox(str, null, "CloseWindow");
            return;
        }

        GetPakageInfo();
    }

    /// <summary>
    /// Requests the list of bought packages; no failure callback is given.
    /// </summary>
    private void GetPakageInfo()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.GET_BUY_PACKAGE_ITEM;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, new Action<noblesse.Response>(OnRecivePackageInfo), null);
    }

    private void OnRecivePackageInfo(noblesse.Response res)
    {
        // Each entry is converted and stored in player data before Draw runs, so Draw and the
        // lobby buttons see the new state. Converting an entry may also grant a daily buff.
        int count = res.get_buy_package_item.package_list.Count;

        Debuger.Log("buyed pakcage item cnt : " + count);
        for(int i = 0; i < count; i++)
        {
            WindowSpecialPackage.PackageInfo info = WindowSpecialPackage.PackageInfo.Convert(res.get_buy_package_item.package_list[i]);
            Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(info);
        }

        Draw();
        {
            if (EventLobbyPresent.instance != null)
            {
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            }
            // Shop data is requested again, and the shop item list is redrawn only while the shop
            // is active.
            if (EventLobbyShop.Instance != null)
            {
                EventLobbyShop.Instance.RequestCostumeShopData();
                if (EventLobbyShop.Instance.gameObject.activeSelf)
                {
                    EventLobbyShop.Instance.setShopItemRenderer();
                }
            }
        }
    }

    public virtual void OnClickClose()
    {
        // If the toggle is checked, today's day-of-month is stored under this view's type, which
        // isShowAble reads later.
        if(m_toggle != null && m_toggle.value)
        {
            BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixSpecialPackage + m_type, DateTime.Now.Day);
        }

        Close();

        // After Close, a forced view closes the whole window, while a queued view hands control to
        // the callback.
        if(isShowForce)
        {
            WindowSpecialPackage.instance.Close();
        }
        else if(m_acNext != null)
        {
            m_acNext();
        }
    }

    private void ShowLootBoxArticle()
    {
        LobbyUIManager.Instance.ShowLootBoxArticle();
    }
}
