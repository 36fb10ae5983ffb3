/*
 * Drives the collection window. A left menu lists the collection groups from the table loader,
 * sorted by Order. Clicking a menu entry fills the right side with that group's characters, two
 * progress sliders and two reward buttons, all drawn from the player's collection progress. Init
 * finds every widget by child path, clones the template renderers and then hides the window. Draw
 * selects the first menu entry. OnClickMenu stores the player's progress in curCollectData, which
 * the reward click handlers, SendCollectionReward and ReceiveCollectionReward all read afterwards.
 */
using noblesse;
using NobDefine;
using NobTableData;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WindowCollection : WindowBase
{
    Transform m_transform;

    NoblessButton m_btnLevelReward;     // 최대 레벨 달정 보상 버튼
    NoblessButton m_btnCollectionReward;    // 취합 보상 버튼
    UIScrollView m_scrollView_menu;
    UIScrollView m_scrollView_child;
    UIGrid m_grid_menu;
    UIGrid m_grid_child;

    Transform m_trLevelComplete;    // 최대 레벨 달정
    UISprite m_spRewardLevel;       // 최대 레벨 보상 아이콘
    UILabel m_lbRewardLevel;        // 최대 레벨 보상 값

    Transform m_trCollectComplete;  // 취합 보상 완료
    UISprite m_spRewardCollection;  // 취합 보상 아이콘
    UILabel m_lbRewardCollection;   // 취합 보상 값

    UISlider m_CollectSlider;       // 취합 진행도 슬라이더
    UILabel m_lbCollectRate;        // 취합 진행도 SLIDER LABEL
    UISlider m_LevelSlider;         // 레벨 진행도 슬라이더
    UILabel m_lbLevelRate;          // 레벨 진행도 SLIDER LABEL
    List<UISprite> m_spCollects;     // 취합 하위 그룹 캐릭터
    /// <summary>
    /// Icon sprites of the level slider's slots; OnClickMenu tints one white when its group index
    /// is in maxlv_list.
    /// </summary>
    List<UISprite> m_spLevels;       // 취합 하위 그룹 캐릭터

    /// <summary>
    /// Index 0 is the template found under the menu grid and clones follow it; SetMenu assigns
    /// table rows to these renderers by position.
    /// </summary>
    public List<CollectionMenuRenderer> menuRenderList;
    CollectionMenuRenderer m_menuRenderer;


    /// <summary>
    /// Holds MAX_COLLECT_GROUP_COUNT renderers after Init; OnClickMenu fills them in sequence and
    /// leaves the rest inactive.
    /// </summary>
    public List<CollectionChildRenderer> childRenderList;
    CollectionChildRenderer m_childRenderer;

    /// <summary>
    /// Selection marker; OnClickMenu reparents it under the clicked menu entry so it sits on that
    /// entry.
    /// </summary>
    private GameObject m_spCheck;

    // data
    private CollectData curCollectData;
    /// <summary>
    /// 1 for the collection reward, 2 for the max-level reward; a click handler sets it before
    /// sending, and ReceiveCollectionReward reads it again to pick which flag and button to update.
    /// </summary>
    private int curCollectRewardType;

    public WindowCollection()
    {
    }

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }


    protected override void Draw()
    {
        base.Draw();

        m_scrollView_menu.SetDragAmount(0f, 0f, false);
        SetMenu();
        // m_menuRenderer is menuRenderList[0], which SetMenu has just given the row with the
        // lowest Order, so the window always opens on that row.
        OnClickMenu(m_menuRenderer.gameObject);
    }


    public override void Show()
    {
        base.Show();
    }

    void Init()
    {
        m_transform = this.transform;
        m_transform.GetComponent<UIPanel>().depth = 30;

        m_btnLevelReward = m_transform.FindChild("Btns/btn_reward_level").GetComponent<NoblessButton>();
        // The handler is passed by name as a string, so it must match the method name exactly; the
        // compiler cannot check it.
        m_btnLevelReward.setMethod(this.gameObject, "OnClickMaxLevelReward");

        m_btnCollectionReward = m_transform.FindChild("Btns/btn_reward_collection").GetComponent<NoblessButton>();
        m_btnCollectionReward.setMethod(this.gameObject, "OnClickCollectReward");

        m_scrollView_menu = m_transform.FindChild("ScrollView_Menu").GetComponent<UIScrollView>();
        m_scrollView_child = m_transform.FindChild("ScrollView_Child").GetComponent<UIScrollView>();

        m_grid_menu = m_scrollView_menu.transform.FindChild("Grid").GetComponent<UIGrid>();
        m_grid_child = m_scrollView_child.transform.FindChild("Grid").GetComponent<UIGrid>();


        // reward
        m_spRewardLevel = m_transform.FindChild("Reward/sp_reward_level").GetComponent<UISprite>();
        m_lbRewardLevel = m_transform.FindChild("Reward/lb_reward_level_value").GetComponent<UILabel>();
        m_spRewardCollection = m_transform.FindChild("Reward/sp_reward_collection").GetComponent<UISprite>();
        m_lbRewardCollection = m_transform.FindChild("Reward/lb_reward_collection_value").GetComponent<UILabel>();

        // reward - complete
        m_trCollectComplete = m_transform.FindChild("Reward/sp_reward_collection/Sprite").transform;
        m_trLevelComplete = m_transform.FindChild("Reward/sp_reward_level/Sprite").transform;

        m_CollectSlider = m_transform.FindChild("Reward/CollectSlots/Slider").GetComponent<UISlider>();
        m_lbCollectRate = m_transform.FindChild("Reward/CollectSlots/Slider/Label").GetComponent<UILabel>();
        m_LevelSlider = m_transform.FindChild("Reward/LevelSlots/Slider").GetComponent<UISlider>();
        m_lbLevelRate = m_transform.FindChild("Reward/LevelSlots/Slider/Label").GetComponent<UILabel>();

        // reward - color
        m_spCollects = new List<UISprite>();
        // The path counts from 1 while i counts from 0, so the hierarchy needs Mini_Icon1 through
        // Mini_IconN, where N is MAX_COLLECT_GROUP_COUNT.
        for (int i = 0; i < Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {
            String path = "Reward/CollectSlots/Mini_Icon" + (i + 1) + "/Icon";
            UISprite cs = m_transform.FindChild(path).GetComponent<UISprite>();
            m_spCollects.Add(cs);
        }

        m_spLevels = new List<UISprite>();
        for (int i = 0; i < Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {
            String path = "Reward/LevelSlots/Mini_Icon" + (i + 1) + "/Icon";
            UISprite cs = m_transform.FindChild(path).GetComponent<UISprite>();
            m_spLevels.Add(cs);
        }

        // The menu template stays in use as the first menu entry and is the source the clones are
        // copied from.
        m_menuRenderer = m_grid_menu.transform.FindChild("MenuChild").GetComponent<CollectionMenuRenderer>();
        NoblessButton nb = m_menuRenderer.GetComponent<NoblessButton>();
        nb.IsScaleChange = false;
        nb.setMethod(this.gameObject, "OnClickMenu");
        m_menuRenderer.Init();

        m_childRenderer = m_grid_child.transform.FindChild("Child").GetComponent<CollectionChildRenderer>();
        m_childRenderer.Init();

        m_spCheck = m_grid_menu.transform.FindChild("sp_check").gameObject;

        menuRenderList = new List<CollectionMenuRenderer>();
        menuRenderList.Add(m_menuRenderer);

        childRenderList = new List<CollectionChildRenderer>();
        childRenderList.Add(m_childRenderer);

        // Both templates must already be in their lists, because the create methods compare list
        // counts to decide how many copies to make.
        OnCreateChild();
        OnCreateMenu();

        m_transform.gameObject.SetActive(false);
    }


    void OnCreateChild()
    {
        // Clones the template until there is one renderer per group slot; with the template
        // already counted, a count of 5 gives 4 clones.
        while (childRenderList.Count < Constant.MAX_COLLECT_GROUP_COUNT)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(m_childRenderer.gameObject);
            // Local position and scale are reset after reparenting so that the clone does not keep
            // an offset or scale from its new parent.
            obj.transform.parent = m_grid_child.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            CollectionChildRenderer renderer = obj.GetComponent<CollectionChildRenderer>();
            renderer.Init();
            childRenderList.Add(renderer);
        }
    }


    void OnCreateMenu()
    {
        // One menu renderer per CollectDic row; for example, 8 rows plus the template give 7
        // clones.
        while (menuRenderList.Count < Singleton<WorldData>.Instance.m_tableLoader.CollectDic.Count)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(m_menuRenderer.gameObject);
            obj.transform.parent = m_grid_menu.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            NoblessButton nb = obj.GetComponent<NoblessButton>();
            // Each clone is given the same OnClickMenu handler that Init gave the template.
            nb.setMethod(this.gameObject, "OnClickMenu");
            CollectionMenuRenderer renderer = obj.GetComponent<CollectionMenuRenderer>();
            renderer.Init();
            menuRenderList.Add(renderer);
        }

        m_grid_menu.Reposition();
        SetMenu();
    }


    void SetMenu()
    {
        // Copies every collection row, sorts the rows by Order ascending and hands them to the
        // renderers by position. This needs at least as many renderers as rows, which OnCreateMenu
        // provides.
        var enm = Singleton<WorldData>.Instance.m_tableLoader.CollectDic.GetEnumerator();

        List<CollectTableData> collectDatas = new List<CollectTableData>();
        while (enm.MoveNext())
        {
            collectDatas.Add(enm.Current.Value);
        }

        collectDatas.Sort((CollectTableData d1, CollectTableData d2) =>
        {
            // For example, rows with Order 3, 1 and 2 end up in menuRenderList[0..2] as 1, 2 and
            // 3.
            return d1.Order.CompareTo(d2.Order);
        });

        for (int i = 0; i < collectDatas.Count; i++)
        {
            menuRenderList[i].SetData(collectDatas[i]);
        }
    }

    /// <summary>
    /// Rebuilds the right side for the clicked entry: reward icons come from the table row, while
    /// button states, slot tints and sliders come from the player's progress, and the child list
    /// comes from the renderer's dataList.
    /// </summary>
    void OnClickMenu(GameObject obj)
    {
        int child_count = 0;
        // Hides every child first, so that rows left from a previously selected group with more
        // characters do not stay visible.
        for (int i = 0; i < childRenderList.Count; i++)
        {
            childRenderList[i].SetActive(false);
        }

        m_spCheck.transform.parent = obj.transform;
        m_spCheck.transform.localPosition = Vector3.zero;
        m_spCheck.transform.localScale = Vector3.one;

        CollectTableData collectData = obj.GetComponent<CollectionMenuRenderer>().collectTableData;
        CharTableData[] charGroupDataList = obj.GetComponent<CollectionMenuRenderer>().dataList;

        // Reward icons are looked up by the reward index turned into text, so an atlas sprite with
        // that name has to exist.
        m_spRewardCollection.spriteName = collectData.CollectRewardIndex.ToString();
        m_lbRewardCollection.text = collectData.CollectRewardAmount.ToString();
        m_spRewardLevel.spriteName = collectData.LevelRewardIndex.ToString();
        m_lbRewardLevel.text = collectData.LevelRewardAmount.ToString();

        // Null when the player has no progress for this group; both buttons are then disabled and
        // every shown slot is drawn dark.
        curCollectData = Singleton<WorldData>.Instance.m_playerData.m_collectionData.GetCollectionData(collectData.tableIndex);
        if (curCollectData == null)
        {
            SetCollectRewardBtn(false);
            SetLevelRewardBtn(false);
        }
        else
        {
            // A button is claimable only when the reward is available and not yet taken. The
            // second argument chooses the label otherwise; for example, available and already
            // taken gives (false, true).
            SetCollectRewardBtn(curCollectData.isCollectionRewardAble && !curCollectData.isCollectionReward, curCollectData.isCollectionRewardAble);
            SetLevelRewardBtn(curCollectData.isMaxLvRewardAble && !curCollectData.isMaxLvReward, curCollectData.isMaxLvRewardAble);
        }

        // Counts only slots that have a character group and serves as the denominator for both
        // sliders.
        int maxCount = 0;
        for (int i = 0; i < Constant.MAX_COLLECT_GROUP_COUNT; i++)
        {
            CharTableData curchar = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(collectData.CharGroupIndex[i]);
            // The parent is the Mini_Icon slot, which is shown or hidden as a whole.
            UISprite spColloct = m_spCollects[i].transform.parent.GetComponent<UISprite>();
            UISprite spLevel = m_spLevels[i].transform.parent.GetComponent<UISprite>();

            // A slot without a group is hidden in both rows and is not counted in maxCount.
            if (curchar == null)
            {
                spColloct.gameObject.SetActive(false);
                spLevel.gameObject.SetActive(false);
            }
            else
            {

                m_spCollects[i].spriteName = curchar.basePath;
                // MakePixelPerfect sets the sprite's native size first; the next line then shrinks
                // it to 30 percent.
                m_spCollects[i].MakePixelPerfect();
                m_spCollects[i].transform.localScale = Vector3.one * 0.3f;

                m_spLevels[i].spriteName = curchar.basePath;
                m_spLevels[i].MakePixelPerfect();
                m_spLevels[i].transform.localScale = Vector3.one * 0.3f;

                if (curCollectData == null)
                {
                    m_spCollects[i].color = new Color(0.156f, 0.156f, 0.156f);
                    m_spLevels[i].color = new Color(0.156f, 0.156f, 0.156f);
                }
                else
                {
                    // White when the group index appears in the player's list, otherwise the same
                    // dark gray used for missing progress.
                    m_spCollects[i].color = (curCollectData.collection_list.Contains(curchar.groupIndex)) ? Color.white : new Color(0.156f, 0.156f, 0.156f);
                    m_spLevels[i].color = (curCollectData.maxlv_list.Contains(curchar.groupIndex)) ? Color.white : new Color(0.156f, 0.156f, 0.156f);
                }

                spColloct.gameObject.SetActive(true);
                spLevel.gameObject.SetActive(true);
                maxCount++;
            }
        }

        // The counts are taken from the full player lists, not from the slots that are shown.
        int onCount = (curCollectData == null) ? 0 : curCollectData.collection_list.Count;
        int lvCount = (curCollectData == null) ? 0 : curCollectData.maxlv_list.Count;
        // For example, 3 collected out of 5 shown slots gives a value of 0.6 and the label "60%";
        // 2 out of 3 rounds 66.67 to "67%".
        m_CollectSlider.value = (float)onCount / maxCount;
        m_lbCollectRate.text = (Mathf.Round(m_CollectSlider.value * 100)).ToString() + "%";
        m_LevelSlider.value = (float)lvCount / maxCount;
        m_lbLevelRate.text = (Mathf.Round(m_LevelSlider.value * 100)).ToString() + "%";

        // Non-null entries are packed into the child renderers in order, so null gaps in dataList
        // leave no empty rows; childRenderList must hold at least as many renderers as there are
        // non-null entries.
        for (int i = 0; i < charGroupDataList.Length; i++)
        {
            if (charGroupDataList[i] != null)
            {
                childRenderList[child_count].SetData(charGroupDataList[i], collectData.tableIndex);
                child_count++;
            }
        }

        // Scrolls the child list back to the start so that a new group does not open at the
        // previous group's scroll offset.
        m_scrollView_child.SetDragAmount(0, 0, false);
        m_scrollView_child.ResetPosition();
    }


    // 취합 보상 획득 / 완료
    public void SetCollectRewardBtn(bool isReceive, bool isReward = false)
    {
        // isReceive means claimable now. In that case the marker under the reward icon shows, the
        // collider accepts clicks and the sprite is BTN_022. Otherwise the collider is off and
        // BTN_024 is used.
        m_trCollectComplete.gameObject.SetActive((isReceive) ? true : false);
        m_btnCollectionReward.GetComponent<BoxCollider>().enabled = (isReceive) ? true : false;
        m_btnCollectionReward.GetComponent<UISprite>().spriteName = (isReceive) ? "BTN_022" : "BTN_024";
        // When the button is not claimable, isReward chooses UiText_907 over UiText_908; a
        // claimable button always shows UiText_908. For example, (false, true) after a claim gives
        // UiText_907.
        if (!isReceive)
        {
            m_btnCollectionReward.SetLabel((isReward) ? LanguageManager.GetText("UiText_907") : LanguageManager.GetText("UiText_908"));
        }
        else
        {
            m_btnCollectionReward.SetLabel(LanguageManager.GetText("UiText_908"));
        }
    }

    // 최대 레벨 달성 보상 획득 / 완료
    public void SetLevelRewardBtn(bool isReceive, bool isReward = false)
    {
        // Applies the same rules as SetCollectRewardBtn to the max-level reward widgets.
        m_trLevelComplete.gameObject.SetActive((isReceive) ? true : false);
        m_btnLevelReward.GetComponent<BoxCollider>().enabled = (isReceive) ? true : false;
        m_btnLevelReward.GetComponent<UISprite>().spriteName = (isReceive) ? "BTN_022" : "BTN_024";
        if (!isReceive)
        {
            m_btnLevelReward.SetLabel((isReward) ? LanguageManager.GetText("UiText_907") : LanguageManager.GetText("UiText_908"));
        }
        else
        {
            m_btnLevelReward.SetLabel(LanguageManager.GetText("UiText_908"));
        }
    }

    void OnClickCollectReward()
    {
        // Repeats the button's state check on the data, so nothing is sent unless the reward is
        // available and not yet taken.
        if (curCollectData == null || curCollectData.isCollectionReward || !curCollectData.isCollectionRewardAble)
        {
            return;
        }

        // Stored before sending because both SendCollectionReward and the response handler read
        // it.
        curCollectRewardType = 1;       // 취합 보상
        SendCollectionReward();
    }


    void OnClickMaxLevelReward()
    {
        if (curCollectData == null || curCollectData.isMaxLvReward || !curCollectData.isMaxLvRewardAble)
        {
            return;
        }

        curCollectRewardType = 2;      // 최대 레벨 보상
        SendCollectionReward();
    }

    // 보상
    void SendCollectionReward()
    {
        // Builds a COLLECTION_REWARD request from curCollectRewardType and curCollectData; the
        // click guards have already made sure curCollectData is not null.
        noblesse.Request request = new Request();
        request.command = Request.Command.COLLECTION_REWARD;
        request.collection_reward = new Request.CollectionReward();
        request.collection_reward.collect_type = this.curCollectRewardType;
        request.collection_reward.collect_group = this.curCollectData.CollectionIndex;

        // The same method is passed for both callbacks, so ReceiveCollectionReward handles every
        // result code itself.
        Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveCollectionReward, ReceiveCollectionReward, true);
    }


    void ReceiveCollectionReward(noblesse.Response res)
    {
        if (res.result == Response.Result.SUCCESS)
        {
            Common.ItemInfo itemInfo = res.collection_reward.reward_item;
            ItemData rd = new ItemData(itemInfo.item_id);
            rd.amount = itemInfo.item_cnt;

            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Reward_Present, (int)itemInfo.item_id, (int)itemInfo.item_cnt, false, LanguageManager.GetText("col.pop.01"), string.Empty);
            // Adds the received item count to the player's currency, using the item id as the
            // currency type.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency((ITEM_TYPE)itemInfo.item_id, (int)itemInfo.item_cnt);

            if (curCollectRewardType == 1)
            {                
                // Setting the flag makes the guard in OnClickCollectReward stop any further claim
                // for this group.
                curCollectData.isCollectionReward = true;
                // (false, true) disables the button and gives it the UiText_907 label.
                SetCollectRewardBtn(false, true);
            }
            else if (curCollectRewardType == 2)
            {                
                curCollectData.isMaxLvReward = true;
                SetLevelRewardBtn(false, true);
            }

            // Reassigns the sorted rows to the menu renderers so they redraw with the updated
            // progress.
            SetMenu();
            // The under-menu icon follows whether any collection reward is still claimable across
            // all of the player's collection data.
            LobbyUIManager.Instance.underMenu.SetCollectionNewIcon(Singleton<WorldData>.Instance.m_playerData.m_collectionData.isCollectionRewardAble());
        }
        else if (res.result == Response.Result.DUPLICATION_REWARD)
        {
            // The server reports that the reward was already taken; only a toast is shown, and the
            // local flags and buttons stay as they were.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_909"));
        }
        else if (res.result == Response.Result.DATA_NOT_FOUND)
        {
            Debuger.LogError("reward data not found");
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_910"));
        }
        else
        {
            // Any other result shows the enum name of the result as a toast.
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }
}
