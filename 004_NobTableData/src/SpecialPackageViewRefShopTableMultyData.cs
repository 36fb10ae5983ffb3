/*
 * A package view offering several shop rows at once, with one purchase button per id in
 * m_tableids. Init maps each button to its table id and sets its price. OnClickBuy copies the
 * clicked button's id into m_TableId before the base purchase runs, so the base acts on that row.
 * Draw updates each button's look and remaining count. The package counts as buyable while any row
 * is. Closing uses the same confirm gate as the single-row view, and an optional shop button
 * confirms and then opens the special shop.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SpecialPackageViewRefShopTableMultyData : SpecialPackageViewBase
{
    public bool m_isCheckClose;
    public bool isIgnoreBuyCheck = false;
    bool isCloseAble;
    public List<int> m_tableids;

    Dictionary<NoblessButton, int> m_dicTableRefBtn;

    public override void Init( Action acNext )
    {
        base.Init( acNext );

        // If present, btnMoveShop takes over m_btnClose and is routed to OnClickMoveShop.
        UnityEngine.Transform t3RotBtn = transform.FindChild( "btnMoveShop" );
        if( t3RotBtn != null )
        {
            m_btnClose = t3RotBtn.GetComponent<NoblessButton>();
            m_btnClose.setMethod( gameObject, "OnClickMoveShop", "", "" );
        }

        m_dicTableRefBtn = new Dictionary<NoblessButton, int>();

        for( int i = 0; i < m_tableids.Count; i++ )
        {
            // Buttons are found by exact name, "btnPurchase (0)", "btnPurchase (1)" and so on.
            // Index i pairs with m_tableids[i].
            NoblessButton btn = transform.FindChild( "btnPurchase (" + i + ")" ).GetComponent<NoblessButton>();
            btn.setMethod( gameObject, "OnClickBuy", "", "" );
            btn.IsColorChange = false;

            int tableid = m_tableids[ i ];
            // A button already mapped keeps its first table id.
            if( m_dicTableRefBtn.ContainsKey( btn ) )
            {
                Debuger.LogError( "duplicate key! : " + tableid );
            }
            else
            {
                m_dicTableRefBtn.Add( btn, tableid );
                NobTableData.ShopTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetShopData( tableid );
                if( data != null )
                {
                    if( SDKManager.isAndroid )
                        btn.SetLabel( "￦" + Util.NumToCommaStr( data.goodsBuyValue ) );
                    else
                        btn.SetLabel( "￦" + data.goodsBuyValueiOS );
                }
                else
                {
                    Debuger.LogError( "shop data not found : " + tableid );
                }
            }
        }
    }

    void showNotiPopup()
    {
        CommonMsgBox.ShowMsgBox( ButtonType.TWOBUTTON, LanguageManager.GetText( "UiText_787" ), 26, gameObject, "OnClickPopup", null, "CloseWindow", UIWidget.Pivot.Center );
    }

    void OnClickPopup()
    {
        CommonMsgBox.close();
        isCloseAble = true;
        BetterPlayerPrefs.SetInt( PlayerPrefsDefine.prefixSpecialPackage + m_type, System.DateTime.Now.Day );
        OnClickClose();
    }

    override public void OnClickClose()
    {
        if( isCloseAble == true )
            Close();
        else
        {
            showNotiPopup();
        }
    }

    void Close()
    {
        base.OnClickClose();
    }

    protected override void Draw()
    {
        base.Draw();

        SetTexture( m_type );

        for( int i = 0; i < m_tableids.Count; i++ )
        {
            // The button is found by name again on each Draw, with the same index pairing as Init.
            NoblessButton btn = transform.FindChild( "btnPurchase (" + i + ")" ).GetComponent<NoblessButton>();
            WindowSpecialPackage.PackageInfo info = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_tableids[ i ] ) );
            NobTableData.ShopTableData shopdata = Singleton<WorldData>.Instance.m_tableLoader.GetShopData( m_tableids[ i ] );
            // The same rule as the single-row view, applied per row.
            bool isAble = info == null || ( info.buy_cnt < shopdata.buyMax );


            // Buyable buttons get a brown gradient on their label text. Sold-out buttons get
            // black.
            btn.transform.GetComponentInChildren<UILabel>().gradientBottom = isAble ? new Color( 0.56f, 0.42f, 0.25f ) : Color.black;

            btn.GetComponent<UISprite>().spriteName = isAble ? "BTN_091" : "BTN_094";
            btn.isEnabled = isAble ? true : false;
            // This holds exactly when isAble is false, so sold-out buttons get the completed
            // label.
            if( info != null && info.buy_cnt >= shopdata.buyMax )
            {
                btn.SetLabelKey( "UiText_776" ); //1회성 스페셜 패키지 구매완료       
            }

            Transform cntTrans = btn.transform.FindChild( "LabelCount" );
            if( cntTrans != null )
            {
                UILabel cntLb = cntTrans.GetComponent<UILabel>();
                if( cntLb != null )
                {
                    string msg = string.Empty;
                    if( isAble )
                    {
                        int buyCnt = 0;
                        if( info != null )
                            buyCnt = info.buy_cnt;

                        // Shows the buys left. With buyMax 3 and buy_cnt 1, it shows 2. Sold-out
                        // rows get an empty string.
                        msg = "구매가능횟수\n" + (shopdata.buyMax - buyCnt);
                    }
                    cntLb.text = msg;
                }
            }
           
        }

        // isBuyable here is the any-row check, so one open row is enough to require the confirm
        // popup.
        isCloseAble = ( m_isCheckClose && isBuyable() ) == false;//닫을수있는지 체크
    }
    protected override void OnClickBuy( GameObject go )
    {
        NoblessButton btn = go.GetComponent<NoblessButton>();
        if( !m_dicTableRefBtn.ContainsKey( btn ) )
        {
            Debuger.LogError( "not found key : " + btn );
            return;
        }

        // m_TableId keeps the last clicked id after the purchase, for base members that read it.
        m_TableId = m_dicTableRefBtn[ btn ];
        base.OnClickBuy( go );
    }

    public bool isBuyable()
    {
        //OR 연산임
        for( int i = 0; i < m_tableids.Count; i++ )
        {
            WindowSpecialPackage.PackageInfo info =
            Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_tableids[ i ] ) );

            NobTableData.ShopTableData shopdata = Singleton<WorldData>.Instance.m_tableLoader.GetShopData( m_tableids[ i ] );

            bool isAble = info == null || ( info.buy_cnt < shopdata.buyMax );
            if( isAble )
                return true;
        }

        return false;
    }

    // 1회성 스페셜 패키지에서 UI를 보여줄지 결정
    public override bool isShowAble()
    {
        // isIgnoreBuyCheck lets the view show even when every row is sold out.
        return base.isShowAble() && ( isBuyable() || isIgnoreBuyCheck );
    }

    void OnClickMoveShop()
    {
        // Runs the confirm path first, storing today's day and closing this view. The shop type is
        // then set before Open is called.
        OnClickPopup();

        LobbyUIManager.Instance.m_lobbyPopupBox.
    m_naviShopType = NobDefine.SHOP_TYPE.SPICALSHOP;

        LobbyUIManager.Instance.Open( NobDefine.UI_Type.Shop );
    }
}
