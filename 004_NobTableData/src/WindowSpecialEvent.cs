/*
 * Runs the special-event lobby window. UiInit finds the widgets by hierarchy path and asks the
 * server for event quest progress, which sets the under-menu badge. Draw fills the event-coin shop
 * panel, loads the player's hot-deal purchases if they have not arrived yet, and then calls
 * UpdateUI to build the quest list and the mileage reward buttons. Reward buttons send BUY_SHOP
 * directly. The shop button goes through a popup to StartPurchaseItem, whose reply is applied by
 * ProcessPurchaseItem to currency, inventory, mail and hot-deal counts. Most methods return at
 * once when the static USE_SPECIALEVENT is false; the purchase, popup and goods-list handlers do
 * not check it.
 */
using System.Collections.Generic;
using UnityEngine;

public class WindowSpecialEvent : WindowBase
{
    /// <summary>
    /// Number of mileage reward slots. It sizes both arrays and the loop in UpdateEventRewardItems,
    /// and it must match the Btn_Receive0 to Btn_Receive3 children and the number of rows the
    /// mileage shop table returns.
    /// </summary>
    private const int MAX_REWARD_COUNT = 4;

    private Transform m_transform = null;

    /// <summary>
    /// Mileage shop rows in table order. Row i backs button Btn_Receive{i}, so the table must
    /// supply at least MAX_REWARD_COUNT rows or the refresh loop throws.
    /// </summary>
    private List<NobTableData.ShopTableData> EventRewardItemList = null;
    /// <summary>
    /// Row of the reward button last pressed. OnClickEventReward sets it and OnReciveMileageReward
    /// reads it, so a second press before the reply arrives replaces it.
    /// </summary>
    private NobTableData.ShopTableData m_EventRewardItemData = null;
    /// <summary>
    /// Reward lists for each slot, filled in UpdateEventRewardItems and read by
    /// OnClickEventRewardGoodsList. Each entry stays null until the first refresh.
    /// </summary>
    private List<NobTableData.RewardTableData>[] EventRewardList = null;

    private UIScrollView m_scrollView = null;
    private UIGrid m_grid = null;
    /// <summary>
    /// Template quest row inside the grid. It is hidden, reused as pool entry 0 and cloned for
    /// every further row.
    /// </summary>
    private InQuestInfoData m_baseSlot = null;

    /// <summary>
    /// Pool of quest rows. It grows as needed but is never shrunk, and entry i shows the i-th quest
    /// after sorting.
    /// </summary>
    private List<InQuestInfoData> EventDailyQuestList = null;
    private NoblessButton[] m_btnEventRewardItems = null;
    private UILabel m_lbTotalEventCoin = null;

    /// <summary>
    /// Static switch that most methods check first. When it is false they return without touching
    /// widgets or the network.
    /// </summary>
    public static bool USE_SPECIALEVENT = true;

    // < 추가 영역의 아이탬 >
    private ShopData m_eventShopData = null;
    private UISprite m_spEventIcon = null;
    private UILabel m_lbEventName = null;
    private UILabel m_lbBuyValue = null;

    private NoblessButton m_btnPurchase = null;
    private NoblessButton m_btnShowGoodsList = null;

    public override void UiInit()
    {
        base.UiInit();

        Init();
    }

    /// <summary>
    /// Every widget is looked up by path, so renaming a child in the prefab makes FindChild return
    /// null and the chained GetComponent throw. The quest request at the end runs once per init.
    /// </summary>
    private void Init()
    {
        if (!USE_SPECIALEVENT)
            return;

        m_transform = this.transform;

        m_scrollView = m_transform.FindChild("mainBG/ListBG/ChildList").GetComponent<UIScrollView>();
        m_grid = m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();

        m_baseSlot = m_grid.transform.FindChild("EventQuestChild").GetComponent<InQuestInfoData>();

        EventDailyQuestList = new List<InQuestInfoData>();
        // Mileage rows are loaded here only, so later refreshes reuse this list.
        EventRewardItemList = Singleton<WorldData>.Instance.m_tableLoader.GetShopDataListByType(NobDefine.SHOP_TYPE.MILEAGE, NobDefine.ITEM_TYPE.Special_Event_Mileage);

        EventRewardList = new List<NobTableData.RewardTableData>[MAX_REWARD_COUNT];

        m_btnEventRewardItems = new NoblessButton[MAX_REWARD_COUNT];

        for (int i = 0; i < m_btnEventRewardItems.Length; i++)
        {
            // The digit at the end of each name is what OnClickEventReward parses back into the
            // slot index.
            m_btnEventRewardItems[i] = m_transform.FindChild("mainBG/EventAchieve/BG_Top/Btn_Receive" + i).GetComponent<NoblessButton>();
        }

        m_lbTotalEventCoin = m_transform.FindChild("mainBG/EventAchieve/BG_Top/TotalEventCoin/lb_count").GetComponent<UILabel>();

        // < 2017.07.25 추가 영역 >
        m_spEventIcon = m_transform.FindChild("mainBG/EventShop/sp_icon").GetComponent<UISprite>();
        // The icon node carries both a sprite and a button, so tapping the picture opens the goods
        // list.
        m_btnShowGoodsList = m_transform.FindChild("mainBG/EventShop/sp_icon").GetComponent<NoblessButton>();
        m_btnShowGoodsList.IsScaleChange = false;
        // Handlers are named by string, so renaming ShowEventGoodList, OnShopItemBuyBox or the
        // other handlers breaks the link without a compile error.
        m_btnShowGoodsList.setMethod(gameObject, "ShowEventGoodList", string.Empty, string.Empty);

        m_lbEventName = m_transform.FindChild("mainBG/EventShop/lb_name").GetComponent<UILabel>();

        m_btnPurchase = m_transform.FindChild("mainBG/EventShop/btn_Purchase").GetComponent<NoblessButton>();
        m_btnPurchase.setMethod(gameObject, "OnShopItemBuyBox", string.Empty, string.Empty);
        m_lbBuyValue = m_btnPurchase.transform.FindChild("lb_value").GetComponent<UILabel>();

        // Requesting at once lets the badge show unclaimed quests before Draw ever runs.
        RequestEventList();
    }

    /// <summary>
    /// Sends a quest-list query with type 110 as given and routes the reply to
    /// OnReceiveSpecialEventList1. It is public, so it can refresh the badge from outside the
    /// window.
    /// </summary>
    public void RequestEventList()
    {
        if (!USE_SPECIALEVENT)
            return;

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.GET_QUEST_LIST;
        req.get_quest_list = new noblesse.Request.GetQuestList();
        req.get_quest_list.quest_type = 110;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveSpecialEventList1, null, false);
    }

    /// <summary>
    /// Copies server progress into the QuestInfoData objects held in player data and decides
    /// whether any quest is finished but unclaimed. Actions with no matching local quest are
    /// skipped.
    /// </summary>
    private void OnReceiveSpecialEventList1(noblesse.Response res)
    {
        if (!USE_SPECIALEVENT)
            return;

        bool bComplete = false;

        for (int i = 0; i < res.get_quest_list.action_list.Count; i++)
        {
            QuestInfoData questInfo = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData
                ((NobDefine.Quest_Type)res.get_quest_list.quest_type, (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
            if (questInfo != null)
            {
                questInfo.ingCount = res.get_quest_list.action_list[i].action_count;
                // A quest is complete once the count reaches the table target. With a target of 5,
                // a count of 5 gives true and a count of 4 gives false.
                questInfo.isComplete = ((questInfo.tableData.termsNumber > res.get_quest_list.action_list[i].action_count) ? false : true);
                // Any nonzero last_reward counts as claimed.
                questInfo.isReward = ((res.get_quest_list.action_list[i].last_reward == 0) ? false : true);

                if (questInfo.isComplete && questInfo.isReward == false)
                {
                    bComplete = true;
                }
            }
        }

        // 이벤트 일일 퀘스트 완료 처리
        if (null != LobbyUIManager.Instance)
        {
            // The badge is written even when bComplete is false, which clears a badge left from
            // earlier. The null check covers times when no lobby UI exists.
            LobbyUIManager.Instance.underMenu.SetSpecialEventNewIcon(bComplete);
        }
    }

    /// <summary>
    /// Fetches the hot deals the player has bought. Draw calls it only while player data reports
    /// that this data has not yet been received.
    /// </summary>
    private void SendGetMyHotDealData()
    {
        if (!USE_SPECIALEVENT)
            return;

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.MY_HOT_DEAL_BUY_LIST;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveGetMyHotDealData, null);
    }

    private void OnReciveGetMyHotDealData(noblesse.Response res)
    {
        if (!USE_SPECIALEVENT)
            return;

        // An empty list is passed on as a single null, so player data still gets a call. Otherwise
        // each entry is converted and stored one by one.
        if (0 == res.my_hot_deal_buy_list.buy_info_list.Count)
        {
            Singleton<WorldData>.Instance.m_playerData.SetHotDealData(null);
        }
        else
        {
            for (int i = 0; i < res.my_hot_deal_buy_list.buy_info_list.Count; i++)
            {
                NobDefine.HotDealData HotDealData = NobDefine.HotDealData.Convert(res.my_hot_deal_buy_list.buy_info_list[i]);
                Singleton<WorldData>.Instance.m_playerData.SetHotDealData(HotDealData);
            }
        }

        // The reward buttons' sold state depends on this data, so the UI is rebuilt only after it
        // has been stored.
        UpdateUI();
    }

    /// <summary>
    /// Clears the event quest goal flags and switches the top menu to event coin. It then fills the
    /// shop panel from the first SPECIAL_EVENT_COIN row, which requires that lookup to return at
    /// least one row, since index 0 is read unchecked.
    /// </summary>
    protected override void Draw()
    {
        if (!USE_SPECIALEVENT)
            return;

        Singleton<EventQuestManager>.Instance.isGoal = false;
        Singleton<EventQuestManager>.Instance.isGoalTime = false;

        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Special_Event_Coin);

        // < 2017.07.25 아이템의 정보를 갱신.
        List<NobTableData.ShopTableData> eventDataList = Singleton<WorldData>.Instance.m_tableLoader.GetShopDataListByType(NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN, NobDefine.ITEM_TYPE.Special_Event_Coin);

        m_spEventIcon.spriteName = eventDataList[0].goodsIcon;
        m_lbEventName.text = eventDataList[0].goodsName;
        m_lbBuyValue.text = Util.NumToCommaStr(eventDataList[0].goodsBuyValue);

        // Rebuilt on every Draw. Both the purchase popup and the goods-list popup read it.
        m_eventShopData = new ShopData(eventDataList[0].tableIndex);
        if (null == m_eventShopData)
            return;

        // Either branch ends in UpdateUI; in the first, it runs later from
        // OnReciveGetMyHotDealData.
        if (false == Singleton<WorldData>.Instance.m_playerData.isRecivedHotDealData())
        {
            SendGetMyHotDealData();
        }
        else
        {
            UpdateUI();
        }
    }

    /// <summary>
    /// Refreshes the quest rows and the reward buttons, which do not depend on each other.
    /// </summary>
    public void UpdateUI()
    {
        if (!USE_SPECIALEVENT)
            return;

        UpdateEventDailyQuest();
        UpdateEventRewardItems();
    }

    private void UpdateEventDailyQuest()
    {
        if (!USE_SPECIALEVENT)
            return;

        List<QuestInfoData> list = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestList(NobDefine.Quest_Type.Quest_Event);

        // Unclaimed quests come before claimed ones, because false sorts before true. Within each
        // group, completed quests come first, hence the swapped operands, and ties fall back to
        // ascending tableIndex. For example, A claimed, B complete but unclaimed and C incomplete
        // sort as B, C, A.
        list.Sort((q1, q2) =>
        {
            if ( q1.isReward.Equals( q2.isReward ) )
            {
                if ( q1.isComplete.Equals( q2.isComplete ) )
                {
                    return q1.tableIndex.CompareTo( q2.tableIndex );
                }

                return q2.isComplete.CompareTo( q1.isComplete );
            }

            return q1.isReward.CompareTo( q2.isReward );
        } );

        // The template is hidden here and shown again at i = 0 below whenever at least one quest
        // exists.
        m_baseSlot.gameObject.SetActive(false);

        // On the first call the template itself becomes pool entry 0, so the first row reuses it
        // instead of a clone.
        if (EventDailyQuestList.Count <= 0)
        {
            m_baseSlot.Init();
            EventDailyQuestList.Add(m_baseSlot);
        }

        // 이벤트 일일 퀘스트 Init
        LobbyUIManager.Instance.underMenu.SetSpecialEventNewIcon(false);

        // The badge was just cleared and is set again if any quest is complete but unclaimed. This
        // is the same rule as OnReceiveSpecialEventList1, applied to local data.
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i].isComplete && (list[i].isReward == false))
            {
                LobbyUIManager.Instance.underMenu.SetSpecialEventNewIcon(true);
            }

            InQuestInfoData slot;
            // Existing rows are reused and shown again. Extra rows are cloned from the template
            // under the grid, and position and scale are reset because setting parent keeps the
            // world transform.
            if (i < EventDailyQuestList.Count)
            {
                slot = EventDailyQuestList[i];
                slot.gameObject.SetActive(true);
            }
            else
            {
                GameObject go = MonoBehaviour.Instantiate(m_baseSlot.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
                go.transform.parent = m_grid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;

                slot = go.GetComponent<InQuestInfoData>();
                slot.Init();

                EventDailyQuestList.Add(slot);
            }

            slot.setData(list[i], false);
        }
        
        // The grid and scroll view must be laid out again after rows change, or new rows overlap
        // and the scroll offset stays stale.
        m_grid.Reposition();
        m_scrollView.ResetPosition();
    }

    /// <summary>
    /// For each slot, reads the mileage balance, decides whether the slot's shop row is sold, wires
    /// the click handlers, caches the row's reward list and picks the button look. Handlers are
    /// registered on every refresh rather than in Init.
    /// </summary>
    private void UpdateEventRewardItems()
    {
        if(!USE_SPECIALEVENT)
            return;

        int CurrenceyValue = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Special_Event_Mileage);

        m_lbTotalEventCoin.text = string.Format(LanguageManager.GetText("UiText_156"), CurrenceyValue.ToString());

        for (int i = 0; i < MAX_REWARD_COUNT; i++)
        {
            // A slot counts as sold only when a hot-deal record exists for the row and its buyCnt
            // is exactly 1.
            bool Sold = null != Singleton<WorldData>.Instance.m_playerData.GetHotDealData(EventRewardItemList[i].tableIndex) 
                        && 1 == Singleton<WorldData>.Instance.m_playerData.GetHotDealData(EventRewardItemList[i].tableIndex).buyCnt;

            m_btnEventRewardItems[i].IsScaleChange = false;
            m_btnEventRewardItems[i].setMethod(gameObject, "OnClickEventReward", string.Empty, string.Empty);

            UISprite itemSprite = m_btnEventRewardItems[i].transform.FindChild("sp_icon").GetComponent<UISprite>();
            itemSprite.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickEventRewardGoodsList", string.Empty, string.Empty);
            itemSprite.GetComponent<NoblessButton>().IsScaleChange = false;
            UILabel itemValue = m_btnEventRewardItems[i].transform.FindChild("lb_count").GetComponent<UILabel>();
            
            List<NobTableData.RewardTableData> shopList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(EventRewardItemList[i].rewardIndex);
            EventRewardList[i] = shopList;

            itemSprite.spriteName = EventRewardItemList[i].goodsIcon;
            itemValue.text = string.Format(LanguageManager.GetText("UiText_156"), EventRewardItemList[i].goodsBuyValue.ToString());

            // There are three looks. Sold shows BTN_014 with EventText_06, affordable shows
            // BTN_012 with EventText_05, and anything else shows BTN_014 with EventText_05. For
            // example, a balance of 300 against a price of 250 on an unsold slot gives BTN_012.
            if(Sold)
            {
                m_btnEventRewardItems[i].GetComponent<UISprite>().spriteName = "BTN_014";
                m_btnEventRewardItems[i].transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("EventText_06");
            }
            else if (CurrenceyValue >= EventRewardItemList[i].goodsBuyValue)
            {
                m_btnEventRewardItems[i].GetComponent<UISprite>().spriteName = "BTN_012";
                m_btnEventRewardItems[i].transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("EventText_05");
            }
            else
            {
                m_btnEventRewardItems[i].GetComponent<UISprite>().spriteName = "BTN_014";
                m_btnEventRewardItems[i].transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("EventText_05");
            }
        }
    }

    /// <summary>
    /// The slot is the last character of the button's name, so Btn_Receive2 gives 2; only
    /// single-digit suffixes map correctly. The method then sends BUY_SHOP for that row.
    /// </summary>
    private void OnClickEventReward(GameObject obj)
    {
        if(!USE_SPECIALEVENT)
            return;

        int btnIdx = System.Convert.ToInt32(obj.name.Substring(obj.name.Length - 1, 1));
        m_EventRewardItemData = EventRewardItemList[btnIdx];

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.BUY_SHOP;
        req.buy_shop = new noblesse.Request.BuyShop();
        req.buy_shop.shop_id = m_EventRewardItemData.tableIndex;

        // BuyShop was created just above, so this branch runs unless its constructor already sets
        // a receipt.
        if (null == req.buy_shop.receipt)
        {
            noblesse.Common.Receipt receipt = new noblesse.Common.Receipt();
            receipt.already_purchase = false;
            receipt.payload = "dummy";
            receipt.pay_id = "0";
            receipt.pay_type = 0;
            // The product id repeats the shop id as text, so shop 12 gives "12".
            receipt.product_id = req.buy_shop.shop_id.ToString();
            receipt.purchaseToken = "dummy";
            receipt.transaction_id = "dummy";

            req.buy_shop.receipt = receipt;
        }

        // The same method is given for both handlers, and it branches on res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveMileageReward, OnReciveMileageReward);
    }

    /// <summary>
    /// On success, shows a toast, flags the mailbox for refresh and stores a hot-deal record with
    /// buyCnt 1, so the refresh that follows marks the slot sold. The listed failure results each
    /// map to a toast; any other result shows nothing.
    /// </summary>
    private void OnReciveMileageReward(noblesse.Response res)
    {
        if (!USE_SPECIALEVENT)
            return;

        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_608"));

            EventLobbyPresent.instance.IsRefresh = true;

            NobDefine.HotDealData hotDealData = new NobDefine.HotDealData();
            hotDealData.buyCnt = 1;
            // Built from m_EventRewardItemData, so it refers to whichever button was pressed last.
            hotDealData.shopData = new ShopData( m_EventRewardItemData.tableIndex );
            hotDealData.shopTableIdx = m_EventRewardItemData.tableIndex;

            Singleton<WorldData>.Instance.m_playerData.SetHotDealData(hotDealData);

            UpdateEventRewardItems();
        }
        else if (res.result == noblesse.Response.Result.EVENT_COIN_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_185"));
        }
        else if (res.result == noblesse.Response.Result.BUY_PACKAGE_ITEM_MAX)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
        }
        else if (res.result == noblesse.Response.Result.HOT_DEAL_GOSDS_NOT_ENOUGH)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187"));
        }
        else if (res.result == noblesse.Response.Result.MILEAGE_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("EventText_10"));
        }
        else if (res.result == noblesse.Response.Result.EVENT_MILELAGE_BUY_MAX)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("EventText_11"));
        }
    }

    private void OnClickEventRewardGoodsList(GameObject obj)
    {
        // The icon sits under Btn_Receive{i}, so the parent's last character gives the slot.
        // EventRewardList must already have been filled by UpdateEventRewardItems.
        int btnIdx = System.Convert.ToInt32(obj.transform.parent.name.Substring(obj.transform.parent.name.Length - 1, 1));

        string remainTimeStr = string.Empty;

        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, EventRewardList[btnIdx], remainTimeStr, string.Empty, "UiText_631");
    }

    #region < 부가정보추가 Method >

    // 버튼클릭시에 호출.
    private void OnShopItemBuyBox()
    {
        // Closes any open message box, then opens the goods popup for m_eventShopData with
        // StartPurchaseItem as the OK handler.
        CommonMsgBox.close();

        LobbyUIManager.Instance.m_lobbyPopupBox.EventGoodsOpen( m_eventShopData, gameObject, "StartPurchaseItem");
    }

    // 팝업박스에서 OK 선택시 호출.
    private void StartPurchaseItem()
    {
        // Checks inventory room for the item's inventory type, then the event-coin balance, and
        // only then builds and sends BUY_SHOP. Each failed check shows a toast and returns before
        // anything is sent.
        CommonMsgBox.close();
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        if (null == m_eventShopData)
            return;

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        switch (m_eventShopData.tableData.InventoryType)
        {
        case NobDefine.INVENTORY_TYPE.Character:
            // The current count plus invenCheckValue must not exceed the maximum. For example, 48
            // heroes plus 3 against a maximum of 50 gives 51, which blocks the purchase.
            if (true == playerData.GetCharCount() + m_eventShopData.tableData.invenCheckValue > playerData.MaxCharCount)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_610"));
                return;
            }
            break;

        case NobDefine.INVENTORY_TYPE.Item:
            if (true == playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + m_eventShopData.tableData.invenCheckValue > playerData.MaxItemCount)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                return;
            }
            break;

        case NobDefine.INVENTORY_TYPE.SubItem:
            if (true == playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + m_eventShopData.tableData.invenCheckValue > playerData.MaxSubItemCount)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                return;
            }
            break;

        // Unknown inventory types are only logged, and the purchase goes on.
        default:
            Debuger.LogError("undefined type : " + m_eventShopData.tableData.InventoryType);
            break;
        }

        // 2017.06.12 이벤트 화폐로 구매 처리
        if( m_eventShopData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Special_Event_Coin )
        {
            // The balance is checked locally only for event-coin prices; other currencies are left
            // to the server.
            if( playerData.m_CurrencyData.GetCurrency( NobDefine.ITEM_TYPE.Special_Event_Coin ) < m_eventShopData.tableData.goodsBuyValue )
            {
                string ToastMsg = JosaTranslator.Instance().Translate( string.Format( LanguageManager.GetText("00027"), LanguageManager.GetText( "ItName.8"))  );
                CommonMsgBox.ShowToastMessage(ToastMsg);
                return;
            }
        }

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.BUY_SHOP;
        req.buy_shop = new noblesse.Request.BuyShop();

        req.buy_shop.event_info = new noblesse.Common.EventQuestAction();
        // Hero gacha and contract purchases carry the cleared hero-gacha event quests in the same
        // request, and event_update tells whether that list is empty.
        if (m_eventShopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO ||
            m_eventShopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO ||
            m_eventShopData.tableData.goodsType == NobDefine.SHOP_TYPE.CONTRACT)
        {
            List<noblesse.Common.EventQuestAction.UpdateAction> questList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(
                                                                                                NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA);
            if (questList.Count == 0)
            {
                req.buy_shop.event_info.event_update = false;
            }
            else
            {
                req.buy_shop.event_info.event_update = true;
                // update_list is appended to without being created here, so it must already exist
                // when EventQuestAction is constructed.
                req.buy_shop.event_info.update_list.AddRange(questList);
            }
        }
        else
        {
            req.buy_shop.event_info.event_update = false;
        }
        req.buy_shop.shop_id = m_eventShopData.tableIndex;

        if (null == req.buy_shop.receipt)
        {
            noblesse.Common.Receipt receipt = new noblesse.Common.Receipt();
            receipt.already_purchase = false;
            receipt.payload = "dummy";
            receipt.pay_id = "0";
            receipt.pay_type = 0;
            receipt.product_id = req.buy_shop.shop_id.ToString();
            receipt.purchaseToken = "dummy";
            receipt.transaction_id = "dummy";

            req.buy_shop.receipt = receipt;
        }

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecivePurchaseItem, OnRecivePurchaseItem);
    }

    /// <summary>
    /// On success, turns the response into local state through ProcessPurchaseItem. Other listed
    /// results show a message; any other result is ignored.
    /// </summary>
    private void OnRecivePurchaseItem(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            NobTableData.ShopTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(res.buy_shop.shop_id);

            ProcessPurchaseItem(data, res.buy_shop.use_value, res.buy_shop.add_mileage, res.buy_shop.reward_list, res.buy_shop.receipt);
        }
        else if (res.result == noblesse.Response.Result.INVEN_MAX_HERO)
        {
            string ToastMsg = JosaTranslator.Instance().Translate( string.Format( LanguageManager.GetText("00027"), LanguageManager.GetText( "ItName.4")) );
            CommonMsgBox.ShowToastMessage(ToastMsg);
        }
        else if (res.result == noblesse.Response.Result.MONEY_LACK)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            // A lack of funds opens the Lack_Goods popup as Ruby, with RequestEmptyCurrency on the
            // popup object as its callback.
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
        }
        else if (res.result == noblesse.Response.Result.BUY_PACKAGE_ITEM_TIME_ERROR )
        {
            string ToastMsg = LanguageManager.GetText("UiText_887");
            CommonMsgBox.ShowMsgBox(ToastMsg, null, "CloseWindow");
        }
    }

    /// <summary>
    /// Applies a successful purchase locally. It subtracts the spent currency, adds mileage up to a
    /// cap, puts rewards into inventory or flags the mailbox, and updates hot-deal buy counts.
    /// </summary>
    public void ProcessPurchaseItem(NobTableData.ShopTableData data, int use_value, int add_mileage, List<noblesse.Common.ItemInfo> m_reward_list, noblesse.Common.Receipt receipt)
    {
        // 구입에 RUBY가 사용되었다면 소모된 RUBY 량을 전송
        if (data.goodsBuyType != NobDefine.ITEM_TYPE.RealMoney &&
            data.goodsType != NobDefine.SHOP_TYPE.GACHA_HIGH_HERO &&
            data.goodsType != NobDefine.SHOP_TYPE.GACHA_HIGH_ITEM &&
            data.goodsType != NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO &&
            data.goodsType != NobDefine.SHOP_TYPE.GACHA_NORMAL_ITEM)
        {
            // The deduction uses the server's use_value rather than the table price, and Ruby
            // spending is also logged through SDKManager.
            if (data.goodsBuyType == NobDefine.ITEM_TYPE.Ruby)
                Singleton<SDKManager>.Instance.LogSpendCredits("shop", data.goodsType.ToString(), use_value);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(data.goodsBuyType, -use_value);
        }

        // 마일리 지값 구해오기.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Mileage) + add_mileage > NobDefine.Constant.MileagePoint_S)
        {
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Mileage, NobDefine.Constant.MileagePoint_S);
        }
        else
        {
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Mileage, add_mileage);
        }

        #region reward -> inventory
        if (m_reward_list != null)
        {
            List<NobTableData.CharTableData> addCharData = new List<NobTableData.CharTableData>();
            List<ItemData> addItemData = new List<ItemData>();
            bool isReceiveComPensation = false;
            for (int i = 0; i < m_reward_list.Count; ++i)
            {
                if (m_reward_list[i].is_character)
                {
                    // A nonzero uid means the reward was created as a real character or item and
                    // goes straight into inventory. A uid of 0 only sets the mailbox flag or
                    // applies a currency.
                    if (m_reward_list[i].item_uid != 0)
                    {
                        CharData charData = new CharData(m_reward_list[i]);
                        Singleton<WorldData>.Instance.m_playerData.AddCharData(m_reward_list[i].item_uid, charData, true);
                        addCharData.Add(charData.tableData);
                        // A single reward uses the one-pull chat path and more than one uses the
                        // ten-pull path. A message is sent only above the grade limit.
                        NobDefine.CHAT_GETPAPH path = (m_reward_list.Count == 1 ? NobDefine.CHAT_GETPAPH.Gacha_High_Hero : NobDefine.CHAT_GETPAPH.Gacha_High_Hero10);
                        if (charData.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                            Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(path, true, charData.tableIndex, null, string.Empty);
                        // Quest counters rise once per character, so a ten-pull adds 10 to each.
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET, 1, true);
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA, 1);
                    }
                    else
                    {
                        isReceiveComPensation = true;
                    }
                }
                else
                {
                    // Items go through the same uid rule. The equipment quest counters rise only
                    // for Item-inventory rewards.
                    if (m_reward_list[i].item_uid != 0)
                    {
                        ItemData item = new ItemData(m_reward_list[i]);
                        Singleton<WorldData>.Instance.m_playerData.AddItemData(item);
                        addItemData.Add(item);
                        NobDefine.CHAT_GETPAPH path = (m_reward_list.Count == 1 ? NobDefine.CHAT_GETPAPH.Gacha_High_Item : NobDefine.CHAT_GETPAPH.Gacha_High_Item10);
                        if ((int)item.tableData.grade > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                            Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(path, false, item.tableIndex, item, string.Empty);

                        if (item.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
                        {
                            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET, 1);
                            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GACHA, 1);
                        }
                    }
                    else
                    {
                        // Rewards without a uid are looked up by item id. When mail is not used,
                        // stamina and tickets are applied to action points here, and other types
                        // only play a sound, with Ruby also removing the daily Ruby bonus buff.
                        NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_reward_list[i].item_id);

                        // 우편함 사용하지 않을 경우.
                        if (false == data.isGetByMail)
                        {
                            // 재화, 재료 (우편 먼저)
                            if (itemData.category == NobDefine.ITEM_CATEGORY.Stamina || itemData.category == NobDefine.ITEM_CATEGORY.Ticket)
                            {
                                Singleton<SoundManager>.Instance.PlayUISound("ui_stamina");
                                Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(itemData.type, m_reward_list[i].item_cnt);
                            }
                            else
                            {
                                if (itemData.type.Equals(NobDefine.ITEM_TYPE.Ruby))
                                {
                                    //일일구매보상
                                    AccountBuffData buffData = Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Daily_RubyBonus);
                                    if (null != buffData)
                                        Singleton<WorldData>.Instance.m_playerData.RemoveAccountBuff(NobDefine.AccountBuffIndex.Daily_RubyBonus);
                                }
                                if (itemData.type == NobDefine.ITEM_TYPE.Gold)
                                    Singleton<SoundManager>.Instance.PlayUISound("ui_gold");
                                else if (itemData.type == NobDefine.ITEM_TYPE.Point_PVP)
                                    Singleton<SoundManager>.Instance.PlayUISound("ui_point");
                                else if (itemData.type == NobDefine.ITEM_TYPE.Ruby)
                                    Singleton<SoundManager>.Instance.PlayUISound("ui_cash");
                            }
                            // This runs once per such reward, so several rewards show the toast
                            // several times. Both branches then set the mailbox flag.
                            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
                            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_888"));

                            isReceiveComPensation = true;
                        }
                        else
                        {
                            isReceiveComPensation = true;
                        }
                    }
                }
            }

            // 우편 체크
            if (isReceiveComPensation)
            {
                // Refreshes the post icon and present list and shows one toast per purchase,
                // however many rewards set the flag.
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
                EventLobbyPresent.instance.UpdatePresentList();
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_889"));
            }
        }

        // Packages always refresh the mailbox, even when the reward list is null.
        if (data.goodsType.Equals(NobDefine.SHOP_TYPE.PACKAGE) || data.goodsType.Equals(NobDefine.SHOP_TYPE.SPICAL_PACKAGE))
        {
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(true);
            EventLobbyPresent.instance.UpdatePresentList();
        }

        // Buy counts are tracked for hot deals, event-coin items, and guild-point items that have
        // a buy limit. An existing count of 2 becomes 3; a missing record is created first and
        // then incremented in the same way.
        if (data.goodsType == NobDefine.SHOP_TYPE.HOTDEAL ||
            data.goodsType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN ||
           ((data.goodsBuyType == NobDefine.ITEM_TYPE.Point_Guild) && (data.buyMax != 0)))
        {
            NobDefine.HotDealData hotdealData = Singleton<WorldData>.Instance.m_playerData.GetHotDealData(data.tableIndex);
            if (null == hotdealData)
            {
                hotdealData = new NobDefine.HotDealData()
                {
                    shopTableIdx = data.tableIndex,
                    shopData = new ShopData(data.tableIndex)
                };
            }
            hotdealData.buyCnt = hotdealData.buyCnt + 1;
            Singleton<WorldData>.Instance.m_playerData.SetHotDealData(hotdealData);
        }
        #endregion
    }

    #endregion

    // < 보상 아이템을 보여주는 함수 >

    private void ShowEventGoodList()
    {
        // Opens the reward-list popup for the event shop item. m_eventShopData must have been set
        // by Draw, and the reward list must be non-empty because element 0 is read.
        int ItemIndex = Singleton<WorldData>.Instance.m_tableLoader.GetItemData( Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_eventShopData.tableData.rewardIndex)[0].itemIndex ).retIndex;

        List<NobTableData.RewardTableData> reward_List = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_eventShopData.tableData.rewardIndex);

        string remainTimeStr = string.Empty;
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, reward_List, remainTimeStr, string.Empty, "UiText_631");
    }
}
