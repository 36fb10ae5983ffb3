/*
 * Lists the player's adventures and carries each one through the server. Show clears the cached
 * list in m_rankData and sends ADVENTURE_INFO. The reply refills that list, marks the characters
 * in committed adventures as away, sets the lobby's new icon and redraws. Draw sorts the entries
 * by state into the item renderers. Clicking an item opens a two-button box chosen by its state.
 * Confirming an Enable entry opens the deck window. A Finish entry sends ADVENTURE_END with
 * decision_flag 1, and a Playing entry sends it with decision_flag 0. After either reply the list
 * is fetched again.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;
using noblesse;
using System.Linq;

public class WindowAdventureMap : WindowBase
{
    UIScrollView m_scrollView;

    UIGrid m_grid;

    /// <summary>
    /// Renderers found under the grid, which AddSlot tops up to at least five.
    /// </summary>
    List<AdventureMapItemRenderer> m_items;

    /// <summary>
    /// Item whose confirmation box is open. The confirm handlers and the end replies read its data.
    /// </summary>
    AdventureMapItemRenderer m_SelectedItem;

    public override void UiInit()
    {
        base.UiInit();

        m_scrollView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        m_grid = m_scrollView.GetComponentInChildren<UIGrid>();
        m_items = new List<AdventureMapItemRenderer>(m_grid.transform.GetComponentsInChildren<AdventureMapItemRenderer>(true));
        // Runs before Init so that cloned items also get this window as their click target.
        AddSlot(5);
        for (int i = 0; i < m_items.Count; ++i )
        {
            m_items[i].Init(gameObject, "OnClickItems");
        }

        NoblessButton btn = transform.FindChild("Panel/btnHelp").GetComponent<NoblessButton>();
        btn.setMethod(gameObject, "ShowHelpUI", string.Empty, string.Empty);
    }

    public override void Show()
    {
        base.Show();
        GetAdventeureData();
        // Drops any selection left over from an earlier visit.
        m_SelectedItem = null;
        Draw();
    }

    void GetAdventeureData()
    {
        // Empties the cached list before the request, so the list stays empty until the reply
        // arrives.
        WorldData.Instance.m_rankData.ClearAdventure();
        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.ADVENTURE_INFO;
        NetworkManager.Instance.Send(req, OnReciveAdventureData, null);
    }

    void OnReciveAdventureData(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            int alarmCount = 0;
            for (int i = 0; i < res.adventure_info.adventure_data.Count; ++i)
            {
                var report = res.adventure_info.adventure_data[i];
                AdventureInfo data = AdventureInfo.Convert(report);
                WorldData.Instance.m_rankData.AddAdventure(data);
                // Any state other than Enable means the listed characters are committed, so each
                // one found locally is marked away.
                if (data.adventure_flag != 0)
                {
                    for (int uidIdx = 0; uidIdx < data.character_list.Count; ++uidIdx )
                    {
                        CharData tempData = WorldData.Instance.m_playerData.GetCharByDataIndex(data.character_list[uidIdx]);
                        if(tempData != null)
                        {
                            tempData.goingAventure = true;
                        }
                    }
                }

                // Counts Enable and Finish entries. If any exist, the adventure icon in the under
                // menu is lit.
                if (data.adventure_flag != AdventureInfo.STATE.Playing)
                {
                    alarmCount += 1;
                }
            }

            LobbyUIManager.Instance.underMenu.SetAdventureNewIcon(alarmCount != 0);

            Draw();
        }
        else
        {// 실패
            CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_5599"), res.result));
        }
    }

    protected override void Draw()
    {
        base.Draw();
        var recentList = WorldData.Instance.m_rankData.GetAdventureList();

        // An empty cache triggers a fetch, and the reply redraws.
        if(recentList.Count == 0)
        {
            GetAdventeureData();
        }
        else
        {
            var temp = recentList.ToList();
            // Sorts by STATE value, so Enable entries come first, then Playing, then Finish.
            temp.Sort(delegate(KeyValuePair<int, AdventureInfo> pair1, KeyValuePair<int, AdventureInfo> pair2)
                            {
                                return pair1.Value.adventure_flag.CompareTo(pair2.Value.adventure_flag);
                            });

            for (int i = 0; i < temp.Count; ++i)
            {
                m_items[i].setData(temp[i].Key, temp[i].Value);
                m_items[i].gameObject.SetActive(true);
            }

            // Renderers beyond the number of entries are hidden.
            for (int i = recentList.Count; i < m_items.Count; ++i)
            {
                m_items[i].gameObject.SetActive(false);
            }

            m_grid.Reposition();
            m_scrollView.ResetPosition();
        }
    }

    void AddSlot(int count)
    {
        // Clones the first renderer until the list holds count items. With 3 found and count 5,
        // two clones are added; with 5 or more found, none are.
        AdventureMapItemRenderer origin = m_items[0];
        Transform orgTransform = origin.transform;

        for (int i = m_items.Count; i < count; ++i)
        {
            Transform clone = Instantiate(orgTransform) as Transform;
            AdventureMapItemRenderer slot = clone.GetComponent<AdventureMapItemRenderer>();

            m_items.Add(slot);

            clone.parent = m_grid.transform;
            clone.localScale = Vector3.one;
        }

        m_grid.Reposition();
    }

    void OnClickItems(GameObject obj)
    {
        // The click may come from a child of the item, so the renderer is looked up among the
        // parents.
        m_SelectedItem = obj.GetComponentInParent<AdventureMapItemRenderer>();

        // Each state opens a two-button box, and its confirm button calls the matching handler by
        // name.
        switch (m_SelectedItem.m_curData.adventure_flag)
        {
            case AdventureInfo.STATE.Finish:
                {
                    CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5594"),
                        26, gameObject, "OnClickFinishAdventure", null, "CloseWindow");
                }
                break;
            case AdventureInfo.STATE.Enable:
                {
                    CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5592"),
                        26, gameObject, "OnClickEnableAdventure", null, "CloseWindow");
                }
                break;
            case AdventureInfo.STATE.Playing:
                {
                    CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5593"),
                        26, gameObject, "OnClickPlayingAdventure", null, "CloseWindow");
                }
                break;
        }
    }

    void OnClickEnableAdventure()
    {
        CommonMsgBox.close();

        // Goes on only if the entry is still Enable; otherwise the selection is dropped.
        if (m_SelectedItem.m_curData.adventure_flag != 0)
        {
            m_SelectedItem = null;
            return;
        }

        // Passes the item's index to WindowAdventureDeck, whose Draw reads it.
        WorldData.Instance.m_rankData.m_CurAdventureIndex = m_SelectedItem.m_curIndex;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.AdventureDeck);
    }

    void OnClickFinishAdventure()
    {
        CommonMsgBox.close();

        if(m_SelectedItem.m_curData.adventure_flag != AdventureInfo.STATE.Finish)
        {
            m_SelectedItem = null;
            return;
        }

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.ADVENTURE_END;
        req.adventure_end = new noblesse.Request.AdventureEnd();
        req.adventure_end.adventure_index = m_SelectedItem.m_curIndex;
        // decision_flag 1 claims a finished adventure. The same handler receives both success and
        // failure replies.
        req.adventure_end.decision_flag = 1;

        NetworkManager.Instance.Send(req, OnReciveAdventureEnd, OnReciveAdventureEnd);
    }

    void OnReciveAdventureEnd(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            List<ItemData> rewards = new List<ItemData>();
            NobTableData.AdventureConditionTableData data
                = WorldData.Instance.m_tableLoader.GetAdventureConditionTableData(m_SelectedItem.m_curData.adventure_index);

            // Common rewards come from RewardIndex at the difficulty minus one, so difficulty 2
            // uses RewardIndex[1]. A success flag of 1 appends the success rewards and switches
            // the message key.
            List<NobTableData.RewardTableData> lRewards
                = WorldData.Instance.m_tableLoader.GetRewardList(data.RewardIndex[res.adventure_end.adventure_difficulty - 1]);
            string message = "UiText_5569";
            if(res.adventure_end.adventure_success == 1)
            {
                lRewards.AddRange(WorldData.Instance.m_tableLoader.GetRewardList(data.SuccessRewardIndex));
                message = "UiText_5570";
            }

            // Frees every character of that party that is found locally.
            var lCharData = m_SelectedItem.m_curData.character_list;
            for (int i = 0; i < lCharData.Count; ++i)
            {
                var charData = WorldData.Instance.m_playerData.GetCharByDataIndex(lCharData[i]);
                if (charData != null)
                {
                    charData.goingAventure = false;
                }
            }

            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, lRewards,
                string.Empty, "보상은 우편함에서 획득 가능합니다.", message);
        }
        else
        {// 실패
            if(res.result == noblesse.Response.Result.INVALID_ADVENTURE)
            {
                CommonMsgBox.ShowToastMessage("탐험을 완료 할 수 없습니다. 잠시 후 다시 시도해주세요.");
            }
            else
            {
                CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_5599"), res.result));
            }
        }

        // The list is fetched again and redrawn whatever the result was.
        GetAdventeureData();
        Draw();
    }

    void OnClickPlayingAdventure()
    {
        CommonMsgBox.close();

        if (m_SelectedItem.m_curData.adventure_flag != AdventureInfo.STATE.Playing)
        {
            m_SelectedItem = null;
            return;
        }

        noblesse.Request req = new noblesse.Request();
        req.command = noblesse.Request.Command.ADVENTURE_END;
        req.adventure_end = new noblesse.Request.AdventureEnd();
        req.adventure_end.adventure_index = m_SelectedItem.m_curIndex;
        // decision_flag 0 is sent for a Playing entry, and both success and failure replies go to
        // OnReciveAdventureCancel.
        req.adventure_end.decision_flag = 0;

        NetworkManager.Instance.Send(req, OnReciveAdventureCancel, OnReciveAdventureCancel);
    }

    void OnReciveAdventureCancel(noblesse.Response res)
    {
        if (res.result == noblesse.Response.Result.SUCCESS)
        {
            // Only on success is the party freed locally. On failure the characters stay marked
            // away. In both cases the list is fetched again.
            var lCharData = m_SelectedItem.m_curData.character_list;
            for (int i = 0; i < lCharData.Count; ++i )
            {
                var charData = WorldData.Instance.m_playerData.GetCharByDataIndex(lCharData[i]);
                if(charData != null)
                {
                    charData.goingAventure = false;
                }
            }
        }
        else if(res.result == noblesse.Response.Result.INVALID_ADVENTURE)
        {
            CommonMsgBox.ShowToastMessage("탐험을 취소 할 수 없습니다. 잠시 후 다시 시도해주세요.");
        }
        else
        {
            CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_5599"), res.result));
        }

        GetAdventeureData();
        Draw();
    }

    void OnGUI()
    {
    }

    /// <summary>
    /// Adds one to four random entries to the cached list. Each entry takes the first condition row
    /// found among up to ten random indices from 1010 to 1043, with a random state and an end time
    /// 5 to 24 seconds ahead.
    /// </summary>
    void CreateDummy()
    {
        int randCount = UnityEngine.Random.Range(1, 5);
        for (int i = 0; i < randCount; ++i )
        {
            for(int j = 0 ; j < 10; ++j)
            {
                int randIndex = UnityEngine.Random.Range(10, 44) + 1000;
                var condition = WorldData.Instance.m_tableLoader.GetAdventureConditionTableData(randIndex);
                if(condition != null)
                {
                    AdventureInfo data = new AdventureInfo();
                    data.adventure_index = condition.tableIndex;
                    data.adventure_flag = (AdventureInfo.STATE)UnityEngine.Random.Range(0, 3);
                    data.end_time = System.DateTime.Now.AddSeconds(UnityEngine.Random.Range(5, 25));

                    WorldData.Instance.m_rankData.AddAdventure(data);
                    break;
                }
            }
        }

        Debug.Log("CreateDummy : " + randCount);

        Draw();
    }

    void ShowHelpUI()
    {
        // Bound to the help button in UiInit.
        Util.CafeLinkHelp(8, 1);
    }
}
