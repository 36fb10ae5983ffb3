/*
 * Drives the panel where the player picks one character as the guild raid support hero and later
 * claims the reward that hero earned. Init caches the buttons and labels, builds an empty slot and
 * hides the panel. Show fills the shared character scroll view owned by GarmunRaidReady.instance
 * and shows the hero already stored in the player's guild raid data. Clicking a list slot only
 * stages a choice in m_MercenaryCharData; the register button sends it to the server, and the
 * choice is copied into the guild raid data only after a successful reply. The reward button sends
 * a claim, and on success the stored hero and count are cleared. Init must run before Show,
 * because Show uses the list and slot that Init creates.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NetWork;

public class GarmunRaidMercenaryRegister : MonoBehaviour {

	//-------------------------------------------------------------------
	// member

	Transform	m_transform;

	// 캐릭터 용병 리스트
	List<CharData>		m_charList;

	//--------------------------------------------------
	// 레이드 영웅 등록
	NoblessButton		m_btnMercenaryRegister;

	//--------------------------------------------------
	// 레이드 영웅 보상
	NoblessButton		m_btnMercenaryReward;

	// 영웅 이름
	UILabel				m_lbMercenaryName;

	// 보상량
	UILabel				m_lbCurUseCount;
	UILabel				m_lbCurGetRewardCount;


	// 빈슬롯 데이터
	SlotData		m_MercenarySlotData;

	/// <summary>
	/// Character picked in the list but not yet registered, or null when nothing is staged.
	/// OnClickSlot sets it; Show, OnClickSlotEmpty and a successful add clear it.
	/// </summary>
	CharData		m_MercenaryCharData;

	//-------------------------------------------------------------------
	// init
	public void Init() {
		m_transform = transform;

		// Created once here and refilled on every Show, so it always mirrors the player's current
		// characters.
		m_charList = new List<CharData>();

		//--------------------------------------------------
		// 레이드 영웅 등록
		m_btnMercenaryRegister = m_transform.FindChild( "Btn_Mercenary" ).GetComponent< NoblessButton >();
		// The handler is bound by its method name as a string, so renaming OnRaidCharAdd means
		// updating this string too.
		m_btnMercenaryRegister.setMethod( gameObject, "OnRaidCharAdd", string.Empty, string.Empty );

		//--------------------------------------------------
		// 레이드 영웅 보상
		m_btnMercenaryReward = m_transform.FindChild("Btn_AcceptReward").GetComponent<NoblessButton>();
		m_btnMercenaryReward.setMethod( gameObject, "OnClickMercenaryReward", string.Empty, string.Empty );


		// 영웅 이름
		m_lbMercenaryName = m_transform.FindChild( "Background/BG_MercenaryName/Label" ).GetComponent<UILabel>();

		// 보상량
		m_lbCurUseCount			= m_transform.FindChild( "Background/UseCount/Value" ).GetComponent<UILabel>();
		// Both counters stay "0" whenever no hero is registered or a hero is only staged.
		m_lbCurGetRewardCount	= m_transform.FindChild( "Background/GetReward/Value" ).GetComponent<UILabel>();


		// 빈슬롯 만들기
		GameObject Empty = Instantiate (ResourcesLoader.Load ("UI/Common/Slot")) as GameObject;
		// The slot is parented under the EmptySlot anchor and reset to zero position and unit
		// scale so it sits exactly on that anchor.
		Empty.transform.parent = m_transform.FindChild("Background/EmptySlot").transform;
		Empty.transform.localPosition = Vector3.zero;
		Empty.transform.localScale = Vector3.one;
		m_MercenarySlotData = Empty.GetComponent<SlotData> ();
		// Clicks on this slot go to OnClickSlotEmpty, which unstages the current choice.
		m_MercenarySlotData.Init( true, gameObject, "OnClickSlotEmpty", false ); 
		


		// The panel starts hidden; Show makes it visible.
		gameObject.SetActive(false);

	}
	//-------------------------------------------------------------------

	//-------------------------------------------------------------------
	// Show( visible scrollview object )
	public void Show() {


		// Discards any choice staged during an earlier opening, so the register button needs a
		// fresh pick.
		m_MercenaryCharData = null;


		//--------------------------------------------------
		// merc設定
		m_charList.Clear();

		// The dictionary values are copied into the list in the dictionary's enumeration order.
		Dictionary<int, CharData> tmpCharList = Singleton<WorldData>.Instance.m_playerData.GetCharList();

		Dictionary<int, CharData>.Enumerator iter = tmpCharList.GetEnumerator();
		while (iter.MoveNext()) {
			m_charList.Add(iter.Current.Value);
		}


		// The scroll view is shared with the team-setting panel, so it is reconfigured on every
		// Show.
		GarmunRaidReady.instance.m_charScrollView.SetTopMenu(1);
		
		// OnClickSlot and OnPressCharSlot are passed by name as the slot callbacks.
		GarmunRaidReady.instance.m_charScrollView.UpdateSlotData( m_charList, (int)noblesse.Constant.ContentsCode.GUILD
			, gameObject, "OnClickSlot", "OnPressCharSlot", false, false, true, true );
		GarmunRaidReady.instance.m_charScrollView.CharacterInvenFilter();
		// Clears every check mark so no slot looks selected when the panel opens.
		GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();



		// 현재 설정되어 있는 영웅으로 갱신

		CharData myCharData = Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData;
		// With no registered hero the slot is emptied, the name blanked and both counters set to
		// zero.
		if(myCharData == null) {
			m_MercenarySlotData.Reset();
			m_lbMercenaryName.text = string.Empty;
			m_lbCurUseCount.text = "0";
			m_lbCurGetRewardCount.text = "0";
		}
		else {
			m_MercenarySlotData.SetCharData( myCharData, false, false, false, false );
			m_lbMercenaryName.text = myCharData.tableData.name;
			m_lbCurUseCount.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCount.ToString();
			// The reward amount is formatted by Util.NumToCommaStr before display.
			m_lbCurGetRewardCount.text = Util.NumToCommaStr( Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.GetRewardAmount() );
		}


		// 표시
		gameObject.SetActive(true);
	}
	//-------------------------------------------------------------------

	//-------------------------------------------------------------------
	// Close
	public void Close() {
		// 패널을 감춘다.
		gameObject.SetActive(false);
	}
	//-------------------------------------------------------------------

	//-------------------------------------------------------------------
	// OnClickSlot
	void OnClickSlot( GameObject obj ) {

		// 이미 영웅으로 만들어진 캐릭터가 있다면
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData != null )
		{
			// 이미 용병이 등록되어 있습니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_472") );
			// While a hero is registered, clicking the list cannot stage another one.
			return;
		}

		// Clearing all checks first keeps at most one slot checked after SetSlotClick below.
		GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();

		SlotData tmpSlotData = obj.GetComponent<SlotData>();
		if( null != tmpSlotData ) {

			// This only stages the character; nothing reaches the server until the register button
			// is pressed.
			m_MercenaryCharData = tmpSlotData.GetCharData();

			GarmunRaidReady.instance.m_charScrollView.SetSlotClick( m_MercenaryCharData.dbIndex, true, false );

			m_MercenarySlotData.SetCharData( m_MercenaryCharData, false, false, false, false );

			m_lbMercenaryName.text = m_MercenaryCharData.tableData.name;
			// A staged character has not been used yet, so both counters show zero.
			m_lbCurGetRewardCount.text = "0";
			m_lbCurUseCount.text = "0";
		}


	}

	void OnPressCharSlot( GameObject obj ) {

		CharData curCharData = obj.GetComponent<SlotData>().GetCharData();

		// The filter button's collider is switched off while the info popup is open; nothing in
		// this class switches it back on.
		GarmunRaidReady.instance.m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;

		CommonMsgBox.instance.ShowCharInfoPopup( curCharData, null, false );
	}
	//-------------------------------------------------------------------

	//-------------------------------------------------------------------
	// 캐릭터 선택 이벤트용
	void OnClickSlotEmpty() {

		// 이미 영웅으로 만들어진 캐릭터가 있다면
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData != null )
		{
			// 이미 용병이 등록되어 있습니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_472") );
			// Once a hero is registered, the empty slot cannot be cleared.
			return;
		}

		// Emptying the slot also drops the staged choice, so OnRaidCharAdd will then refuse to
		// send.
		m_MercenarySlotData.Reset();
		m_MercenaryCharData = null;
	}
	//-------------------------------------------------------------------

	//-------------------------------------------------------------------
	// 보상받기
	void OnClickMercenaryReward() {

		// A claim is sent only when a hero is registered locally.
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData == null )
		{
			// 용병을 먼저 등록해주세요.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_473") );
			return;
		}
		
		//--------------------------------------------------
		// 서버 전송
		
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GUILD_RAID_HERO_REWARD;
		
		// The same handler is passed for both callbacks, so every reply goes through
		// ReceiveRaidCharReward.
		Singleton<NetworkManager>.Instance.Send( req, ReceiveRaidCharReward, ReceiveRaidCharReward, true );
		//--------------------------------------------------
		
	}

	void ReceiveRaidCharReward( noblesse.Response res ) {
		if( res.result == noblesse.Response.Result.SUCCESS ) {
			// The toast and the lobby refresh flag fire only for a non-zero reward, but a
			// successful reply still clears the hero below.
			if( res.guild_raid_hero_reward.reward_money != 0 )
			{
				// 보상받기 했을때만 토스트 메시지 띄우도록. 이벤트-로비 화면용 변수값 초기화.
				CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_474") );
				EventLobbyPresent.instance.IsRefresh = true;
			}

			// 정보 갱신하고
			Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData = null;
			Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCount = 0;

			m_MercenarySlotData.Reset();
			m_lbMercenaryName.text = string.Empty;
			m_lbCurUseCount.text = "0";
			m_lbCurGetRewardCount.text = "0";
		}
		else if( res.result == noblesse.Response.Result.RAID_GUILD_HELPER_ERROR ) {
			// 등록되어 있는 용병이 없습니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_475") );
		}
		else if( res.result == noblesse.Response.Result.DUPLICATION_REWARD ) {
			// 보상을 이미 받았습니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_476") );
		}
		else if( res.result == noblesse.Response.Result.NOT_FOUND_GUILD_RAID ) {
			// 레이드가 열려있지 않습니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_477") );
		}
	}
	//-------------------------------------------------------------------

	//-------------------------------------------------------------------
	// 영웅 용병 등록
	void OnRaidCharAdd() {
		// 이미 영웅으로 만들어진 캐릭터가 있다면
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData != null )
		{
			// 이미 용병이 등록되어 있습니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_472") );
			// A hero registered earlier blocks any new registration.
			return;
		}

		if(m_MercenaryCharData == null) {
			// 선택된 용병이 없습니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_478") );
			// The register button needs a character staged through OnClickSlot.
			return;
		}


		//--------------------------------------------------
		// 서버 전송
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GUILD_RAID_HERO_ADD;
		req.guild_raid_hero_add = new noblesse.Request.GuildRaidHeroAdd ();
		// The server identifies the chosen character by its dbIndex.
		req.guild_raid_hero_add.add_hero_uid = m_MercenaryCharData.dbIndex;

		Singleton<NetworkManager>.Instance.Send( req, ReceiveRaidCharAdd, ReceiveRaidCharAdd, true );
		//--------------------------------------------------
	}

	void ReceiveRaidCharAdd( noblesse.Response res ) {
		if( res.result == noblesse.Response.Result.SUCCESS ) {

			// 정보 갱신하고
			Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidSupportCharData = m_MercenaryCharData;
			m_MercenaryCharData = null;

			// Clears the list's check marks, since the choice is no longer pending.
			GarmunRaidReady.instance.m_charScrollView.CharacterSlotCheckOFF();

			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_479") );
		}
		else if( res.result == noblesse.Response.Result.CHARACTER_INVALID ) {
			// 존재하지 않는 캐릭터
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_480") );
		}
		else if( res.result == noblesse.Response.Result.NOT_FOUND_GUILD_RAID ) {
			// 용병 등록은 레이드가 열려있지 않는 경우 가능합니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_481") );
		}
		else if( res.result == noblesse.Response.Result.RAID_TEAM_ADD_ERROR ) {
			// 이미 레이드에 출전 상태로 설정되어 있어서 용병 등록을 할 수 없는 캐릭터입니다.
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_482") );
		}
		else if( res.result == noblesse.Response.Result.RAID_GUILD_HELPER_ERROR ) {
			// 길드가 없을때
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_483") );
		}
		else {
			// Any other result is shown as the raw enum name.
			CommonMsgBox.ShowToastMessage( res.result.ToString() );
		}
	}
	//-------------------------------------------------------------------
}
