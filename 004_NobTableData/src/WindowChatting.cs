/*
 * Drives the chat window: it builds a fixed pool of message rows once, filters the shared chat
 * store by the selected tab, and lays the newest matching messages into that pool from the bottom
 * up. Init wires the inputs, the four tab toggles and the close button, and must run before Draw,
 * which restores the saved tab and refreshes. A tab change runs OnToggleClick, then UpdateWindow,
 * then ToggleEvent, which rebuilds the rows. Typed text goes out through the main or the guild TCP
 * link depending on the tab. The selected type, m_curType, is shared by sending, refreshing and
 * the channel input, and is persisted in player prefs.
 */
using UnityEngine;
using System.Collections.Generic;


public class WindowChatting : WindowBase
{
	/// <summary>
	/// Set in Init and cleared in OnDestroy, so it is null before the window is initialised and
	/// after it is destroyed.
	/// </summary>
	public static WindowChatting Instance;
	/// <summary>
	/// When false, the next UpdateWindow skips the tap sound and sets it back to true, so exactly
	/// one refresh is silenced.
	/// </summary>
	bool isToggleSound;
	Transform m_transform;
	UIScrollView m_scrollView;
	UIGrid m_grid;

	UIInput m_inputMsg;
	UIInput m_inputChannel;

	NoblessToggle m_toggleAll;
	NoblessToggle m_toggleNormal;
	NoblessToggle m_toggleSystem;
	NoblessToggle m_toggleGarmun;


	/// <summary>
	/// These public fields are read by name through the EventDelegate parameters built in
	/// SetToggleOnChange; renaming one breaks its toggle's callback.
	/// </summary>
	public NobDefine.CHAT_TYPE type_Normal = NobDefine.CHAT_TYPE.NormalChat;
	public NobDefine.CHAT_TYPE type_Garmun = NobDefine.CHAT_TYPE.GarmunChat;
	public NobDefine.CHAT_TYPE type_System = NobDefine.CHAT_TYPE.SystemChat;
	public NobDefine.CHAT_TYPE type_All		= NobDefine.CHAT_TYPE.AllChat;
	NobDefine.CHAT_TYPE m_curType;


	NoblessButton m_btnClose;

	/// <summary>
	/// Pool of MAX_CHAT_MESSAGE_COUNT rows created in Init; ToggleEvent reuses these rows instead
	/// of instantiating new ones.
	/// </summary>
	List<hyperlinkLabel> hyperLabelList = new List<hyperlinkLabel>();

	UILabel m_curChannel;

	public override void UiInit ()
	{
		base.UiInit ();
		Init ();
	}

	protected override void Draw ()
	{
		base.Draw ();
		// Restores the last tab that ToggleEvent saved under the same prefs key.
		m_curType = (NobDefine.CHAT_TYPE)BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixChatType);

		m_inputMsg.value = string.Empty;

		TCPNetwork.Instance.start_network();

		m_curChannel.text = string.Format( LanguageManager.GetText("UiText_899"), ChattingManager.Instance.m_curChannel );
		
		if (LobbyUIManager.Instance != null)
		{
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		}

		// Re-selects the toggle for the restored type; OnSelectToggleObject returns null when the
		// saved value matches none of the four tabs.
		OnSelectToggleObject().NobOnClick(false);

		OnToggleClick( m_curType );
	}

	/// <summary>
	/// Maps m_curType to its toggle; any other type, such as NoticeChat, yields null.
	/// </summary>
	NoblessToggle OnSelectToggleObject()
	{
		NoblessToggle toggle = null;

		if( m_curType == NobDefine.CHAT_TYPE.AllChat )
			toggle = m_toggleAll;
		else if( m_curType == NobDefine.CHAT_TYPE.NormalChat )
			toggle = m_toggleNormal;
		else if( m_curType == NobDefine.CHAT_TYPE.SystemChat )
			toggle = m_toggleSystem;
		else if( m_curType == NobDefine.CHAT_TYPE.GarmunChat )
			toggle = m_toggleGarmun;

		return toggle;
	}

    private void Init()
    {
		ChattingManager.Instance.RegisterChattingWindow(this);

		Instance = this;

		m_transform = transform;
		m_transform.GetComponent<UIPanel>().depth = 89;
		
		m_scrollView = m_transform.FindChild("scrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.FindChild("scrollView/Grid").GetComponent<UIGrid>();

		m_curChannel = m_transform.FindChild ("BG_Channel/ChannelText").GetComponent<UILabel> ();

		m_inputMsg = m_transform.FindChild ("InputField").GetComponent<UIInput> ();
		// NGUI resolves "Submit" and "Submit_Channel" by method name, so those names must stay as
		// they are.
		m_inputMsg.onSubmit.Add (new EventDelegate (this, "Submit"));
		m_inputChannel = m_transform.FindChild ("InputChannel").GetComponent<UIInput> ();
		m_inputChannel.onSubmit.Add (new EventDelegate (this, "Submit_Channel"));

		m_toggleAll = m_transform.FindChild ("Toggle_All").GetComponent<NoblessToggle>();
		SetToggleOnChange( m_toggleAll, "type_All" );
		m_toggleNormal = m_transform.FindChild("Toggle_Normal").GetComponent<NoblessToggle>();
		SetToggleOnChange( m_toggleNormal, "type_Normal" );
		m_toggleSystem = m_transform.FindChild("Toggle_System").GetComponent<NoblessToggle>();
		SetToggleOnChange( m_toggleSystem, "type_System" );
		m_toggleGarmun = m_transform.FindChild("Toggle_Garmun").GetComponent<NoblessToggle>();
		SetToggleOnChange( m_toggleGarmun, "type_Garmun" );
		
		m_btnClose = m_transform.FindChild("ButtonClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(this.gameObject, "CloseWindow", string.Empty, string.Empty);
		
		// Rows are created inactive under the grid and kept in hyperLabelList in creation order;
		// the last element is treated as the bottom row.
		for (int i = 0; i < NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT; i++) 
		{
			GameObject childObj = Object.Instantiate (ResourcesLoader.Load ("UI/Chatting/ChatMsg")) as GameObject;
			NGUITools.SetActive (childObj, false);
			childObj.transform.parent = m_grid.transform;
			childObj.transform.localScale = Vector3.one;
			hyperlinkLabel m = childObj.GetComponent<hyperlinkLabel>();
			m.Init();
			hyperLabelList.Add(m);
		}
		
		m_grid.Reposition();
		// The window starts hidden; IsOpened and ReDraw depend on this active flag.
		NGUITools.SetActive(m_transform.gameObject, false);
		
		// Outside a dungeon the preview label lives in the top area; inside one it sits in the
		// common UI, whose chat button is wired to ChattingManager.Show.
		if(DungeonManager.Instance== null)
		{
			ChattingManager.Instance.eventPreview = GameObject.Find("UI Root/Camera/TopArea/PreviewChatMsg").GetComponent<EventPreview>();
			ChattingManager.Instance.eventPreview.Init();
		}
		else
		{
			NGUITools.SetActive(GameObject.Find("UI Root/Camera/Panel_Base/CommonUI/PreviewPos").gameObject, true);
			ChattingManager.Instance.eventPreview = GameObject.Find("UI Root/Camera/Panel_Base/CommonUI/PreviewPos/PreviewChatMsg").GetComponent<EventPreview>();
			ChattingManager.Instance.eventPreview.Init();
			
			NoblessButton btn = GameObject.Find("UI Root/Camera/Panel_Base/CommonUI/Btn_Chat").GetComponent<NoblessButton>();
			btn.setMethod(ChattingManager.Instance.gameObject, "Show", string.Empty, string.Empty);
		}
    }
	
	public void CloseWindow()
	{
		if (LobbyUIManager.Instance == null) {
			this.Close ();
		} else {
			LobbyUIManager.Instance.CloseWindow();
		}
	}

	public bool IsOpened(){

		return m_transform.gameObject.activeSelf;
	}

	void OnDestroy ()
	{
		Instance = null;
	}

	/// <summary>
	/// Builds an OnToggleClick delegate whose single argument is read from the named field of this
	/// object, so each toggle passes its own chat type.
	/// </summary>
	void SetToggleOnChange(NoblessToggle toggle, string fieldValue) {
		EventDelegate.Parameter param = new EventDelegate.Parameter();
		param.obj = this;
		param.field = fieldValue;
		
		EventDelegate evtDelegate = new EventDelegate(this, "OnToggleClick");
		evtDelegate.parameters[0] = param;
		EventDelegate.Add(toggle.onChange, evtDelegate);
	}

	public void Submit_Channel(){


		// When the main link is down, the input is cleared and a reconnect is started instead of
		// changing channel.
		if( !TCPNetwork.Instance.IsConnected() ){
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_900") );
			m_inputChannel.value = string.Empty;

			TCPNetwork.Instance.start_network();
			return;
		}

		// Channel numbers do not apply on the guild tab, so the input is ignored there.
		if( m_curType == NobDefine.CHAT_TYPE.GarmunChat ){

			return;
		}
		
		ushort channel;
		// Parse failure becomes 0, which the next check rejects; for example "abc" or "70000"
		// (above ushort's 65535) both end at the limit toast.
		if( !ushort.TryParse( m_inputChannel.value, out channel ) )
			channel = 0;

		if ( channel > NobDefine.Constant.LIMIT_CHAT_CHANNEL || channel == 0 ) {
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_901") );
			m_inputChannel.value = string.Empty;
			return;
		}

		ChattingManager.Instance.m_curChannel = channel;
		SendHandler.Instance.CS_CHANGE_CHANNEL_NUM( channel );


		// The notice uses the raw input before it is cleared, so "007" switches to channel 7 but
		// the notice shows "007".
		string ChangeMessage = string.Format( LanguageManager.GetText("UiText_902"), m_inputChannel.value ); 

		ChatMsgStruct cms = new ChatMsgStruct ( NobDefine.CHAT_TYPE.NoticeChat, ChangeMessage, string.Empty, NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty );
		ChattingManager.Instance.Add (cms,false);

		
		// Clicking the current tab again rebuilds the list so the new notice appears.
		OnSelectToggleObject().NobOnClick(false);
		m_inputChannel.value = string.Empty;	
		m_curChannel.text = string.Format( LanguageManager.GetText("UiText_899"), ChattingManager.Instance.m_curChannel );
	}


	/// <summary>
	/// Updates the channel and adds a notice like Submit_Channel, but sends no packet and does no
	/// range check.
	/// </summary>
	public void SetCurChannel( int channel ){

		ChattingManager.Instance.m_curChannel = channel;
		
		string ChangeMessage = string.Format( LanguageManager.GetText("UiText_902"), channel ); 
		
		ChatMsgStruct cms = new ChatMsgStruct ( NobDefine.CHAT_TYPE.NoticeChat, ChangeMessage, string.Empty, NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty );
		ChattingManager.Instance.Add (cms,false);

		m_curChannel.text = string.Format( LanguageManager.GetText("UiText_899"), channel );
	}

	/// <summary>
	/// The message argument is not read; the window just rebuilds the current tab without the tap
	/// sound.
	/// </summary>
	public void SetReceiveMessage( ChatMsgStruct cms ){
		isToggleSound = false;
		UpdateWindow( m_curType );
	}


	void Submit(){
		// Only the guild tab sends guild chat; the All and System tabs send as NormalChat.
		NobDefine.CHAT_TYPE sendChatType = ( m_curType == NobDefine.CHAT_TYPE.GarmunChat ) ? m_curType : NobDefine.CHAT_TYPE.NormalChat;

		if(sendChatType == NobDefine.CHAT_TYPE.GarmunChat){
			if( !GarmunTCPNetwork.Instance.IsConnected() ){
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText("UiText_903"));
				GarmunTCPNetwork.Instance.start_network();
				return;
			}
			
		}else{
			if( !TCPNetwork.Instance.IsConnected() ){
				CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_900") );
				TCPNetwork.Instance.start_network();
				return;
			}
			
		}


		// The profanity check runs before the empty check, so an empty input still reaches the
		// filter.
		if( !ProfanityFilter.validate( m_inputMsg.value ) ){
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_904") );
			return;
		}

		if( m_inputMsg.value != string.Empty ){
			string chatMsg = string.Empty;
			if(sendChatType == NobDefine.CHAT_TYPE.GarmunChat){
				if( WorldData.Instance.m_playerData.m_guildData.GetGarmunData() == null ){

					Debuger.Log("is not guild chat" + sendChatType);
					return;
				}

				// The bracketed guild-name prefix is part of the message text; ToggleEvent
				// compares GetGarmunName of that text with the player's own garmunName.
				chatMsg = Util.CombineString( "[", WorldData.Instance.m_playerData.m_guildData.GetGarmunData().garmunName, "]", m_inputMsg.value );
				GarmunSendHandle.Instance.CS_CHAT_MSG( (int)sendChatType, 0, 0, 0, WorldData.Instance.m_playerData.NickName, chatMsg,null, string.Empty );
			}else{
				chatMsg = m_inputMsg.value ;

				SendHandler.Instance.CS_CHAT_MSG( (int)sendChatType, 0, 0, 0, WorldData.Instance.m_playerData.NickName, chatMsg,null, string.Empty );
			}
			
			ChatMsgStruct cms = new ChatMsgStruct ( sendChatType, chatMsg, WorldData.Instance.m_playerData.NickName, NobDefine.CHAT_GETPAPH.NONE, NobDefine.ITEM_CATEGORY.NONE, 0, null, string.Empty );
			// The sender's own message goes into the local store straight away, with the sound
			// flag cleared so the next refresh stays quiet.
			ChattingManager.Instance.Add (cms,true);
			isToggleSound = false;
			m_inputMsg.value = string.Empty;
		}
	}

	void OnToggleClick ( NobDefine.CHAT_TYPE type ){

		UpdateWindow( type );
		// Drag amount (1, 1) scrolls to the bottom, where the newest row sits.
		m_scrollView.SetDragAmount (1f, 1f, false);

	}
	void UpdateWindow( NobDefine.CHAT_TYPE type  ){
		if( isToggleSound )
			SoundManager.Instance.PlayUISound( "ui_tap" );
		else
			isToggleSound = true;

		m_toggleAll.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggleNormal.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggleSystem.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggleGarmun.GetComponent<UIToggleChangeLabelColor>().invalidate();

		// Without guild data the guild tab is refused and the All toggle is clicked instead, and
		// ToggleEvent is not run for this call.
		if( type == NobDefine.CHAT_TYPE.GarmunChat){
			if(WorldData.Instance.m_playerData.m_guildData.GetGarmunData() == null){
				
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText("UiText_905"));
				
				m_toggleAll.NobOnClick(false);
				return;
			}
			
		}
		ToggleEvent (type);
	}



	public void ToggleEvent( NobDefine.CHAT_TYPE chatType ){

		m_curType = chatType;

		
		// Persisting here means Draw reopens the window on the last tab actually shown.
		BetterPlayerPrefs.SetInt (PlayerPrefsDefine.prefixChatType, (int)m_curType );

		m_curChannel.text = (m_curType == NobDefine.CHAT_TYPE.GarmunChat) ? 	LanguageManager.GetText("UiText_906") : string.Format( LanguageManager.GetText("UiText_899"), ChattingManager.Instance.m_curChannel );


		List<ChatMsgStruct> list = new List<ChatMsgStruct> ();
		m_inputChannel.GetComponent<BoxCollider> ().enabled = true;
		
		// Guild tab: own-guild guild messages plus notices. Normal or System tab: that type plus
		// notices. Any other type: everything except guild messages from other guilds.
		foreach (KeyValuePair<int, ChatMsgStruct> pair in WorldData.dic_Chat) {
			ChatMsgStruct data = pair.Value;
			
			if( m_curType == NobDefine.CHAT_TYPE.GarmunChat){
				if( data.chatType == NobDefine.CHAT_TYPE.GarmunChat ){					
					// The channel input is disabled only when at least one guild message exists;
					// otherwise it stays enabled from the line above the loop.
					m_inputChannel.GetComponent<BoxCollider> ().enabled = false;	
					m_curChannel.text = LanguageManager.GetText("UiText_906");
					string garmunName = ChattingManager.GetGarmunName( data.chatMsg );
					if( WorldData.Instance.m_playerData.m_guildData.GetGarmunData().garmunName.Equals( garmunName ) ){
						list.Add( data );
					}
				}else if( data.chatType == NobDefine.CHAT_TYPE.NoticeChat ){
					list.Add( data );
				}
			}else{
				
				if (m_curType == NobDefine.CHAT_TYPE.NormalChat || m_curType == NobDefine.CHAT_TYPE.SystemChat) {
					if (data.chatType == m_curType || data.chatType == NobDefine.CHAT_TYPE.NoticeChat)
					{
						list.Add (data);
					}
				}
				else
				{
					if( data.chatType == NobDefine.CHAT_TYPE.GarmunChat ){					
						string garmunName = ChattingManager.GetGarmunName( data.chatMsg );
						if( WorldData.Instance.m_playerData.m_guildData.GetGarmunData() != null && WorldData.Instance.m_playerData.m_guildData.GetGarmunData().garmunName.Equals( garmunName ) ){
							
							list.Add( data );
						}
					}else{
						list.Add( data );
					}
					
				}
			}
		}
		
		
		// Every row is reset first, so rows left unfilled by a shorter list show nothing.
		for( int i = 0 ; i < hyperLabelList.Count ; i++ ){
			hyperLabelList[i].Reset();
		}
		
		int count = hyperLabelList.Count;	
		
		bool boDir = true;
		Vector3 prevPos = Vector3.zero;
		
		// Fills rows bottom-up, newest first: with N rows and a list ending ...B, C, row N-1 gets
		// C placed from (0, -DISTANCE_CHAT_MSG, 0), then row N-2 gets B positioned from row N-1's
		// position. Entries beyond N rows are dropped.
		for (int i = 0; i < list.Count; i++) {
			if( i < hyperLabelList.Count ){
				if( count == NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT ){
					if( boDir ){
						
						prevPos = Vector3.zero - new Vector3(0f, NobDefine.Constant.DISTANCE_CHAT_MSG, 0f);
					}else{
						
						prevPos = hyperLabelList[count-1].transform.localPosition;
					}
				}
				
				hyperLabelList[count-1].SetData ( list[ list.Count-(i+1) ], ( count == NobDefine.Constant.MAX_CHAT_MESSAGE_COUNT ) ? prevPos : hyperLabelList[count].transform.localPosition );
				count--;	
			}	
		}


		// Above 18 entries dragging always stays enabled; otherwise NGUI disables dragging when
		// the content fits.
		if( list.Count > 18 ){
			m_scrollView.disableDragIfFits = false;
		}else{
			m_scrollView.disableDragIfFits = true;
		}


	}
	
	/// <summary>
	/// Reads the bottom row, which holds the newest filtered entry, and returns empty for a guild
	/// message from another guild.
	/// </summary>
	public string GetLastMessage(){
		string msg = string.Empty;

		if( hyperLabelList[hyperLabelList.Count-1].m_cms.chatType == NobDefine.CHAT_TYPE.GarmunChat ){
			string garmunName = ChattingManager.GetGarmunName( hyperLabelList[hyperLabelList.Count-1].m_cms.chatMsg );
			if( WorldData.Instance.m_playerData.m_guildData.GetGarmunData() != null && WorldData.Instance.m_playerData.m_guildData.GetGarmunData().garmunName.Equals( garmunName ) ){
				msg = hyperLabelList[hyperLabelList.Count-1].GetMessage ();
			}
		}else{
			msg = hyperLabelList[hyperLabelList.Count-1].GetMessage ();
		}

		return msg;
	}

	public void ReDraw(){


		// Rebuilds only while the window is shown; a hidden window is rebuilt by Draw when opened.
		if( m_transform.gameObject.activeSelf){
			OnSelectToggleObject().NobOnClick(false);
		}
	}

	public NobDefine.CHAT_TYPE GetChatType(){

		return m_curType;
	}

}
