/*
 * Fetches the secret dungeon list from the server, keeps it in infoList, and draws it into a pool
 * of row renderers with user-chosen sorting. Init must precede GetData: it sets the static
 * Instance, prepares and hides the template rows, and wires both sort buttons. GetData requests
 * the list on first use and redraws cached data for 30 seconds after the last list arrived. After
 * that it asks through CHECK_UPDATE whether to refetch. Draw sorts the data, fills the rows, hides
 * the rest, and selects the first row so the stage info shows its rewards and monsters.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using noblesse;


public class SecretListWidget : MonoBehaviour {

    public static SecretListWidget Instance;
	private UIScrollView scrollview;
	private UIGrid grid;
    private List<SecretListItemRenderer> items;

    #region Sort 버튼
    private NoblessButton btnSort;    // 정렬 버튼
    private NoblessButton btnOrder;   // 정렬순
    /// <summary>
    /// Starts true, so the default view is the join-flag order reversed, which puts open dungeons
    /// first.
    /// </summary>
    private bool isDecendingSort = true;   // 흐림차순 정렬?
    #endregion

    private DateTime lastRefreshTime;   // 마지막 갱신 시간
    private bool isFirstShow = true;    // 최초 표시?

    private List<SecretDungeonData> infoList;
    /// <summary>
    /// False sorts by join_flag; true sorts by end time.
    /// </summary>
    private bool isTimeSort;

    public List<SecretListItemRenderer> Items
    {
        get
        {
            return items;
        }
    }

    public void Init()
    {
        Instance = this;
        infoList = new List<SecretDungeonData>();

        scrollview = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        grid = scrollview.transform.FindChild("Grid").GetComponent<UIGrid>();
        items = new List<SecretListItemRenderer>(grid.transform.GetComponentsInChildren<SecretListItemRenderer>());

        items.ForEach(delegate(SecretListItemRenderer item)
        {
            item.Init();
            item.gameObject.SetActive(false);
        });

        // 미소굴 정렬 버튼 초기화
        btnSort = transform.FindChild("btnSort").GetComponent<NoblessButton>();
        // Both buttons share one handler, which tells them apart by comparing the clicked button's
        // component with btnSort.
        btnSort.setMethod(gameObject, "OnClickSort");
        btnOrder = transform.FindChild("btnOrder").GetComponent<NoblessButton>();
        btnOrder.setMethod(gameObject, "OnClickSort");

        SetBtnLabel();
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    private void OnClickSort(GameObject go)
    {
        if (go.GetComponent<NoblessButton>().Equals(btnSort))
        {
            isTimeSort = !isTimeSort;
        }
        else
        {
            isDecendingSort = !isDecendingSort;
        }

        SetBtnLabel();
        Draw();
    }

    private void SetBtnLabel()
    {
        string strValue = (isTimeSort ? "UiText_344" : "UiText_345");
        btnSort.SetLabel(LanguageManager.GetText(strValue));

        strValue = (isDecendingSort ? "UiText_346" : "UiText_347");
        btnOrder.SetLabel(LanguageManager.GetText(strValue));
    }

    private void AddItem(int cnt)
    {
        if(items == null)
        {
            Debuger.LogError("items is null");
            return;
        }
        int count = items.Count;
        // The loop runs through cnt inclusive, so the pool ends with at least cnt + 1 rows; 3 rows
        // and a cnt of 5 clone three, for 6 in all. Clones copy items[0], which must exist.
        for (int i = count; i <= cnt; ++i)
        {
            SecretListItemRenderer temp = (Instantiate(items[0]) as SecretListItemRenderer).GetComponent<SecretListItemRenderer>();
            temp.transform.parent = grid.transform;
            temp.transform.localScale = Vector3.one;
            temp.Init();
            items.Add(temp);
        }

        grid.Reposition();
        scrollview.ResetPosition();
    }

    private void Draw()
    {
        AddItem(infoList.Count);

        // In time mode later end times come first; otherwise join_flag ascending puts false before
        // true. The reverse below then flips either order. List.Sort is not stable, so rows with
        // equal keys may swap between draws.
        infoList.Sort(delegate(SecretDungeonData d1, SecretDungeonData d2)
        {
            if (isTimeSort)
            {
                return d2.endTime.CompareTo(d1.endTime);
            }
            else
            {
                return d1.info.join_flag.CompareTo(d2.info.join_flag);
            }
        });

        if (isDecendingSort)
            infoList.Reverse();


        for (int i = 0; i < infoList.Count; i++)
        {
            items[i].SetData(infoList[i]);
            items[i].gameObject.SetActive(true);
        }

        for (int i = infoList.Count; i < items.Count; i++)
        {
			items[i].gameObject.SetActive(false);
        }

        // The first row's click handler is called directly so the stage info follows the
        // selection; with no rows or no map data the reward widget is cleared instead.
        if(infoList.Count > 0 && items[0].mapinfo != null)
        {
            items[0].GetComponent<UIToggle>().Set(true);
            items[0].OnClickSercet();
        }
        else
        {
            WindowStageInfo.instace.SetRewardWidget(null);
        }

        grid.Reposition();
    }


    public void GetData()
    {
        if(isFirstShow)
        {
            OnSendSecretDungeonList();
            isFirstShow = false;
            return;
        }

        // 갱신 대기 시간은 30초
        if( (DateTime.Now - lastRefreshTime).TotalSeconds < 30f)
        {
            Draw();
        }
        else
        {
            // Surplus rows are hidden before the reply arrives; the remaining rows keep their old
            // content until Draw.
            for (int i = infoList.Count; i < items.Count; i++)
            {
                items[i].gameObject.SetActive(false);
            }
            CheckUpdate();
        }
    }

    private void OnSendSecretDungeonList()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = Request.Command.SECRET_DUNGEON_LIST;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveGetData, null, true);
    }

    private void OnReciveGetData(noblesse.Response res)
    {
        infoList.Clear();
        for (int i = 0; i < res.secret_dungeon_list.dungeon_list.Count; ++i)
        {
            var info = new SecretDungeonData();
            info.info = res.secret_dungeon_list.dungeon_list[i];
            // remain_time becomes an absolute realtimeSinceStartup deadline, which the rows count
            // down against.
            info.endTime = (int)Time.realtimeSinceStartup + res.secret_dungeon_list.dungeon_list[i].remain_time;
            infoList.Add(info);
        }

        lastRefreshTime = DateTime.Now;
        // A reply that arrives while the panel is hidden is still stored, and it is drawn on the
        // next GetData.
        if (gameObject != null && gameObject.activeSelf)
        {
            Draw();
        }
    }

    private void CheckUpdate()
    {
        noblesse.Request req = new noblesse.Request();
        req.command = Request.Command.CHECK_UPDATE;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveCheckUpdate, null, true);
    }

    private void OnReciveCheckUpdate(noblesse.Response res)
    {
        if (res.check_update.sercret_update)
        {
            noblesse.Request req = new noblesse.Request();
            req.command = Request.Command.SECRET_DUNGEON_LIST;
            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveGetData, null, true);
        }
        else
        {
            Debuger.Log("unchange secret list");
            Draw();
        }
        // The update reply also refreshes the stored check state and the present list, and shows
        // the post icon whenever the post count is not zero.
        Singleton<WorldData>.Instance.m_playerData.CheckUpdate = res.check_update;
        EventLobbyPresent.instance.UpdatePresentList();
        LobbyUIManager.Instance.topMenu.SetPostIcon(Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
    }

    /// <summary>
    /// True when at least one dungeon has join_flag set; false for an empty list.
    /// </summary>
    public bool CheckSecretOpen()
    {
        for(int i = 0;i < infoList.Count; ++i)
        {
            if (infoList[i].info.join_flag)
                return true;
        }
        return false;
    }
}
