/*
 * A lobby button for one special-package type. On Awake it registers itself in the shared
 * WindowSpecialPackage.m_dicLobbyBtns under m_type, so package views can call Refresh on it later.
 * A click opens the package window at this type. GetPackageInfoKey turns a shop table id into the
 * package id that player package data is keyed by.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialPackageLobbyButton : MonoBehaviour
{
    public WindowSpecialPackage.type m_type;

    public int m_TableId;

    protected NoblessButton m_btn;

    void Awake()
    {
        Init();
    }

    protected virtual void Init()
    {
        m_btn = GetComponent<NoblessButton>();
        m_btn.IsColorChange = false;

        if( null == WindowSpecialPackage.m_dicLobbyBtns )
            WindowSpecialPackage.m_dicLobbyBtns = new Dictionary<WindowSpecialPackage.type, SpecialPackageLobbyButton>();

        // A later button of the same type replaces the earlier one, so each type keeps exactly one
        // registered button.
        if( WindowSpecialPackage.m_dicLobbyBtns.ContainsKey( m_type ) )
            WindowSpecialPackage.m_dicLobbyBtns[ m_type ] = this;
        else
            WindowSpecialPackage.m_dicLobbyBtns.Add( m_type, this );

        Refresh();
    }

    public virtual void Refresh()
    {
    }

    void OnClickBtn()
    {
        WindowSpecialPackage.instance.ShowByType( m_type );
    }

    //샵테이블 정규화로 PackageInfoTable에 샵테이블 아이디를 연결해둠
    //PacakgeInfoTable의 아이템구성은 클라에서 사용하지 않는다.. (운영팀의 데이터관리의 편의와 유사시 복구등을 위해 작업은 해둘 것)
    protected int GetPackageInfoKey( int shopTableID )
    {
        // Falls back to the shop id when no PackageInfo row links to it. For example, shop 2001
        // with no row gives key 2001.
        int key = shopTableID;

        NobTableData.PackageInfoTableData info = Singleton<WorldData>.Instance.m_tableLoader.GetPackageInfoTableDataByShopID( shopTableID );
        if( null != info )
            key = info.package_id;

        return key;
    }
}
