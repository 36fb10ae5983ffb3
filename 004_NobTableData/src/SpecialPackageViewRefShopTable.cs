/*
 * A package view tied to one shop table row. It shows the price, disables the buy button once
 * buy_cnt reaches buyMax, and gates closing. When m_isCheckClose is set and the package is still
 * buyable, closing first shows a two-button confirm. Confirming stores today's day of the month in
 * prefs under the type key, which SpecialPackageViewDayPack reads, and then closes. isShowAble
 * adds the buyable check to the base rule.
 */
using UnityEngine;
using System;

public class SpecialPackageViewRefShopTable : SpecialPackageViewBase
{
    public bool m_isCheckClose;
    bool isCloseAble;

    public override void Init( Action acNext )
    {
        base.Init( acNext );

        m_btnBuy.IsColorChange = false;

        NobTableData.ShopTableData shopdata = Singleton<WorldData>.Instance.m_tableLoader.GetShopData( m_TableId );
        // A missing shop row leaves the buy label as it was.
        if( shopdata == null )
        {
            return;
        }

        if( SDKManager.isAndroid )
            m_btnBuy.SetLabel( "￦" + Util.NumToCommaStr( shopdata.goodsBuyValue ) );
        else
            m_btnBuy.SetLabel( "￦" + shopdata.goodsBuyValueiOS );
    }

    void showNotiPopup()
    {
        CommonMsgBox.ShowMsgBox( ButtonType.TWOBUTTON, LanguageManager.GetText( "UiText_787" ), 26, gameObject, "OnClickPopup", null, "CloseWindow", UIWidget.Pivot.Center );
    }

    void OnClickPopup()
    {
        CommonMsgBox.close();
        // Set before OnClickClose so that call closes the view instead of reopening the popup.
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

    /// <summary>
    /// Closes through the base, bypassing the confirm gate.
    /// </summary>
    void Close()
    {
        base.OnClickClose();
    }

    protected override void Draw()
    {
        base.Draw();

        SetTexture( m_type );

        WindowSpecialPackage.PackageInfo info =
            Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_TableId ) );

        bool isAble = isBuyable();

        m_btnBuy.isEnabled = isAble;
        if( !isAble )
        {
            m_btnBuy.SetLabelKey( "UiText_776" ); //1회성 스페셜 패키지 구매완료       
        }
        m_btnBuy.GetComponent<UISprite>().spriteName = isAble ? "BTN_002" : "BTN_004";

        // With m_isCheckClose true and the package buyable, this is false and closing shows the
        // popup. If either is false, closing is direct.
        isCloseAble = ( m_isCheckClose && isBuyable() ) == false;//닫을수있는지 체크

        m_toggle.value = !m_toggle.gameObject.activeSelf;
    }

    // 1회성 스페셜 패키지 구매는 UI를 띄우는지를
    public bool isBuyable()
    {
        WindowSpecialPackage.PackageInfo info =
            Singleton<WorldData>.Instance.m_playerData.GetPackageInfo( GetPackageInfoKey( m_TableId ) );

        NobTableData.ShopTableData shopdata = Singleton<WorldData>.Instance.m_tableLoader.GetShopData( m_TableId );

        // No info means the package was never bought, so it is buyable. Otherwise it compares
        // buy_cnt with buyMax: with buyMax 1, buy_cnt 1 gives false.
        bool isAble = info == null || ( info.buy_cnt < shopdata.buyMax );
        return isAble;
    }

    public override bool isShowAble()
    {
        return base.isShowAble() && isBuyable();
    }
}
