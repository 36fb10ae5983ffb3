/*
 * A daily package view built on the shop-table view. It adds a row of attendance marks and a
 * once-per-day show check. Draw lights the first daily_cnt marks. isShowAble requires the day
 * stored in prefs, which the base's close confirmation writes, to differ from today, and the
 * package to be buyable unless isIgnoreBuyCheck is set.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class SpecialPackageViewDayPack : SpecialPackageViewRefShopTable
{
    public bool isIgnoreBuyCheck = false;

    public List<UISprite> m_attendMark = null;

    public override void Init( Action acNext )
    {
        base.Init( acNext );

        // Inactive sprites are included because marks are hidden with SetActive. Every UISprite
        // under Group counts as a mark.
        m_attendMark = new List<UISprite>( transform.FindChild("Group").GetComponentsInChildren<UISprite>( true ) );

    }

    public bool isShowAbleOv()
    {
        int playerDayOfYear = BetterPlayerPrefs.GetInt( PlayerPrefsDefine.prefixSpecialPackage + m_type, 0 );
        // Compares the day of the month, not the day of the year. A stored 14 on the 14th returns
        // false. The default 0 never equals a Day value (1–31), so the check passes until a day is
        // stored.
        if( playerDayOfYear != System.DateTime.Now.Day )
            return true;

        return false;
    }

    // 일별패키지를 체크하여 UI를 열지 결정
    public override bool isShowAble()
    {
        return isShowAbleOv() && ( isBuyable() || isIgnoreBuyCheck );
    }
    protected override void Draw()
    {
        base.Draw();

        WindowSpecialPackage.PackageInfo info =
            Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_TableId ) );

        int imgSize = m_attendMark.Count;
        int playerGetCnt = 0;
        if( info != null )
            playerGetCnt = info.daily_cnt;

        for( int i = 0; i < imgSize; ++i )
        {
            // With 7 marks and daily_cnt 3, marks 0 to 2 are shown and 3 to 6 are hidden.
            m_attendMark[ i ].gameObject.SetActive( i < playerGetCnt );
        }


    }
}
