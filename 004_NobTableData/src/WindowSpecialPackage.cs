/*
 * Hosts every special-package view under its "using" child, keyed by each view's type. On lobby
 * entry it queues the lobby-flagged views that are showable today and shows them one at a time.
 * Each non-forced close calls CheckNext, which shows the next view or, once the queue is empty,
 * hides the window and lets the lobby UI continue. ShowByType instead forces one view open and
 * closes the others. A static map of lobby buttons per type is shared with the views, which
 * refresh their button after drawing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WindowSpecialPackage : MonoBehaviour
{
    public static WindowSpecialPackage instance;

    Dictionary<type, SpecialPackageViewBase> m_dicView;
    Queue<SpecialPackageViewBase> m_showableList;

    public enum type
    {
        None,
        GrowUp,
        Daily,
        crm,
        SpecialAttend,
        XXXXXXXXXXX1,
        package_1,
        package_2,
        package_3,
        package_4,
        XXXXXXXXXXX3,
        GrowUp2,
        Daily2,
        package_6,
        package_7,
        package_8,
        package_9,
        package_10,
        Seasonal_3_2,
        GrowUp3,
        ImsuiPack,
        Honor,
        StoryPack,
        ChallengePack,
        BeginnerPack,
        Seasonal_3,
        GrowUp4,
        Fragments,
        Seasonal_1,
        Seasonal_2,
        DayPack_1,
        GrowUp5,
        CostumePackage,
        temp_1,
        temp_2,
        temp_3,
        temp_4,
        temp_5,
        max,
    }

    public void UiInit()
    {
        // The static instance is set here, so a forced view that closes the window needs UiInit to
        // have run first.
        instance = this;

        m_dicView = new Dictionary<type, SpecialPackageViewBase>();

        SpecialPackageViewBase[] spList = transform.FindChild("using").GetComponentsInChildren<SpecialPackageViewBase>(true);

        // Views start hidden, and Dictionary.Add throws if two views share a type.
        foreach(SpecialPackageViewBase sv in spList)
        {
            sv.Init(CheckNext);
            m_dicView.Add(sv.m_type, sv);
            sv.gameObject.SetActive(false);
        }

        Transform tr = transform.FindChild("BtnLootBox");
        if (tr != null)
        {
            tr.GetComponent<NoblessButton>().setMethod(gameObject, "ShowLootBoxArticle", string.Empty, string.Empty);
            tr.GetComponent<NoblessButton>().IsColorChange = true;
        }

        Close();
    }

    void OnDestroy()
    {
        instance = null;

        if(m_dicView != null)
        {
            m_dicView.Clear();
            m_dicView = null;
        }

        if(m_showableList != null)
        {
            m_showableList.Clear();
            m_showableList = null;
        }

        if(m_dicLobbyBtns != null)
        {
            m_dicLobbyBtns.Clear();
            m_dicLobbyBtns = null;
        }
    }
    
    #region api
    public void ShowByLobby()
    {
        // In CBT builds nothing is queued, and LobbyUIManager.CheckNext is not called from here.
        if (!ContentsDefine.isCBT)
		{
            m_showableList = new Queue<SpecialPackageViewBase>();
            foreach (var v in m_dicView)
            {
                if (v.Value.m_isShowLobby && v.Value.isShowAble())
                {
                    m_showableList.Enqueue(v.Value);
                }
            }

            CheckNext();
        }
    }

    public void ShowByType(type t)
    {
        foreach(var v in m_dicView)
        {
            // The window is shown only if a view of that type exists; otherwise every view is
            // closed and the window stays as it was.
            if(v.Key == t)
            {
                v.Value.Show(true);
                this.Show();
            }
            else
            {
                v.Value.Close();
            }
        }
    }

    public SpecialPackageViewBase GetView(type t)
    {
        if (m_dicView.ContainsKey(t))
        {
            return m_dicView[t];
        }

        return null;
    }

    public static Dictionary<type, SpecialPackageLobbyButton> m_dicLobbyBtns = new Dictionary<type, SpecialPackageLobbyButton>();
    #endregion

    public void CheckNext()
    {
        if(m_showableList != null && m_showableList.Count > 0)
        {
            // The window is activated, then the view is shown with isForce false, so closing that
            // view comes back here through its callback.
            Show();
            SpecialPackageViewBase spv = m_showableList.Dequeue();
            spv.Show(false);
        }
        else
        {
            Close();
            if (LobbyUIManager.Instance)
            {
                LobbyUIManager.Instance.CheckNext();
            }
        }
    }

    /// <summary>
    /// Returns false after closing the first active view; returns true when no view was open.
    /// </summary>
    public bool closebyBackButton()
    {
        foreach (var v in m_dicView)
        {
            if (v.Value.gameObject.activeSelf)
            {
                v.Value.OnClickClose();
                return false;
            }
        }
        return true;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    private void ShowLootBoxArticle()
    {
        LobbyUIManager.Instance.ShowLootBoxArticle();
    }

    #region class
    /// <summary>
    /// A local copy of a bought-package entry; Convert may also grant the package's daily buff.
    /// </summary>
    public class PackageInfo : noblesse.Response.GetBuyPackageItem.PackageInfo
    {
        public List<int> reward_list = new List<int>();

        public static PackageInfo Convert(noblesse.Response.GetBuyPackageItem.PackageInfo info)
        {
            PackageInfo pkInfo = new PackageInfo();
            pkInfo.buy_cnt = info.buy_cnt;
            pkInfo.daily_buff = info.daily_buff;
            pkInfo.package_item = info.package_item;
            pkInfo.remain_day = info.remain_day;
            pkInfo.daily_cnt = info.daily_cnt;
            pkInfo.reward_list = new List<int>();

            for(int i = 0; i < info.reward_list.Count; i++)
            {
                pkInfo.reward_list.Add(info.reward_list[i]);
            }
                        
            // The buff is added only when remain_day is 0 or more, daily_buff is nonzero and its
            // buff table row exists. Its duration is the number of seconds until the next local
            // midnight, for example 5400 at 22:30.
            if(pkInfo.remain_day >= 0 && pkInfo.daily_buff != 0)
            {
                NobTableData.AccountBuffTableData abTd = Singleton<WorldData>.Instance.m_tableLoader.GetAccountBuffTableData(pkInfo.daily_buff);

                if(abTd != null)
                {
                    DateTime tommorow = DateTime.Now.AddDays(1);
                    DateTime tommorowMidNight = new DateTime(tommorow.Year, tommorow.Month, tommorow.Day, 0, 0, 0);
                    TimeSpan timespan = tommorowMidNight - DateTime.Now;

                    Singleton<WorldData>.Instance.m_playerData.AddAccountBuff(pkInfo.daily_buff, (float)timespan.TotalSeconds, (float)abTd.value, pkInfo.reward_list);
                }
            }

            return pkInfo;
        }
    }
    #endregion
}
