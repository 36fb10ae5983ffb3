/*
 * A grow-up package view that lists level rewards. Init builds the rows from the account level
 * table, filtered by package type, adds a synthetic level-1 row from the package's first_reward,
 * sorts by level and binds the rows one to one to the GrowUpItemRenderer children. Draw sets each
 * row's state from the player's PackageInfo and level, sets up the buy button, then refreshes the
 * matching lobby badge. Clicking a row sends REWARD_PACKAGE_ITEM. On success, the reward id is
 * added to reward_list and Draw runs again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NetWork;

public class SpecialPackageViewGrowUp : SpecialPackageViewBase
{
    UIScrollView m_scrollView;

    protected List<GrowUpItemRenderer> m_itemList;

    /// <summary>
    /// Before purchase, buying is open only when the level is above m_MinLv and at most m_MaxLv.
    /// </summary>
    public int m_MinLv;
    public int m_MaxLv;

    /// <summary>
    /// Holds the clicked row until the server replies. A second click before the reply replaces it.
    /// </summary>
    GrowUpItemRenderer m_curItem;

    public override void Init( Action acNext )
    {
        base.Init( acNext );

        m_btnBuy.IsColorChange = false;

        m_scrollView = transform.FindChild( "Scroll View" ).GetComponent<UIScrollView>();

        // Inactive renderers are included. Their child order is the order rows are bound in, so it
        // must follow ascending level.
        m_itemList = new List<GrowUpItemRenderer>( transform.GetComponentsInChildren<GrowUpItemRenderer>( true ) );

        List<NobTableData.AccountTableData> l = new List<NobTableData.AccountTableData>();

        foreach( KeyValuePair<int, NobTableData.AccountTableData> tabledKeyPair in Singleton<WorldData>.Instance.m_tableLoader.AccountDic )
        {
            NobTableData.AccountTableData d = tabledKeyPair.Value;

            // The type picks the column that marks a level as rewarding: AC_PackageReward for
            // GrowUp, packageList[N].itemID for GrowUpN. Zero means that level has no reward.
            switch( m_type )
            {
                case WindowSpecialPackage.type.GrowUp:	//tarzan package
                    if( d.AC_PackageReward != 0 )
                        l.Add( d );
                    break;
                case WindowSpecialPackage.type.GrowUp2:	//kingkong package
                    if( d.packageList[ 2 ].itemID != 0 )
                        l.Add( d );
                    break;
                case WindowSpecialPackage.type.GrowUp3:	//pirate package
                    if( d.packageList[ 3 ].itemID != 0 )
                        l.Add( d );
                    break;
                case WindowSpecialPackage.type.GrowUp4:	// 도쿄 - summerlook
                    if( d.packageList[ 4 ].itemID != 0 )
                        l.Add( d );
                    break;
                case WindowSpecialPackage.type.GrowUp5:	// 도쿄 - keyword
                    if( d.packageList[ 5 ].itemID != 0 )
                        l.Add( d );
                    break;
                default:
                    Debug.LogError( "undefined type : " + m_type );
                    // An unknown type returns with no rows bound.
                    return;
            }
        }

        //첫구명시 인덱스 1짜리 0렙 수령용 추가
        NobTableData.PackageInfoTableData info = Singleton<WorldData>.Instance.m_tableLoader.GetPackageInfoTableData( GetPackageInfoKey( m_TableId ) );
        if( null == info )
        {
            Debuger.LogError( "PackageInfoTableData null " + m_TableId + ", " + GetPackageInfoKey( m_TableId ) );
            return;
        }

        // first_reward must expand to exactly one reward row, or Init stops before binding
        // anything.
        List<NobTableData.RewardTableData> rwdList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList( info.first_reward );
        if( rwdList.Count != 1 )
        {
            Debuger.LogError( "list count error : " + rwdList.Count );
            return;
        }

        NobTableData.AccountTableData initData = new NobTableData.AccountTableData();
        // The synthetic row sits at level 1 and takes its amount and item from the single first
        // reward.
        initData.tableIndex = 1;
        initData.AC_PackageReward = rwdList[ 0 ].maxAmount;
        initData.packageList = new List<NobTableData.AccountTableData.packageData>();

        NobTableData.AccountTableData.packageData pData = new NobTableData.AccountTableData.packageData();
        pData.itemID = rwdList[ 0 ].itemIndex;
        pData.amount = rwdList[ 0 ].maxAmount;

        // i runs from 0 to 5 inclusive, giving six entries. Every type's slot index from 2 to 5
        // then resolves to this same pData instance.
        for( int i = 0; i <= 5; i++ )
        {
            initData.packageList.Add( pData );
        }

        l.Add( initData );

        // Sorts by ascending tableIndex, so 20, 1, 5 become 1, 5, 20, and row i lands on renderer
        // i.
        l.Sort( (NobTableData.AccountTableData d1, NobTableData.AccountTableData d2) => { return d1.tableIndex.CompareTo( d2.tableIndex ); } );

        // The counts must match exactly. For example, 8 rewarding table rows plus the synthetic
        // row need 9 renderers.
        if( !l.Count.Equals( m_itemList.Count ) )
        {
            Debuger.LogError( "renderer count missmatch." + m_type + ", tablecount : " + l.Count + ", renderer cnt : " + m_itemList.Count );
            return;
        }

        for( int i = 0; i < l.Count; i++ )
        {
            NobTableData.AccountTableData d = l[ i ];
            GrowUpItemRenderer renderer = m_itemList[ i ];
            switch( m_type )
            {
                case WindowSpecialPackage.type.GrowUp:
                    // GrowUp always uses item index 1, and AC_PackageReward as both the amount and
                    // the reward id. For the synthetic row, that value is the first reward's
                    // maxAmount.
                    renderer.Init( OnClickGetReward, d.tableIndex, 1, d.AC_PackageReward, d.AC_PackageReward );
                    break;
                case WindowSpecialPackage.type.GrowUp2:
                    // The other types take the item id and amount from their slot and use the
                    // level as the reward id, which the lobby badge also checks.
                    renderer.Init( OnClickGetReward, d.tableIndex, d.packageList[ 2 ].itemID, d.packageList[ 2 ].amount, d.tableIndex );
                    break;
                case WindowSpecialPackage.type.GrowUp3:
                    renderer.Init( OnClickGetReward, d.tableIndex, d.packageList[ 3 ].itemID, d.packageList[ 3 ].amount, d.tableIndex );
                    break;
                case WindowSpecialPackage.type.GrowUp4:
                    renderer.Init( OnClickGetReward, d.tableIndex, d.packageList[ 4 ].itemID, d.packageList[ 4 ].amount, d.tableIndex );
                    break;
                case WindowSpecialPackage.type.GrowUp5:
                    renderer.Init( OnClickGetReward, d.tableIndex, d.packageList[ 5 ].itemID, d.packageList[ 5 ].amount, d.tableIndex );
                    break;
                default:
                    Debug.LogError( "undefined type : " + m_type );
                    return;
            }
        }



    }

    protected override void Draw()
    {
        SetTexture( m_type );

        WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_TableId ) );
        if( info != null ) // 구매
        {
            int playerLv = Singleton<WorldData>.Instance.m_playerData.Level;
            m_btnBuy.isEnabled = false;
            m_btnBuy.SetLabelKey( "UiText_776" ); // 구매완료

            for( int i = 0; i < m_itemList.Count; i++ )
            {
                // Each row starts enabled. It becomes geted if its reward id is in reward_list,
                // otherwise disabled if the player is below its level. At level 12, an unclaimed
                // lv 15 row is disabled and an unclaimed lv 10 row is enabled.
                GrowUpItemRenderer.state s = GrowUpItemRenderer.state.enabled; // 수령 가능?
                GrowUpItemRenderer item = m_itemList[ i ];

                for( int k = 0; k < info.reward_list.Count; k++ )
                {
                    if( item.m_rewardID.Equals( info.reward_list[ k ] ) ) // 수령완료
                    {
                        s = GrowUpItemRenderer.state.geted;
                        break;
                    }
                }

                if( s == GrowUpItemRenderer.state.enabled )
                {
                    if( playerLv < item.m_lv )
                        s = GrowUpItemRenderer.state.disabled; // 카운트 부족

                    // Level 1 or lower overrides the level check, so the free row always shows as
                    // received and its button stays off.
                    if( item.m_lv <= 1 ) // 무료 아이템은 체크 없이 완료 표시
                        s = GrowUpItemRenderer.state.geted;
                }

                item.setState( s );
            }
        }
        else // 미구매
        {
            // With m_MinLv 0 and m_MaxLv 30, level 30 can buy and level 31 cannot. The lower bound
            // is exclusive.
            bool isShow = Singleton<WorldData>.Instance.m_playerData.Level > m_MinLv && Singleton<WorldData>.Instance.m_playerData.Level <= m_MaxLv;

            if( !isShow )
            {
                m_btnBuy.isEnabled = false;
                m_btnBuy.SetLabelKey( "UiText_785" ); // 구매불가능
            }
            else
            {
                m_btnBuy.isEnabled = true;

                NobTableData.ShopTableData shopdata = Singleton<WorldData>.Instance.m_tableLoader.GetShopData( m_TableId );
                // On Android, the price shows goodsBuyValue comma-formatted. Elsewhere it shows
                // goodsBuyValueiOS as stored.
                if( SDKManager.isAndroid )
                    m_btnBuy.SetLabel( "￦" + Util.NumToCommaStr( shopdata.goodsBuyValue ) );
                else
                    m_btnBuy.SetLabel( "￦" + shopdata.goodsBuyValueiOS );
            }

            for( int i = 0; i < m_itemList.Count; i++ )
            {
                // Before purchase, every row is shown as not yet claimable.
                m_itemList[ i ].setState( GrowUpItemRenderer.state.disabled ); // 수령불가
            }
        }

        // The sprite follows whichever isEnabled value the branch above set.
        m_btnBuy.GetComponent<UISprite>().spriteName = m_btnBuy.isEnabled ? "BTN_002" : "BTN_004";

        if( null == WindowSpecialPackage.m_dicLobbyBtns )
            WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();

        // Keeps the lobby badge count in step with the new row states, but only if a button for
        // this type has registered.
        if( WindowSpecialPackage.m_dicLobbyBtns.ContainsKey( m_type ) )
        {
            WindowSpecialPackage.m_dicLobbyBtns[ m_type ].Refresh();
        }
    }

    void OnClickGetReward( GrowUpItemRenderer item )
    {
        m_curItem = item;
        noblesse.Request request = new noblesse.Request();

        request.command = noblesse.Request.Command.REWARD_PACKAGE_ITEM;
        request.reward_package_item = new noblesse.Request.RewardPackageItem();
        // The request carries the package key rather than the shop id, plus the clicked row's
        // reward id.
        request.reward_package_item.package_item = GetPackageInfoKey( m_TableId );
        request.reward_package_item.reward_id = m_curItem.m_rewardID;
        Singleton<NetworkManager>.Instance.Send( request, OnReciveRewardPackageItem );
    }

    void OnReciveRewardPackageItem( noblesse.Response res )
    {
        // Results other than success change nothing here.
        if( res.result == noblesse.Response.Result.SUCCESS )
        {
            WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_TableId ) );
            // The guard keeps reward_list from getting a duplicate id. After adding,
            // SetPackageInfo stores the list and Draw reruns, which also refreshes the lobby
            // badge.
            if( info.reward_list.Contains( m_curItem.m_rewardID ) )
            {
                Debuger.LogError( "already recived : " + m_curItem.m_rewardID );
            }
            else
            {
                info.reward_list.Add( m_curItem.m_rewardID );
                Singleton<WorldData>.Instance.m_playerData.SetPackageInfo( info );

                CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_786" ) );

                Draw();
            }

            // This runs on any success, including the already-received path. It flags the lobby
            // present list for refresh and updates the top menu's post icon with that flag.
            if( EventLobbyPresent.instance != null )
            {
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon( EventLobbyPresent.instance.IsRefresh );
            }
        }
    }

    protected override void setActive( bool b )
    {
        base.setActive( b );

        if( b )
        {
            // Resets the scroll view to its start each time the view is shown.
            m_scrollView.SetDragAmount( 0, 0, false );
        }
    }
}
