/*
 * A full-screen package view whose buy button closes the view instead of buying. Its Draw only
 * sets the texture.
 */
using UnityEngine;
using System;

// 인트로 화면처럼 통째로 뜨는 패키지
public class SpecialPackageViewFirst : SpecialPackageViewBase
{
    public override void Init( Action acNext )
    {
        base.Init( acNext );

        m_btnBuy.setMethod( gameObject, "OnClickClose", "", "" );

        m_isShowLobby = true;
    }

    protected override void Draw()
    {
        SetTexture( m_type );
    }
}
