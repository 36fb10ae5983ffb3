/*
 * Editor for a mark made of a background sprite and a symbol sprite. Init wires two pickers of
 * five buttons each with previous and next paging, plus change and close buttons, then hides the
 * panel. Show resets the selection to Background_0 and Symbol_0 and can also show the dark image
 * and the change and close buttons. A picker press copies that button's sprite name into the mark.
 * The chosen numbers are read back by parsing the digits after the underscore in those names, and
 * OnChangeBox closes the panel and calls OnGarmunManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetGarmunMark : MonoBehaviour {
	
	private Transform m_transform;


	private UISprite m_markBackground;
	private UISprite m_markSymbol;

	List<NoblessButton> list_background;
	private NoblessButton m_btnBackgroundPre;
	private NoblessButton m_btnBackgroundNext;
	private int m_background_page = 1;

	List<NoblessButton> list_symbol;
	private NoblessButton m_btnSymbolPre;
	private NoblessButton m_btnSymbolNext;
	private int m_symbol_page = 1;

	private NoblessButton m_btnChange;

	private NoblessButton m_btnClose;

	private Transform m_darkImage;


	public void Init(){
		this.m_transform = this.transform;


		this.m_markBackground 	= this.m_transform.FindChild("MarkBackground").GetComponent< UISprite >();
		this.m_markSymbol 		= this.m_transform.FindChild("MarkSymbol").GetComponent< UISprite >();


		this.list_background 	= new List<NoblessButton> ();
		this.list_symbol 		= new List<NoblessButton> ();

		this.m_btnBackgroundPre = this.m_transform.FindChild("SelectBackground/BtnPre").GetComponent< NoblessButton >();
		this.m_btnBackgroundPre.setMethod( this.gameObject , "PreBackgroundBtn" , string.Empty , string.Empty );

		this.m_btnBackgroundNext = this.m_transform.FindChild("SelectBackground/BtnNext").GetComponent< NoblessButton >();
		this.m_btnBackgroundNext.setMethod( this.gameObject , "NextBackgroundBtn" , string.Empty , string.Empty );

		// The five buttons start on page 1, Background_0 to Background_4; paging later renames
		// these same five buttons rather than creating new ones.
		for (int i = 0; i < 5; ++i) {
			NoblessButton btnMarkBG = this.m_transform.FindChild ("SelectBackground/markBG_" + (i + 1)).GetComponent< NoblessButton >();
			btnMarkBG.setMethod (this.gameObject, "ChangeBackgroundBtn", string.Empty, string.Empty);
			btnMarkBG.GetComponent<UISprite> ().spriteName = Util.CombineString ("Background_", i.ToString());
			btnMarkBG.GetComponent<UISprite> ().MakePixelPerfect ();
			// MakePixelPerfect sets the sprite's native size, so the scale is applied after it;
			// the paging methods repeat both steps.
			btnMarkBG.transform.localScale = Vector3.one * 0.5f;

			list_background.Add (btnMarkBG);
		}



		this.m_btnSymbolPre = this.m_transform.FindChild("SelectSymbol/BtnPre").GetComponent< NoblessButton >();
		this.m_btnSymbolPre.setMethod( this.gameObject , "PreSymbolBtn" , string.Empty , string.Empty );

		this.m_btnSymbolNext = this.m_transform.FindChild("SelectSymbol/BtnNext").GetComponent< NoblessButton >();
		this.m_btnSymbolNext.setMethod( this.gameObject , "NextSymbolBtn" , string.Empty , string.Empty );

		for (int i = 0; i < 5; ++i) {
			NoblessButton btnMarkSymbol = this.m_transform.FindChild ("SelectSymbol/markSymbol_" + (i + 1)).GetComponent< NoblessButton >();
			btnMarkSymbol.setMethod (this.gameObject, "ChangeSymbolBtn", string.Empty, string.Empty);
			btnMarkSymbol.GetComponent<UISprite> ().spriteName = Util.CombineString ("Symbol_", i.ToString());
			btnMarkSymbol.GetComponent<UISprite> ().MakePixelPerfect ();
			btnMarkSymbol.transform.localScale = Vector3.one * 0.6f;

			list_symbol.Add (btnMarkSymbol);
		}

		m_darkImage = this.m_transform.FindChild("DarkImage");
		NGUITools.SetActive( this.m_darkImage.gameObject , false );
	

		this.m_btnChange = this.m_transform.FindChild("Btn_Change").GetComponent< NoblessButton >();
		this.m_btnChange.setMethod( this.gameObject , "OnChangeBox" , string.Empty , string.Empty );
		// The change and close buttons and the dark image stay hidden until Show is called with
		// isBtnShow true.
		NGUITools.SetActive( this.m_btnChange.gameObject , false );

		this.m_btnClose = this.m_transform.FindChild("Btn_Close").GetComponent< NoblessButton >();
		this.m_btnClose.setMethod( this.gameObject , "Close" , string.Empty , string.Empty );
		NGUITools.SetActive( this.m_btnClose.gameObject , false );

		NGUITools.SetActive( this.m_transform.gameObject , false );
	}


	public void Show( bool isBtnShow = false ) 
	{
		DefaultGarmunMark();

		NGUITools.SetActive( this.m_darkImage.gameObject , isBtnShow );
		NGUITools.SetActive( this.m_btnChange.gameObject , isBtnShow );
		NGUITools.SetActive( this.m_btnClose.gameObject , isBtnShow );

		NGUITools.SetActive( this.m_transform.gameObject , true );
	}


	public void Close()
	{
		NGUITools.SetActive( this.m_transform.gameObject , false );
	}

	void DefaultGarmunMark()
	{
		// Only the page counters and the two mark sprites are reset here; the picker buttons'
		// sprites are not touched.
		m_background_page = 1;
		m_symbol_page = 1;


		this.m_markBackground.spriteName = "Background_0";
		this.m_markSymbol.spriteName = "Symbol_0";
	}

	// 심볼 마크 번호를 가져옴
	public int GetGarmunSymbolNumber()
	{
		// Relies on sprite names of the form prefix_number: Symbol_7 splits into "Symbol" and "7"
		// and returns 7. A name with no number after an underscore throws.
		return int.Parse(m_markSymbol.spriteName.Split('_')[1]);
	}

	// 뒷 배경 마크 가져옴
	public int GetGarmunBackgroundNumber()
	{
		return int.Parse(m_markBackground.spriteName.Split('_')[1]);
	}

	///////////////////// mark background
	void ChangeBackgroundBtn( GameObject obj )
	{
		// Copies obj's current sprite name, so the selection follows whatever page that button
		// shows.
		this.m_markBackground.spriteName = obj.GetComponent<UISprite>().spriteName;
	}

	void PreBackgroundBtn()
	{
		m_background_page -= 1;

		if (m_background_page < 1)
			m_background_page = 1;

		// Page p covers indexes (p-1)*5 to p*5-1, and i % 5 picks the button: page 2 writes
		// Background_5 to Background_9 into buttons 0 to 4. Pressing previous on page 1 just
		// redraws page 1.
		for (int i = (m_background_page - 1) * 5; i < m_background_page * 5; ++i) {
			list_background [i % 5].GetComponent<UISprite> ().spriteName = Util.CombineString ("Background_", i.ToString());
			list_background [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_background [i % 5].transform.localScale = Vector3.one * 0.5f;
		}
	}

	void NextBackgroundBtn()
	{
		m_background_page += 1;

		// Clamps to the last full page: with a maximum of 20, moving to page 5 gives 25 > 20, so
		// the page falls back to 4.
		if (m_background_page * 5 > NobDefine.Constant.MAX_MARK_BACKGROUND_COUNT)
			m_background_page = NobDefine.Constant.MAX_MARK_BACKGROUND_COUNT / 5;

		for (int i = (m_background_page - 1) * 5; i < m_background_page * 5; ++i) {
			list_background [i % 5].GetComponent<UISprite> ().spriteName = Util.CombineString ("Background_", i.ToString());
			list_background [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_background [i % 5].transform.localScale = Vector3.one * 0.5f;
		}
	}


	///////////////////////// mark symbol
	void ChangeSymbolBtn( GameObject obj )
	{
		this.m_markSymbol.spriteName = obj.GetComponent<UISprite>().spriteName;
	}

	void PreSymbolBtn()
	{
		m_symbol_page -= 1;

		if (m_symbol_page < 1)
			m_symbol_page = 1;

		// Same page arithmetic as the background picker, with symbol sprites and scale 0.6.
		for (int i = (m_symbol_page - 1) * 5; i < m_symbol_page * 5; ++i) {
			list_symbol [i % 5].GetComponent<UISprite> ().spriteName = Util.CombineString ("Symbol_", i.ToString());
			list_symbol [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_symbol [i % 5].transform.localScale = Vector3.one * 0.6f;
		}
	}

	void NextSymbolBtn()
	{
		m_symbol_page += 1;

		// Same clamp as the background picker, using MAX_MARK_SYMBOL_COUNT as the limit.
		if (m_symbol_page * 5 > NobDefine.Constant.MAX_MARK_SYMBOL_COUNT)
			m_symbol_page = NobDefine.Constant.MAX_MARK_SYMBOL_COUNT / 5;

		for (int i = (m_symbol_page - 1) * 5; i < m_symbol_page * 5; ++i) {
			list_symbol [i % 5].GetComponent<UISprite> ().spriteName = Util.CombineString ("Symbol_", i.ToString());
			list_symbol [i % 5].GetComponent<UISprite> ().MakePixelPerfect ();
			list_symbol [i % 5].transform.localScale = Vector3.one * 0.6f;
		}
	}

	 
	void OnChangeBox()
	{
		Close();

		// The manager is called with false only after this panel is closed.
		OnGarmunManager.instance.OnChangeBox( false );
	}
}
