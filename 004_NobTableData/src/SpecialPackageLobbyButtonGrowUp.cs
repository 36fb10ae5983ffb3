/*
 * The lobby badge for the grow-up packages. Once a package is bought, Refresh counts the level
 * rewards the player can claim now and shows that count on the noti object. The badge hides once
 * the player's level is at or past the last rewarding level and nothing is left unclaimed.
 * SpecialPackageViewGrowUp.Draw calls Refresh on this registered button after reward states
 * change.
 */
using UnityEngine;
using System;

public class SpecialPackageLobbyButtonGrowUp : SpecialPackageLobbyButton
{
    GameObject m_oNoti;
    UILabel m_lbNotiCnt;

    protected override void Init()
    {
        // base.Init already calls the virtual Refresh, which runs this override before m_oNoti is
        // found. The null checks below cover that first call, and the call after setup redraws
        // with the fields in place.
        base.Init();

        m_oNoti = transform.FindChild( "noti" ).gameObject;
        m_lbNotiCnt = m_oNoti.GetComponentInChildren<UILabel>();
        m_oNoti.SetActive( false );

        Refresh();
    }

    public override void Refresh()
    {
        base.Refresh();

        WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_TableId ) );
        bool isShow = null != info;
        int cnt = 0;

        if( isShow )//구매했을때만
        {
            var primitr = Singleton<WorldData>.Instance.m_tableLoader.AccountDic.GetEnumerator();
            int playerLv = Singleton<WorldData>.Instance.m_playerData.Level;
            int maxLv = 0;

            while( primitr.MoveNext() )
            {
                NobTableData.AccountTableData tableLv = primitr.Current.Value;
                int rewardingPackage = tableLv.AC_PackageReward;
                // For GrowUp, AC_PackageReward is both the "has reward" flag and the reward id.
                // Other types take the flag from packageList slot N and use tableIndex as the
                // reward id, matching the ids the grow-up view gives its rows.
                int tableIdx = tableLv.AC_PackageReward;

                switch( m_type )
                {
                    case WindowSpecialPackage.type.GrowUp:
                        break;
                    case WindowSpecialPackage.type.GrowUp2:
                        rewardingPackage = tableLv.packageList[ 2 ].itemID;
                        tableIdx = tableLv.tableIndex;
                        break;
                    case WindowSpecialPackage.type.GrowUp3:
                        rewardingPackage = tableLv.packageList[ 3 ].itemID;
                        tableIdx = tableLv.tableIndex;
                        break;
                    case WindowSpecialPackage.type.GrowUp4:
                        rewardingPackage = tableLv.packageList[ 4 ].itemID;
                        tableIdx = tableLv.tableIndex;
                        break;
                    case WindowSpecialPackage.type.GrowUp5:
                        rewardingPackage = tableLv.packageList[ 5 ].itemID;
                        tableIdx = tableLv.tableIndex;
                        break;
                    default:
                        Debuger.LogError( "undefined type ! " + m_type );
                        break;
                }

                if( rewardingPackage != 0 )
                {
                    // maxLv ends as the tableIndex of the last rewarding row reached in dictionary
                    // enumeration order.
                    maxLv = tableLv.tableIndex;
                    // A row counts if it is unclaimed and its level is reached. With level 10,
                    // rewarding rows 5, 10 and 20, and 5 already claimed, cnt is 1 and maxLv is
                    // 20.
                    if( info.reward_list.Contains( tableIdx ) == false && tableLv.tableIndex <= playerLv )
                    {
                        cnt++;
                    }
                }
            }

            // The badge is hidden only when both hold. In the example above, cnt is 1, so it stays
            // shown.
            isShow = !(playerLv >= maxLv && cnt == 0);
        }

        if( null != m_oNoti )
        {
            m_oNoti.SetActive( isShow );
        }

        if( null != m_lbNotiCnt )
        {
            // The count text is written even when the badge is hidden.
            m_lbNotiCnt.text = "" + cnt;
        }
    }
}
