/*
 * Drives the lobby's bottom menu. Init resolves child widgets by path, requests adventure data
 * from the server and hides most badges; after that, other code toggles badges, shop marks and
 * level-gated package buttons through small setters. The adventure reply fills WorldData's rank
 * data, flags characters that are out on adventures, and sets the adventure badge. The event
 * bubble shows one message chosen by priority from guide and achievement progress, then fades out
 * through TweenAlpha. Click handlers set static selection state before asking LobbyUIManager to
 * open a window.
 */
using UnityEngine;
using System.Collections;

public class VillageUnderMenu : MonoBehaviour
{
	Transform			m_transform;


	UILabel				m_lbChallengeState;
	UILabel				m_lbStoryState;

	Transform			m_trCharacter_NewIcon;
	Transform			m_trFriend_NewIcon;
	Transform			m_trCollection_NewIcon;
	Transform			m_trEventPlaying_NewIcon;
	Transform			m_trGarmun_NewIcon;
	Transform			m_trSpecialEvent_NewIcon;
	Transform			m_trStepEvent_NewIcon;
	Transform			m_trAdventure_NewIcon;

	GameObject			m_eventPlayingGame;

	NoblessButton		m_eventBubble;
	UILabel				m_lbBubbleMsg;


	GameObject			m_ShopHotDealEffect;
	GameObject			m_ShopRubyEventMark;

	UILabel				m_ShopHotdealLabel;

	NoblessButton		m_btnHof;

	public GameObject EventPlayingGame
	{
		get { return m_eventPlayingGame; }
		set { m_eventPlayingGame = value; }
	}

	float	time = 0;

	public void Init()
	{
		m_transform = transform;

		m_lbChallengeState	= m_transform.FindChild( "Lobby_ChallengeMode/sp_IngChalleng/Label" ).GetComponent<UILabel>();
		m_lbStoryState		= m_transform.FindChild( "Lobby_StoryMode/sp_IngStory/Label" ).GetComponent<UILabel>();

		m_trCharacter_NewIcon = m_transform.FindChild( "Lobby_Character/NewIcon" ).transform;
		m_trFriend_NewIcon = m_transform.FindChild( "Lobby_Friend/NewIcon" ).transform;
		m_trCollection_NewIcon = m_transform.FindChild( "Lobby_Collection/NewIcon" ).transform;
		m_trGarmun_NewIcon = m_transform.FindChild ("Lobby_Guild/NewIcon").transform;
		m_trSpecialEvent_NewIcon = m_transform.FindChild ("SpecialEvent/NewIcon").transform;
		m_trStepEvent_NewIcon = m_transform.FindChild ("StepEvent/NewIcon").transform;
		// The adventure badge is found before the request is sent because the reply handler writes
		// to it. Unlike the other badges, it is not hidden below.
		m_trAdventure_NewIcon = m_transform.FindChild ("Lobby_Adventure/NewIcon").transform;

		GetAdventeureData ();

		m_trCharacter_NewIcon.gameObject.SetActive( false );
		m_trFriend_NewIcon.gameObject.SetActive( false );
		m_trCollection_NewIcon.gameObject.SetActive( false );
		m_trGarmun_NewIcon.gameObject.SetActive( false );
		m_trSpecialEvent_NewIcon.gameObject.SetActive( false );
		m_trStepEvent_NewIcon.gameObject.SetActive( false );

		m_eventPlayingGame = m_transform.FindChild( "EventPlayingGame" ).gameObject;
		m_trEventPlaying_NewIcon = m_eventPlayingGame.transform.FindChild( "NewIcon" ).transform;
		m_trEventPlaying_NewIcon.gameObject.SetActive( false );

		m_eventBubble		= m_eventPlayingGame.transform.FindChild( "BG_Bubble" ).GetComponent<NoblessButton>();
		m_eventBubble.IsScaleChange = false;
		// The bubble calls OnClickBubble by name.
		m_eventBubble.setMethod( gameObject, "OnClickBubble", "", "" );
		m_lbBubbleMsg	= m_eventPlayingGame.transform.FindChild( "BG_Bubble/Label" ).GetComponent<UILabel>();
		m_eventBubble.gameObject.SetActive( false );

		m_ShopHotDealEffect = m_transform.FindChild( "Lobby_Shop/HotDeal" ).gameObject;
		m_ShopRubyEventMark = m_transform.FindChild( "Lobby_Shop/RubyEvent" ).gameObject;

		m_btnHof = transform.FindChild( "HallOfFame" ).GetComponent<NoblessButton>();
		// OnClickHOF is wired by name, the same way as the bubble.
		m_btnHof.setMethod( gameObject, "OnClickHOF", "", "" );
	}

	public void ActiveSpecialPackageBtn()
	{
		if( ContentsDefine.isCBT )
		{
			m_transform.FindChild ("btnSpecialPackage (1)").gameObject.SetActive (false);
			m_transform.FindChild ("btnSpecialPackage (2)").gameObject.SetActive (false);
			m_transform.FindChild ("btnSpecialPackage (3)").gameObject.SetActive (false);
		}

		int level = Singleton<WorldData>.Instance.m_playerData.Level;
		SpecialPackageViewGrowUp infoGrowup1 = (SpecialPackageViewGrowUp)WindowSpecialPackage.instance.GetView( WindowSpecialPackage.type.GrowUp );
		SpecialPackageViewGrowUp infoGrowup2 = (SpecialPackageViewGrowUp)WindowSpecialPackage.instance.GetView( WindowSpecialPackage.type.GrowUp2 );
		SpecialPackageViewGrowUp infoGrowup3 = (SpecialPackageViewGrowUp)WindowSpecialPackage.instance.GetView( WindowSpecialPackage.type.GrowUp3 );
		SpecialPackageViewGrowUp infoGrowup4 = (SpecialPackageViewGrowUp)WindowSpecialPackage.instance.GetView( WindowSpecialPackage.type.GrowUp4 );
		SpecialPackageViewGrowUp infoGrowup5 = (SpecialPackageViewGrowUp)WindowSpecialPackage.instance.GetView( WindowSpecialPackage.type.GrowUp5 );

		// Each button is shown inside a window of GrowUp minimum levels. With minimum levels 10,
		// 20, 30, 40 and 50 and player level 25, button (2) (25>10 and ≤30) and button (5) (25>20
		// and ≤40) show, while (6), (7) and (8) stay hidden. Each cast requires GetView to return
		// a SpecialPackageViewGrowUp.
		m_transform.FindChild ("btnSpecialPackage (2)").gameObject.SetActive (level > infoGrowup1.m_MinLv && level <= infoGrowup3.m_MinLv);
		m_transform.FindChild ("btnSpecialPackage (5)").gameObject.SetActive (level > infoGrowup2.m_MinLv && level <= infoGrowup4.m_MinLv);
		m_transform.FindChild ("btnSpecialPackage (6)").gameObject.SetActive (level > infoGrowup3.m_MinLv && level <= infoGrowup5.m_MinLv);
		m_transform.FindChild ("btnSpecialPackage (7)").gameObject.SetActive (level > infoGrowup4.m_MinLv);
		m_transform.FindChild ("btnSpecialPackage (8)").gameObject.SetActive (level > infoGrowup5.m_MinLv);
	}

	public void IsOpenSecret( bool isSercetDungeon )
	{
		m_lbChallengeState.text = isSercetDungeon ? LanguageManager.GetText("UiText_804") : LanguageManager.GetText("UiText_805");

		// Looks up the stage after the last cleared Basic stage. For example, LastIdx 12 looks up
		// map 13.
		NobTableData.MapInfoData curMap = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData( Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.Basic).LastIdx + 1 );
		// No map for the next index means every stage has been cleared, so the label shows the
		// last cleared stage with a different text.
		if( null == curMap ) 
		{
			//clear stage.
			curMap = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData( Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.Basic).LastIdx );
			m_lbStoryState.text = string.Format(LanguageManager.GetText("UiText_806"), curMap.groupIndex, curMap.stageIndex);
		}
		else 
		{
			m_lbStoryState.text = string.Format(LanguageManager.GetText("UiText_807"), curMap.groupIndex, curMap.stageIndex);
		}
	}

	public void ActiveHotDealIcon( bool isShow )
	{
		m_ShopHotDealEffect.SetActive( isShow );
	}

	public void ChangeHotdealLabel()
	{
	}

	public void ActiveRubyEventIcon( bool isShow )
	{
		m_ShopRubyEventMark.SetActive( isShow );
	}

	public void SetFriendNewIcon( bool b )
	{
		NGUITools.SetActive( m_trFriend_NewIcon.gameObject , b );
	}

	public void SetNewCharacter( bool b )
	{
		NGUITools.SetActive(m_trCharacter_NewIcon.gameObject , b);
	}

	public void SetCollectionNewIcon( bool b )
	{
		NGUITools.SetActive(m_trCollection_NewIcon.gameObject , b);
	}

	public void SetEventPlayingGameNewIcon( bool b )
	{
		NGUITools.SetActive(m_trEventPlaying_NewIcon.gameObject , b);
	}

	public void SetGarmunAttendNewIcon( bool b )
	{
		NGUITools.SetActive(m_trGarmun_NewIcon.gameObject , b);
	}

	public void SetSpecialEventNewIcon( bool b )
	{
		NGUITools.SetActive(m_trSpecialEvent_NewIcon.gameObject , b);
	}

	public void SetStepEventNewIcon( bool b )
	{
		NGUITools.SetActive(m_trStepEvent_NewIcon.gameObject , b);
	}

	public void SetAdventureNewIcon( bool b )
	{
		NGUITools.SetActive(m_trAdventure_NewIcon.gameObject , b);
	}

	// 모험 데이터 요청
	private void GetAdventeureData ()
	{
		// Clears the stored adventures before the request so the reply rebuilds the list rather
		// than adding to old entries.
		Singleton<WorldData>.Instance.m_rankData.ClearAdventure ();

		noblesse.Request req = new noblesse.Request ();
		req.command = noblesse.Request.Command.ADVENTURE_INFO;

		Singleton<NetWork.NetworkManager>.Instance.Send (req, OnReciveAdventureData, null, true);
	}

	// 모험 데이터 응답
	private void OnReciveAdventureData (noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			int newIconCount = 0;

			for (int i = 0; i < res.adventure_info.adventure_data.Count; ++i)
			{
				AdventureInfo info = AdventureInfo.Convert(res.adventure_info.adventure_data[i]);
				Singleton<WorldData>.Instance.m_rankData.AddAdventure (info);

				// Every adventure not in the Enable state marks its characters as out on an
				// adventure.
				if (info.adventure_flag != AdventureInfo.STATE.Enable)
				{
					for (int j = 0; j < info.character_list.Count; ++j)
					{
						CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(info.character_list[j]);
						if(charData != null)
						{
							charData.goingAventure = true;
						}
					}
				}

				// The badge counts every adventure that is not in the Playing state. For example,
				// the states Playing, Playing and Enable give a count of 1, so the badge turns on.
				if (info.adventure_flag != AdventureInfo.STATE.Playing) newIconCount++;
			}

			SetAdventureNewIcon (!(newIconCount == 0));

		}
		else
		{
			// On failure the stored adventures stay cleared, and a toast shows the result code.
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_5599"), res.result));
		}
	}

	public void SetEventBubbleData()
	{
		// Nothing is shown until every tutorial is complete.
		if( Singleton<TutorialManager>.Instance.IsAllComplete() == false ) return;

		// The stored flag is cleared once the guide-finished message shows, so that message
		// appears only once per flag set.
		bool isGuideEvent = BetterPlayerPrefs.GetBool( "isGuideEvent" );

		GuideEventInfo guideInfo = Singleton<WorldData>.Instance.m_playerData.GuideInfo;
		AchieveEventInfo achieveInfo = Singleton<WorldData>.Instance.m_playerData.AchieveInfo;

		// 가이드 이벤트 마지막 완료했을때
		if( guideInfo.EventInfo.last_index == NobDefine.Constant.EventGuideIndex && isGuideEvent )
		{
			BetterPlayerPrefs.SetBool( "isGuideEvent", false );
			SetEventBubbleMessage( LanguageManager.GetText( "UiText_808" ) );
			return;
		}
		// 가이드 or 업적 이벤트 보상 받을게 있을 때
		if( guideInfo.isReward || achieveInfo.isReward )
		{
			SetEventBubbleMessage( LanguageManager.GetText( "UiText_809" ) );
			return;
		}
		// 가이드 이벤트 다 안깼을 때
		if( guideInfo.EventInfo.last_index != NobDefine.Constant.EventFinishIndex )
		{
			// For Terms 104 the message shows reached-or-not as "1" or "0" out of 1 instead of a
			// count. For example, action_cnt 7 with TermsAmount 5 gives "1" out of 1, while other
			// terms would show 7 and 5.
			if( guideInfo.tableData.Terms == 104 )
			{
				string reach = ( (guideInfo.EventInfo.action_cnt >= guideInfo.tableData.TermsAmount) ? "1" : "0" );
				SetEventBubbleMessage( string.Format( LanguageManager.GetText( "UiText_810" ), guideInfo.tableData.TextMsg, reach, 1 ) );
			}
			else
			{
				SetEventBubbleMessage( string.Format( LanguageManager.GetText( "UiText_810" ), guideInfo.tableData.TextMsg, guideInfo.EventInfo.action_cnt, guideInfo.tableData.TermsAmount ) );
			}
			return;
		}
		// 업적 이벤트 다 안깼을 때
		if( achieveInfo.EventInfo.last_index != NobDefine.Constant.EventFinishIndex )
		{
			if( achieveInfo.tableData.Terms == 104 )
			{
				string reach = ( (achieveInfo.EventInfo.action_cnt >= achieveInfo.tableData.TermsAmount) ? "1" : "0" );
				SetEventBubbleMessage( string.Format( LanguageManager.GetText( "UiText_810" ), achieveInfo.tableData.TextMsg, reach, 1 ) );
			}
			else
			{
				SetEventBubbleMessage( string.Format( LanguageManager.GetText( "UiText_810" ), achieveInfo.tableData.TextMsg, achieveInfo.EventInfo.action_cnt, achieveInfo.tableData.TermsAmount ) );
			}
			return;
		}
		// 푼 이벤트 없을 때
		if( guideInfo.EventInfo.last_index == NobDefine.Constant.EventFinishIndex && achieveInfo.EventInfo.last_index == NobDefine.Constant.EventFinishIndex )
		{
			m_eventBubble.gameObject.SetActive( false );
			return;
		}
	}

	public void SetEventBubbleMessage( string msg )
	{
		m_lbBubbleMsg.text = msg;
		// Alpha is reset to full because an earlier fade leaves the sprite transparent while it
		// stays active.
		m_eventBubble.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
		m_eventBubble.gameObject.SetActive( true );

		// The fade starts at once and takes the message to alpha 0 over 7 seconds.
		OnFadeOut( 7f );
	}

	IEnumerator Delay( float f )
	{
		yield return new WaitForSeconds( f );
		OnFadeOut( 1f );
	}

	void OnFadeOut( float duration )
	{
		// Only alpha is tweened; the bubble's GameObject stays active after the fade.
		TweenAlpha.Begin( m_eventBubble.gameObject, duration, 0 );
	}

	void OnClickBubble()
	{
		// A click replaces the running fade with a 0.3-second one.
		OnFadeOut( 0.3f );
	}


	void OnClickPartyTab()
	{
		EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
		EventLobbyCharacter.Instance.isMainLobbyOpen = true;
		LobbyUIManager.Instance.Open( NobDefine.UI_Type.Character );
	}

	public void OnClickRaid()
	{
		// A nonzero RegisterGuild sets the static raid-move flag before the guild window opens.
		// Otherwise a toast shows, and the window opens without the flag.
		if( 0 != Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild )
		{
			EventLobbyGarmun.IsRaidMove = true;
			LobbyUIManager.Instance.Open( NobDefine.UI_Type.Guild );
		}
		else
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_802") );
			LobbyUIManager.Instance.Open( NobDefine.UI_Type.Guild ); // 일단 오픈
		}

	}

	void OnClickHOF()
	{
		// The static type is set before Open so the window starts on the PvP hall of fame.
		hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.HallOfFame);
	}
}
