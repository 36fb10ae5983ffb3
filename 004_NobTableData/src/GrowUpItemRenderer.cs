/*
 * One row of a level-reward list. Init fills the level label, the item icon and the item name from
 * the item table, and wires the get button to pass this row back through the owner's callback.
 * setState then sets the button's label, sprite and enabled flag. The owning view reads m_rewardID
 * and m_lv back, both to choose each row's state and to build the claim request.
 */
using UnityEngine;
using System;

public class GrowUpItemRenderer : MonoBehaviour
{
    public enum state { none, disabled, enabled, geted, max }

    Action<GrowUpItemRenderer> m_acGetItem;

    NoblessButton m_btnGet;

    public int m_rewardID;//reward번호
    public int m_lv;//레벨

    public void Init( Action<GrowUpItemRenderer> acGetItem, int lv, int itemIdx, int itemAmount, int rewardID )
    {
        m_acGetItem = acGetItem;
        m_rewardID = rewardID;
        m_lv = lv;

        // Level 1 keeps the plain UiText_780 text. Higher levels format UiText_781 with the
        // number, so lv 5 passes 5 into the format.
        string sLv = LanguageManager.GetText( "UiText_780" );
        if( m_lv > 1 )
        {
            sLv = string.Format( LanguageManager.GetText( "UiText_781" ), m_lv );
        }
        transform.FindChild( "LabelLv" ).GetComponent<UILabel>().text = sLv;

        //아이템 정보뽑아
        NobTableData.ItemTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetItemData( itemIdx );
        if( data == null )
        {
            Debuger.LogError( "item not found " + itemIdx );
            // A missing item returns here, before the icon, the name and m_btnGet are set up.
            return;
        }

        //이미지
        UnityEngine.Transform itemTex = transform.FindChild( "SpriteIcon" );
        itemTex.GetComponent<UISprite>().spriteName = data.iconName;
        itemTex.GetComponent<UISprite>().MakePixelPerfect();
        // The scale is applied after MakePixelPerfect, so the icon shows at 60% of its
        // pixel-perfect size.
        itemTex.localScale = new Vector3( 0.6f, 0.6f, 0.6f );

        //이름
        string name = data.name;
        // An amount of 0 shows the item name alone, with no count suffix.
        if( itemAmount != 0 )
            name += " X" + Util.NumToCommaStr( itemAmount );

        transform.FindChild( "LabelAmount" ).GetComponent<UILabel>().text = name;

        m_btnGet = transform.FindChild( "btnGet" ).GetComponent<NoblessButton>();
        m_btnGet.IsColorChange = false;
        // The click handler is passed as the name string "OnclickBtn", so renaming that method
        // changes what the button reaches.
        m_btnGet.setMethod( gameObject, "OnclickBtn", "", "" );
    }

    void OnclickBtn()
    {
        if( null != m_acGetItem )
            m_acGetItem( this );
    }

    /// <summary>
    /// Only state.enabled turns the button on and gets the enabled sprite. none and max fall to the
    /// default branch, which shows the enum name as the label.
    /// </summary>
    public void setState( state t )
    {
        switch( t )
        {
            case state.disabled:
                m_btnGet.SetLabelKey( "UiText_782" );// 카운트 부족
                break;
            case state.enabled:
                m_btnGet.SetLabelKey( "UiText_783" );// 수령 가능
                break;
            case state.geted:
                m_btnGet.SetLabelKey( "UiText_784" );// 수령 완료
                break;
            default:
                m_btnGet.SetLabel( t + "" );
                break;
        }

        m_btnGet.GetComponent<UISprite>().spriteName = t == state.enabled ? "btn_special_enabled" : "btn_special_disabled";
        m_btnGet.isEnabled = t == state.enabled;
    }

    void OnDestroy()
    {
        // Releases the owner's callback when the row is destroyed.
        m_acGetItem = null;
    }
}
