/*
 * Shows the pre-battle window for the current dungeon mode, with deck, buff, friend and story
 * panels, and starts a run from it. UiInit caches the child widgets by hierarchy path and wires
 * the enter button to MoveDungeon. Show reads the current mode and its recent map info from the
 * shared stage data, fills the labels and sets up the continue toggle. MoveDungeon checks the
 * deck, gold, stamina and inventory space, then sends a mode-specific start request. On SUCCESS
 * each receive callback updates local currency, stamina and quest counts, stores a scene name and
 * runs a two-tween slide that ends in LoadScene, while failures pass through OnResultFailed or
 * OnFailDaily.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using NetWork;
using noblesse;

public class WindowDeckAndFrendSelect : WindowBase
{
	/// <summary>
	/// Assigned in UiInit, so it refers to the last instance that ran UiInit; it stays null until
	/// then.
	/// </summary>
	public static WindowDeckAndFrendSelect instance = null;

	/// <summary>
	/// Root of the deck panel; the slide animation also finds its "btnEnterStage/usePoint" child
	/// again by path.
	/// </summary>
	private GameObject m_Deck;

	private TeamSelectComponent m_teamWidget = null;

	private UILabel m_lbEnergyCount;
	private UILabel m_lbTitle;
	private UISprite m_SpEnergyImage;
	private BuffWidget m_buffWidget;
	private NoblessButton m_btnEnterStage;
	/// <summary>
	/// Starts from ContinueManager.IsContinue in UiInit; the story, wave and tower success
	/// callbacks copy its value back into IsContinue.
	/// </summary>
	public UIToggle m_btnContiStart;
	public Transform m_contiWindow;
	Transform m_showDialogueObj;
	UISprite m_showDialogueSpr;

	private GameObject m_Friend;
	private GameObject m_dark;
	private FriendSelectWidget m_friendSelectWidget;

	/// <summary>
	/// Recent map info of the current mode, refreshed on every Show. MoveDungeon, the request
	/// builders and the callbacks read its tableIndex, energyUse and sceneName.
	/// </summary>
	private NobTableData.MapInfoData m_mapInfo;

/////////////////////////Story///////////////////////
	private noblesse.Define.DungeonMode m_CurMode;
	private UILabel m_lbStageTitle;
	private UILabel m_lbStageStory;
	private UILabel m_lbClearedTower;
////////////////////////////////////////////////////
	private string m_storeSceneName;
	/// <summary>
	/// Buttons in the continue-settings window; a "Check" child under each one shows one
	/// ContinueManager end condition.
	/// </summary>
	private NoblessButton m_toggle1;
	private NoblessButton m_toggle2;
	private NoblessButton m_toggle3;

	/// <summary>
	/// Every lookup uses a fixed child path, so renaming or moving a child in the prefab makes
	/// FindChild return null and the GetComponent call that follows throws.
	/// </summary>
	public override void UiInit()
	{
		instance = this;
		m_lbTitle = base.transform.FindChild("Background/LabelTitle").GetComponent<UILabel>();
		m_Deck = transform.FindChild("Deck").gameObject;
		m_teamWidget = m_Deck.transform.FindChild("DeckWidget").GetComponent<TeamSelectComponent>();
		m_lbEnergyCount = m_Deck.transform.FindChild("btnEnterStage/usePoint/Label").GetComponent<UILabel>();
		m_SpEnergyImage = m_Deck.transform.FindChild("btnEnterStage/usePoint/Sprite").GetComponent<UISprite>();
		m_buffWidget = m_Deck.transform.FindChild("BuffItemWidget").GetComponent<BuffWidget>();
		m_buffWidget.Init();
		
		m_btnEnterStage = m_Deck.transform.FindChild("btnEnterStage").GetComponent<NoblessButton>();
		// The button calls MoveDungeon by its string name on this GameObject, so renaming that
		// method silently breaks the enter button.
		m_btnEnterStage.setMethod(gameObject, "MoveDungeon", string.Empty, string.Empty);
		m_btnContiStart = m_Deck.transform.FindChild("btnContiStart").GetComponent<UIToggle>();
		// The toggle's change handler is also bound by method name, here OnClickContiStart.
		m_btnContiStart.onChange.Add(new EventDelegate(this, "OnClickContiStart"));
		m_btnContiStart.value = Singleton<ContinueManager>.Instance.IsContinue;

		m_Friend = transform.FindChild("Friend").gameObject;
		m_dark = m_Friend.transform.FindChild("FriendList/Lb").gameObject;
		m_friendSelectWidget = m_Friend.transform.FindChild("FriendList").GetComponent<FriendSelectWidget>();
		m_friendSelectWidget.Init();

		m_lbStageTitle = transform.FindChild("Story/lbTitle").GetComponent<UILabel>();
		m_lbStageStory = transform.FindChild("Story/lbValue").GetComponent<UILabel>();
		m_lbClearedTower = transform.FindChild("Story/lbTowerCleared").GetComponent<UILabel>();

		m_contiWindow = transform.FindChild("ContiWindow");
		m_showDialogueObj = transform.FindChild("Story/ShowDialogue");
		m_showDialogueSpr = transform.FindChild("Story/ShowDialogue/Toggle/Check").GetComponent<UISprite>();

		m_toggle1 = m_contiWindow.FindChild("Toggle1").GetComponent<NoblessButton>();
		m_toggle2 = m_contiWindow.FindChild("Toggle2").GetComponent<NoblessButton>();
		m_toggle3 = m_contiWindow.FindChild("Toggle3").GetComponent<NoblessButton>();

		// The continue-settings window starts hidden and opens only from OnClickContiStart.
		CloseContiWindow();
		base.UiInit();
	}

	/// <summary>
	/// Passes the current stage mode to the team widget and redraws the friend list before the base
	/// draw.
	/// </summary>
	protected override void Draw()
	{
		m_teamWidget.SetMode(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode);

		m_friendSelectWidget.Draw();

		base.Draw();
	}

	public override void Show()
	{
		// Both values are re-read on each Show, so the window always reflects the mode and stage
		// that were selected last.
		m_CurMode = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode;
		m_mapInfo = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;

		// Only PVP clears this flag; it is passed to the buff widget's SetToggleByFlag at the end
		// of Show.
		bool useContinueButton = true;

		if(m_mapInfo == null)
		{
			Debuger.Log("NOT DEFINED MAPFILE");
		}

		// For a mode not listed in the switch, consumeType stays NONE and title stays empty, and
		// the icon lookup below still runs with NONE.
		NobDefine.ITEM_TYPE consumeType = NobDefine.ITEM_TYPE.NONE;
		string title = string.Empty;
		string storyTitle = LanguageManager.GetText("UiText_911");
		switch (m_CurMode)
		{
			case noblesse.Define.DungeonMode.DAILY :
				consumeType = NobDefine.ITEM_TYPE.Stamina_Daily;
				title = LanguageManager.GetText("UiText_912");
				break;
			case noblesse.Define.DungeonMode.PVP :
				consumeType = NobDefine.ITEM_TYPE.Stamina_PVP;
				title = LanguageManager.GetText("UiText_913");
				useContinueButton = false;
				break;
			case noblesse.Define.DungeonMode.RAID :
				consumeType = NobDefine.ITEM_TYPE.Stamina_Raid;
				title = LanguageManager.GetText("UiText_914");
				break;
			case noblesse.Define.DungeonMode.ARENA :
				consumeType = NobDefine.ITEM_TYPE.Stamina_PVP;
				title = LanguageManager.GetText("UiText_915");
				break;
			case noblesse.Define.DungeonMode.SECRET :
				consumeType = NobDefine.ITEM_TYPE.Stamina_Secret;
				title = LanguageManager.GetText("UiText_916");
				break;
			case noblesse.Define.DungeonMode.STORY :
				consumeType = NobDefine.ITEM_TYPE.Stamina_Story;
				// The story title puts the group and stage numbers into a localized template. The
				// selected table index is kept in the stage data and also saved under the
				// "storySelctedIndex" player-prefs key.
				title = string.Format(LanguageManager.GetText("UiText_917"), m_mapInfo.groupIndex, m_mapInfo.stageIndex);
				storyTitle = LanguageManager.GetText("UiText_918");
				Singleton<WorldData>.Instance.m_playerData.m_StageData.m_storySelctedIndex = m_mapInfo.tableIndex;
				BetterPlayerPrefs.SetInt("storySelctedIndex", m_mapInfo.tableIndex);
				break;
			case noblesse.Define.DungeonMode.TOWER :
				consumeType = NobDefine.ITEM_TYPE.Stamina_Tower;
				title = LanguageManager.GetText("UiText_919");
				break;
			case noblesse.Define.DungeonMode.WAVE :
				consumeType = NobDefine.ITEM_TYPE.Stamina_Wave;
				title = LanguageManager.GetText("UiText_920");
				break;
			case noblesse.Define.DungeonMode.EVENT :
				consumeType = NobDefine.ITEM_TYPE.Stamina_Chaos;
				title = LanguageManager.GetText("UiText_921");
				break;
		}
		// The energy icon is the icon of the item type this mode consumes.
		m_SpEnergyImage.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData((int)consumeType).iconName;
		
		if(m_mapInfo != null)
		{
			// The cost label joins "-" with the map's energyUse value.
			m_lbEnergyCount.text = Util.CombineString("-",m_mapInfo.energyUse.ToString());
			m_lbTitle.text = title;
			m_lbStageTitle.text = m_mapInfo.stageTitle;
			// Stored story text holds a literal backslash followed by n; this replaces each such
			// pair with a real line break so the label wraps.
			m_lbStageStory.text = m_mapInfo.stageStory.Replace("\\n","\n");
			// The cleared-tower line appears only for TOWER stages that the stage data reports as
			// cleared; every other case blanks the label.
			if(m_CurMode.Equals(noblesse.Define.DungeonMode.TOWER) && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(m_mapInfo))
			{
				// The debuff percentage is (1 - CLEARED_TOWERMONSTER_STATRATE) * 100, formatted
				// with N0 so it has no decimals; a rate of 0.8 would show 20.
				string debuffStr = string.Format( LanguageManager.GetText("UiText_999"), ((1-NobDefine.Constant.CLEARED_TOWERMONSTER_STATRATE) * 100).ToString("N0") );
				m_lbClearedTower.text = debuffStr;
			}
			else
			{
				m_lbClearedTower.text = string.Empty;
			}
		}
		// Puts the top menu into the mode of this run's stamina type.
		LobbyUIManager.Instance.topMenu.SetMode(consumeType);
		
		// The dialogue option and its check mark are hidden first. The branches below show the
		// option again only for reached STORY or TOWER stages that have a start or end dialogue,
		// and the mark always starts unchecked.
		NGUITools.SetActive(m_showDialogueObj.gameObject, false);
		NGUITools.SetActive(m_showDialogueSpr.gameObject, false);

		// The dark label under the friend list shows in every mode except STORY.
		m_dark.SetActive(!m_CurMode.Equals(noblesse.Define.DungeonMode.STORY));
		if( m_CurMode.Equals(noblesse.Define.DungeonMode.STORY) ||  m_CurMode.Equals(noblesse.Define.DungeonMode.TOWER) )
		{
			// A stage whose tableIndex is above the mode's LastIdx cannot use continue play. With
			// LastIdx 12 and tableIndex 13, the toggle turns gray and is switched off.
			if(m_mapInfo.tableIndex > Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastIdx)
			{
				// A 0.01 s tween changes the toggle's colour almost at once.
				TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.gray);
				m_btnContiStart.Set(false);
			}
			else
			{
				TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.white);
				// This branch turns the toggle component back on; the gray branch above does not
				// switch it off.
				m_btnContiStart.enabled = true;
				if(m_mapInfo.startDialogue > 0 || m_mapInfo.endDialogue > 0)
				{
					NGUITools.SetActive(m_showDialogueObj.gameObject, true);
					NGUITools.SetActive(m_showDialogueSpr.gameObject, false);
				}
			}

			m_btnContiStart.gameObject.SetActive(true);
			// Refreshes the toggle's label-colour component after the state change.
			m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
		else if(m_CurMode.Equals(noblesse.Define.DungeonMode.WAVE))
		{
			TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.white);
			m_btnContiStart.enabled = true;
			m_btnContiStart.gameObject.SetActive(true);
			m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
		else
		{
			// Every other mode, PVP included, hides the continue toggle.
			m_btnContiStart.gameObject.SetActive(false);
		}
		
		base.Show();

		// The story title goes on the top menu after base.Show has run.
		LobbyUIManager.Instance.topMenu.m_lbTitle.text = storyTitle;
		
		// During a continue run the buff selection comes from ContinueManager rather than from the
		// player's saved flag.
		if(Singleton<ContinueManager>.Instance.IsContinue)
		{
			m_buffWidget.SetToggleByFlag(Singleton<ContinueManager>.Instance.BuffFlag,useContinueButton);

			// When MaxPlayCount reports the limit, the run stops here with a message, and the
			// toggle is cleared to match EndContinue.
			if(Singleton<ContinueManager>.Instance.MaxPlayCount())
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						true,
						null,
						string.Empty,
						LanguageManager.GetText("UiText_106"),
						string.Empty,
						null,
						"Close"
						);
				Singleton<ContinueManager>.Instance.EndContinue(true);
				m_btnContiStart.value = false;
			}
			else
			{
				// Re-entry is called by name 2 seconds later. MonvDungeonByContinue checks
				// IsContinue again, so ending the run within that delay cancels the entry.
				Invoke("MonvDungeonByContinue",2f);
			}
		}
		else
		{
			// Outside a continue run the toggle is cleared, the settings window is closed, and the
			// buffs use the player's BuffFlag, which MoveDungeon saves on each entry that passes
			// the gold check.
			m_btnContiStart.Set(false);
			m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
			CloseContiWindow();
			m_buffWidget.SetToggleByFlag(Singleton<WorldData>.Instance.m_playerData.BuffFlag,useContinueButton);
		}

	}

	public override void Close()
	{
		base.Close();
	}

	/// <summary>
	/// Switches the character window to party-manager mode and opens it.
	/// </summary>
	private void OpenDeckSetting()
	{
		EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
	}

	/// <summary>
	/// Popup buttons use this as their named callback when a hero or item inventory is full. It
	/// closes the popup first, then opens the character window in info mode.
	/// </summary>
	private void OpenCharacterWindow()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.Character_Info;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
	}

	/// <summary>
	/// Target of the delayed Invoke in Show. It enters only if the continue run is still active
	/// when the delay ends.
	/// </summary>
	private void MonvDungeonByContinue()
	{
		if(Singleton<ContinueManager>.Instance.IsContinue)
			MoveDungeon();
	}
	#region Dungeon Move 에필로그. 던전 문열림.

	/// <summary>
	/// First step of the entry animation. It closes any popup, blocks the escape key and shows the
	/// indicator, then tweens the cost badge. The badge has just been reset to the origin, so this
	/// tween moves nothing and only spends 0.3 s before its completion handler runs.
	/// </summary>
	void OnDungeonMoveSlideIn()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		LobbyUIManager.Instance.b_ableEscape = false;
		Singleton<IndicatorManager>.Instance.show(true, false);

		m_Deck.transform.FindChild("btnEnterStage/usePoint").transform.localPosition = Vector3.zero;
		
		Hashtable moveParam = new Hashtable();
		moveParam.Add("position", Vector3.zero);
		moveParam.Add("islocal", true);
		moveParam.Add("time", 0.3f);
		moveParam.Add("easetype", iTween.EaseType.easeOutQuad);
		// The chain continues by name through oncompletetarget and oncomplete, so renaming
		// OnDungeonMoveSlideOut or LoadScene breaks the entry.
		moveParam.Add("oncompletetarget", gameObject);
		moveParam.Add("oncomplete", "OnDungeonMoveSlideOut");

		iTween.MoveTo(m_Deck.transform.FindChild("btnEnterStage/usePoint").gameObject, moveParam);
	}	
		
	/// <summary>
	/// Second step: the badge rises 60 units over 0.3 s, and LoadScene runs about 0.6 s after the
	/// slide began. Escape stays blocked and the indicator stays up until then.
	/// </summary>
	void OnDungeonMoveSlideOut()
	{
		Hashtable moveParam = new Hashtable();
		moveParam.Add("position", new Vector3(0, 60, 0));
		moveParam.Add("islocal", true);
		moveParam.Add("time", 0.3f);
		moveParam.Add("easetype", iTween.EaseType.easeInQuad);
		moveParam.Add("oncompletetarget", gameObject);
		moveParam.Add("oncomplete", "LoadScene");
		
		iTween.MoveTo(m_Deck.transform.FindChild("btnEnterStage/usePoint").gameObject, moveParam);
	}
	#endregion

	// 입장시 리쿼스트 작성은 여기서 할것.
	public void MoveDungeon()
	{
		// Turning off the enter button's collider blocks repeat taps while the checks and the
		// request run. Each early return below turns it back on, and on a successful entry it
		// stays off through the scene load.
		m_btnEnterStage.GetComponent<BoxCollider>().enabled = false;
		// Here the flag means a continue run is active. Failed checks then end the run and show a
		// plain message instead of offering a refill or the character window.
		bool useContinueButton = Singleton<ContinueManager>.Instance.IsContinue;

		if(Singleton<WorldData>.Instance.m_playerData.GetCurDeckEmpty())
		{
			if(useContinueButton)
			{
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_922"), null, "CloseWindow", UIWidget.Pivot.Center);

				Singleton<ContinueManager>.Instance.EndContinue(true);
				m_btnContiStart.value = false;
			}
			else
			{
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_923"), null, "CloseWindow", UIWidget.Pivot.Center);
			}

			m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
			return;
		}

		int buffCost = 0;
		NobDefine.Buff_Flag buffFlag;

		// Reads the gold cost and the flag set of the buffs selected in the widget.
		m_buffWidget.GetCost(out buffCost, out buffFlag);

		// Gold is only compared here; it is subtracted later in the success callbacks. With 500
		// gold and a buff cost of 800, entry stops here.
		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < buffCost)
		{
			if(useContinueButton)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						true,
						null,
						string.Empty,
						LanguageManager.GetText("UiText_924"),
						LanguageManager.GetText("UiText_925"),
						null,
						"Close");
				Singleton<ContinueManager>.Instance.EndContinue(true);
				m_btnContiStart.value = false;
			}
			else
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open( NobDefine.LOBBY_POPUP_TYPE.Lack_Goods , false , LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,"RequestEmptyCurrency" , string.Empty , string.Empty , null,"Close");
			}
			m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
			return;
		}

		// Cost and flag are saved on the player data so the callbacks and GetBuyWaveStamina use
		// the same values later.
		Singleton<WorldData>.Instance.m_playerData.BuffCost = buffCost;
		Singleton<WorldData>.Instance.m_playerData.BuffFlag = buffFlag;

		Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle = false;
		noblesse.Define.DungeonMode curMode = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode;

		switch (curMode)
		{
			case noblesse.Define.DungeonMode.DAILY :
			{
				// Daily entry needs at least one stamina point, whatever the stage's energyUse is.
				if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily).curCount <= 0)
				{
					LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Daily;
					LobbyUIManager.Instance.m_lobbyPopupBox.Open( NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, true , null,string.Empty , string.Empty , string.Empty,null, "Close" );

					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}

				// Each "+ 1" test requires one free slot; 50 heroes with a maximum of 50 gives 51
				// > 50 and blocks entry.
				if(Singleton<WorldData>.Instance.m_playerData.GetCharCount() + 1 > Singleton<WorldData>.Instance.m_playerData.MaxCharCount)
				{
					LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("UiText_926"),
						LanguageManager.GetText("UiText_927"),
						null,
						"Close");

					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}
				if(Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + 1 > Singleton<WorldData>.Instance.m_playerData.MaxItemCount)
				{
					LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("UiText_928"),
						LanguageManager.GetText("UiText_929"),
						null,
						"Close");

					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}
				if(Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + 1 > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount)
				{
					LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("soulweapon_18"),
						LanguageManager.GetText("UiText_929"),
						null,
						"Close");

					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}

				Request req = new Request();
				req.command = Request.Command.START_DAILY_DUNGEON;

				req.start_daily_dungeon = new Request.StartDailyDungeon();
				req.start_daily_dungeon.dungeon_id = m_mapInfo.tableIndex;
				req.start_daily_dungeon.buff_gold = buffCost;

				// Daily is the only request here that passes a separate failure handler,
				// OnFailDaily.
				Singleton<NetworkManager>.Instance.Send(req, OnReciveDaily, OnFailDaily, true);
				
				break;
			}
			case noblesse.Define.DungeonMode.STORY :
			{
				// Story stamina below energyUse blocks entry unless the account has the
				// FreeActionPoint_Story buff. With 4 points and a cost of 6, entry is blocked
				// without that buff and allowed with it.
				if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).curCount < m_mapInfo.energyUse 
					&& !Singleton<WorldData>.Instance.m_playerData.HasAccountBuff(NobDefine.AccountBuffIndex.FreeActionPoint_Story))
				{
					LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Story;
					LobbyUIManager.Instance.m_lobbyPopupBox.Open(
						NobDefine.LOBBY_POPUP_TYPE.Lack_Goods,
						false,
						LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
						"RequestEmptyCurrency",
						string.Empty,
						string.Empty,
						null,"Close"	);

					if(useContinueButton)
					{
						Singleton<ContinueManager>.Instance.EndContinue(true);
						m_btnContiStart.value = false;
					}

					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}

				// Story entry needs MAX_REWARD_ITEM free slots for heroes, items and sub-items,
				// not just one as in daily. If that constant were 3, 48 heroes out of 50 would
				// give 51 > 50 and block entry.
				if(Singleton<WorldData>.Instance.m_playerData.GetCharCount() + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxCharCount)
				{
					if(useContinueButton)
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						true,
						null,
						string.Empty,
						LanguageManager.GetText("UiText_926"),
						LanguageManager.GetText("UiText_925"),
						null,
						"Close");

						Singleton<ContinueManager>.Instance.EndContinue(true);
						m_btnContiStart.value = false;
					}
					else
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("UiText_926"),
						LanguageManager.GetText("UiText_927"),
						null,
						"Close");
					}
					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}

				if(Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxItemCount)
				{
					if(useContinueButton)
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						true,
						null,
						string.Empty,
						LanguageManager.GetText("UiText_928"),
						LanguageManager.GetText("UiText_925"),
						null,
						"Close");

						Singleton<ContinueManager>.Instance.EndContinue(true);
						m_btnContiStart.value = false;
					}
					else
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("UiText_928"),
						LanguageManager.GetText("UiText_929"),
						null,
						"Close");
					}

					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}
				if(Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + NobDefine.Constant.MAX_REWARD_ITEM > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount)
				{
					if(useContinueButton)
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						true,
						null,
						string.Empty,
						LanguageManager.GetText("soulweapon_18"),
						LanguageManager.GetText("UiText_925"),
						null,
						"Close");

						Singleton<ContinueManager>.Instance.EndContinue(true);
						m_btnContiStart.value = false;
					}
					else
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("soulweapon_18"),
						LanguageManager.GetText("UiText_929"),
						null,
						"Close");
					}

					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}
				Request req = new Request();
				req.command = Request.Command.START_STORY_STAGE;

				req.start_story_stage = new Request.StartStoryStage();
				req.start_story_stage.stage_id = m_mapInfo.tableIndex;
				req.start_story_stage.buff_gold = buffCost;

				// No failure callback is passed here. A non-SUCCESS result reaches OnResultFailed
				// through OnReciveStory.
				Singleton<NetworkManager>.Instance.Send(req, OnReciveStory, null, true);

				break;
			}
			// Wave entry passes the buff cost on, and IntoWave handles the stamina check and the
			// refill.
			case noblesse.Define.DungeonMode.WAVE :
			{
				IntoWave(buffCost);
				break;
			}
			case noblesse.Define.DungeonMode.TOWER :
			{
				// Tower checks only stamina against energyUse; it has no account-buff exception
				// and no inventory checks.
				if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).curCount < m_mapInfo.energyUse)
				{
					if(useContinueButton)
					{
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						true,
						null,
						string.Empty,
						LanguageManager.GetText("UiText_930"),
						LanguageManager.GetText("UiText_925"),
						null,
						"Close");

						Singleton<ContinueManager>.Instance.EndContinue(true);
						m_btnContiStart.value = false;
					}
					else
					{
						CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"),LanguageManager.GetText("ItName.17"))));
					}
					m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
					return;
				}
				Request req = new Request();
				req.command = Request.Command.START_TOWER_DUNGEON;

				req.start_tower_dungeon = new Request.StartTowerDungeon();
				req.start_tower_dungeon.event_info = new noblesse.Common.EventQuestAction();
				
				// Event-quest actions waiting for tower entry ride along with the start request.
				List<noblesse.Common.EventQuestAction.UpdateAction> eventQuestActions = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_IN);
				if(eventQuestActions.Count == 0)
				{
					req.start_tower_dungeon.event_info.event_update = false;
				}
				else
				{
					req.start_tower_dungeon.event_info.event_update = true;
					// Pending actions are sent with the start request and reported back after an
					// SUCCESS result through SetEventQuestClearData.
					req.start_tower_dungeon.event_info.update_list.AddRange(eventQuestActions);
				}

				req.start_tower_dungeon.stage_id = m_mapInfo.tableIndex;
				req.start_tower_dungeon.buff_gold = buffCost;

				Singleton<NetworkManager>.Instance.Send(req, OnReciveTower, null, true);

				break;
			}
			case noblesse.Define.DungeonMode.PVP :
			{
				// PVP entry takes no buff cost, and OnReciveStartPvp does not subtract BuffCost
				// from gold.
				IntoPvp();
				break;
			}
			default:
				// Modes without a branch (RAID, ARENA, SECRET, EVENT) show a toast naming the mode
				// and leave the enter button's collider off.
				CommonMsgBox.ShowToastMessage("undefined type : " + curMode);
				break;
		}
	}

#region 튜토리얼 던전.
	/// <summary>
	/// Starts the tutorial story stage. It sets zero buff cost, no buff flag and STORY mode, sends
	/// the start request for m_mapInfo's table index, and saves the given reward box ids as the
	/// story reward list before the reply arrives. Calling it with no arguments stores an empty
	/// list.
	/// </summary>
	public void MoveTutorialDungeon(params int[] rewardBoxs)
	{
		//튜토리얼 시작시 기본적으로 세팅되야하는 값이 설정.
		Singleton<WorldData>.Instance.m_playerData.BuffCost = 0;
		Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
		Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.STORY;
		Request req = new Request();
		req.command = Request.Command.TUTORIAL_STAGE_START;
		req.tutorial_stage_start = new noblesse.Request.TutorialStageStart();
		req.tutorial_stage_start.stage_id = m_mapInfo.tableIndex;

		List<int> rewardBoxList = new List<int>();

		for(int i = 0; i < rewardBoxs.Length; i++)
		{
			rewardBoxList.Add(rewardBoxs[i]);
		}
		Singleton<WorldData>.Instance.m_playerData.SetStoryRewardList(rewardBoxList);

		// OnReciveTutorialDungeon does not check the result and always starts the entry animation.
		Singleton<NetworkManager>.Instance.Send(req, OnReciveTutorialDungeon, null, true);
	}
#endregion

#region WAVE
	/// <summary>
	/// With at least one wave stamina point the run starts without rubies. Otherwise a continue run
	/// ends with a message, and outside continue play a restart popup calls GetBuyWaveStamina by
	/// name; both of those paths turn the enter button back on.
	/// </summary>
	void IntoWave(int cost)
	{
		if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave).curCount > 0)
		{
			WaveIn(false,cost);
		}
		else
		{
			if(Singleton<ContinueManager>.Instance.IsContinue)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
				true,
				null,
				string.Empty,
				LanguageManager.GetText("UiText_986"),
				LanguageManager.GetText("UiText_925"),
				null,
				"Close");

				Singleton<ContinueManager>.Instance.EndContinue(true);
				m_btnContiStart.value = false;
			}
			else
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                NobDefine.LOBBY_POPUP_TYPE.ReStart_WaveDungeon,
                gameObject, 
                "GetBuyWaveStamina");
			}
			m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
		}
	}

	/// <summary>
	/// The popup's confirm action closes the popup and retries the entry paid with rubies, using
	/// the buff cost saved in MoveDungeon.
	/// </summary>
	private void GetBuyWaveStamina()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		WaveIn(true, Singleton<WorldData>.Instance.m_playerData.BuffCost);
	}
	
	private void WaveIn(bool useRuby, int cost)
	{
		GetStartWave(useRuby,cost);
	}
	

	/// <summary>
	/// Builds the wave start request with any pending wave-entry event-quest actions, the buff gold
	/// and whether rubies pay for it.
	/// </summary>
	private void GetStartWave(bool useRuby, int cost)
	{
		Request req = new Request();
		req.command = Request.Command.START_WAVE_DUNGEON;

		req.start_wave_dungeon = new noblesse.Request.StartWaveDungeon();

		req.start_wave_dungeon.event_info = new noblesse.Common.EventQuestAction();

		List<noblesse.Common.EventQuestAction.UpdateAction> eventQuestActions = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_IN);
		if(eventQuestActions.Count == 0)
		{
			req.start_wave_dungeon.event_info.event_update = false;
		}
		else
		{
			req.start_wave_dungeon.event_info.event_update = true;
			req.start_wave_dungeon.event_info.update_list.AddRange(eventQuestActions);
		}

		req.start_wave_dungeon.buff_gold = cost;
		req.start_wave_dungeon.is_cash = useRuby;

		// One handler serves both success and failure; OnReciveWave branches on the result code.
		Singleton<NetworkManager>.Instance.Send(req, OnReciveWave, OnReciveWave, true);
	}
#endregion

#region PVP
	/// <summary>
	/// PVP has no continue handling because Show hides the continue toggle for PVP. Without
	/// stamina, a restart popup calls GetBuyPvpStamina by name.
	/// </summary>
	void IntoPvp()
	{
		if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_PVP).curCount > 0)
		{
			PvpIn(false);
		}
		else
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                NobDefine.LOBBY_POPUP_TYPE.ReStart_PVP,
                gameObject, 
                "GetBuyPvpStamina"
                );

			m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
		}
	}

	/// <summary>
	/// Closes the popup and retries PVP entry paid with rubies.
	/// </summary>
	private void GetBuyPvpStamina()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		PvpIn(true);
	}
	
	private void PvpIn(bool useRuby)
	{
		GetStartPvp(useRuby);
	}
	
	/// <summary>
	/// Builds the PVP start request with any pending PVP-entry event-quest actions and the ruby
	/// flag; like wave, one handler serves both outcomes.
	/// </summary>
	private void GetStartPvp(bool useRuby)
	{
		Request req = new Request();
		req.command = Request.Command.START_PVP;

		req.start_pvp = new noblesse.Request.StartPVP();
		req.start_pvp.event_info = new noblesse.Common.EventQuestAction();

		List<noblesse.Common.EventQuestAction.UpdateAction> eventQuestActions = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_PVP_IN);
		if(eventQuestActions.Count == 0)
		{
			req.start_pvp.event_info.event_update = false;
		}
		else
		{
			req.start_pvp.event_info.event_update = true;
			req.start_pvp.event_info.update_list.AddRange(eventQuestActions);
		}
		req.start_pvp.cash_flag = useRuby;

		Singleton<NetworkManager>.Instance.Send(req, OnReciveStartPvp, OnReciveStartPvp, true);
	}


	/// <summary>
	/// On success it records the quest progress, sets PVP tickets and timer from the server values,
	/// charges rubies if any were used, loads the opponent's data with the main deck, and takes the
	/// scene from the mode's LastInfo instead of m_mapInfo.
	/// </summary>
	private void OnReciveStartPvp(noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_PVP_IN, 1, false);

			PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
			PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;

			playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_PVP, res.start_pvp.total_ticket, res.start_pvp.ticket_time);

			// use_cash is positive only for a ruby-paid entry; a value of 50 is logged as spent
			// credits and lowers the local ruby count by 50.
			if( res.start_pvp.use_cash > 0 )
			{
				Singleton<SDKManager>.Instance.LogSpendCredits("PVP", "BuyTicket", res.start_pvp.use_cash);
				playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -res.start_pvp.use_cash);
			}

			enemyData.SetPlayerPvpData(res.start_pvp, false);

			enemyData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN,false);

			Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle = false;

			string sceneName = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastInfo.sceneName;
			m_storeSceneName = sceneName;
			OnDungeonMoveSlideIn();
		}
		else
		{
			OnResultFailed(res.result);
		}
	}
#endregion
	#region 던전리퀘스트

	/// <summary>
	/// On success it closes the message box, charges rubies if used, records event-quest and quest
	/// progress, saves the continue choice, then applies the gold and ticket changes before the
	/// slide starts.
	/// </summary>
	private void OnReciveWave(noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			CommonMsgBox.close();
			if( res.start_wave_dungeon.use_cash > 0 )
			{
				Singleton<SDKManager>.Instance.LogSpendCredits("Wave", "BuyTicket", res.start_wave_dungeon.use_cash);
				Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -res.start_wave_dungeon.use_cash);
			}

			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_IN, 1, false);
			Singleton<ContinueManager>.Instance.IsContinue = m_btnContiStart.value;

			// Gold is subtracted on the client only after the server returns SUCCESS, using the cost
			// stored in MoveDungeon. The wave stamina is lowered by the use_ticket the server
			// reports.
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -Singleton<WorldData>.Instance.m_playerData.BuffCost);
			Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave, -res.start_wave_dungeon.use_ticket);
			
			m_storeSceneName = m_mapInfo.sceneName;
			OnDungeonMoveSlideIn();
		}
		else
		{
			OnResultFailed(res.result);
		}
	}
	
	/// <summary>
	/// On success it counts a daily entry, and also a friend summon when a dungeon friend UID is
	/// set, then subtracts the buff gold. Daily stamina is not changed locally here.
	/// </summary>
	void OnReciveDaily(noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_IN, 1, false);
			if(Singleton<WorldData>.Instance.m_playerData.DungeonFriendUID > 0)
			{
				Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_SUMMON, 1, false);
			}

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -Singleton<WorldData>.Instance.m_playerData.BuffCost);
			m_storeSceneName = m_mapInfo.sceneName;
			OnDungeonMoveSlideIn();
		}
		else
		{
			OnResultFailed(res.result);
		}
	}

	/// <summary>
	/// Handler for a failed daily request: shows a generic error box and turns the enter button
	/// back on.
	/// </summary>
	void OnFailDaily(noblesse.Response res)
	{
		CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_935"), null, "CloseWindow", UIWidget.Pivot.Center);
		m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// On success it records the quest, saves the continue choice and subtracts the buff gold.
	/// Story stamina is replaced with the server totals only when use_energy_flag is set, and the
	/// server's box list becomes the story reward list.
	/// </summary>
	void OnReciveStory(noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
			playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_IN, 1, false);
			
			Singleton<ContinueManager>.Instance.IsContinue = m_btnContiStart.value;
			
			playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -Singleton<WorldData>.Instance.m_playerData.BuffCost);

			if(res.start_story_stage.use_energy_flag)
			{
				playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story, res.start_story_stage.total_energy, res.start_story_stage.remain_time);
			}

			playerData.SetStoryRewardList(res.start_story_stage.box_list);

			LocalPushShooter.ShootEnergy(NobDefine.ITEM_TYPE.Stamina_Story);
			
			m_storeSceneName = m_mapInfo.sceneName;
			OnDungeonMoveSlideIn();
		}
		else
		{
			OnResultFailed(res.result);
		}
	}

	private void OnReciveTutorialDungeon(noblesse.Response res)
	{
		m_storeSceneName = m_mapInfo.sceneName;
		OnDungeonMoveSlideIn();
	}

	/// <summary>
	/// On success it records event-quest and quest progress, saves the continue choice and
	/// subtracts the buff gold before the tower stamina changes.
	/// </summary>
	private void OnReciveTower(noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_IN, 1, false);
			Singleton<ContinueManager>.Instance.IsContinue = m_btnContiStart.value;
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -Singleton<WorldData>.Instance.m_playerData.BuffCost);
			
			// With exactly 5 tower stamina the value is set outright; 5 minus a use_energy of 1
			// gives 4, with 1800 as the third argument. Any other count simply has use_energy
			// subtracted.
			if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).curCount == 5)
			{
				Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower
					, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower).curCount - res.start_tower_dungeon.use_energy 
					, 1800);
			}
			else
			{
				Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Tower, -res.start_tower_dungeon.use_energy );
			}

			// The tower scene comes from the stage data for this map instead of
			// m_mapInfo.sceneName.
			string sceneName = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetTowerDungeonSceneName(m_mapInfo);
			m_storeSceneName = sceneName;
			
			OnDungeonMoveSlideIn();
		}
		else
		{
			OnResultFailed(res.result);
		}

	}

	/// <summary>
	/// On success it subtracts only the buff gold and enters m_mapInfo's scene, with no quest or
	/// stamina updates.
	/// </summary>
	private void ForceInto(noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -Singleton<WorldData>.Instance.m_playerData.BuffCost);
			m_storeSceneName = m_mapInfo.sceneName;
			OnDungeonMoveSlideIn();
		}
		else
		{
			OnResultFailed(res.result);
		}
	}
	#endregion

	/// <summary>
	/// Closes this window through the lobby UI manager.
	/// </summary>
	void OnClickClose()
	{
		LobbyUIManager.Instance.CloseWindow();
	}


	#region ContiToggle
	/// <summary>
	/// For modes other than WAVE, a stage above LastIdx shows a toast and forces the toggle off and
	/// gray. Otherwise the settings window opens when no continue run is active, and only a cancel
	/// sound plays when one is.
	/// </summary>
	private void OnClickContiStart()
	{
		if( !m_CurMode.Equals(noblesse.Define.DungeonMode.WAVE) )
		{
			if( m_mapInfo.tableIndex > Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastIdx)
			{
				string toastMsg = LanguageManager.GetText("ToastMsg.0003");
				CommonMsgBox.ShowToastMessage(toastMsg);

				m_btnContiStart.Set(false);
				TweenColor.Begin(m_btnContiStart.gameObject, 0.01f, Color.gray);
				return;
			}
		}

		if(!Singleton<ContinueManager>.Instance.IsContinue)
		{
			OpenContiWindow();
			m_btnContiStart.GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
		else
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_cancel", 0f, 1f);
		}
	}

	/// <summary>
	/// Flips the dialogue check mark and copies its new visibility into the stage data's
	/// m_showDialogue.
	/// </summary>
	private void OnClickShowDialogue()
	{
		NGUITools.SetActive(m_showDialogueSpr.gameObject, !m_showDialogueSpr.gameObject.activeSelf);
		Singleton<WorldData>.Instance.m_playerData.m_StageData.m_showDialogue = m_showDialogueSpr.gameObject.activeSelf;
	}

	/// <summary>
	/// Shows the continue-settings window and syncs its check marks with ContinueManager.
	/// </summary>
	private void OpenContiWindow()
	{
		NGUITools.SetActive(m_contiWindow.gameObject,true);
		UpdateToggle();
	}

	public void CloseContiWindow()
	{
		NGUITools.SetActive(m_contiWindow.gameObject, false);
	}

	/// <summary>
	/// Each button's "Check" child mirrors one ContinueManager flag: max level, lose and vibrate,
	/// in that order.
	/// </summary>
	void UpdateToggle()
	{
		m_toggle1.transform.FindChild("Check").gameObject.SetActive(Singleton<ContinueManager>.Instance.EndMaxLevel);
		m_toggle2.transform.FindChild("Check").gameObject.SetActive(Singleton<ContinueManager>.Instance.EndLose);
		m_toggle3.transform.FindChild("Check").gameObject.SetActive(Singleton<ContinueManager>.Instance.EndVibrate);
	}

	/// <summary>
	/// Each of the three handlers flips one ContinueManager flag and then redraws all three checks.
	/// </summary>
	void OnClickContinueToggle1()
	{
		Singleton<ContinueManager>.Instance.EndMaxLevel = !Singleton<ContinueManager>.Instance.EndMaxLevel;

		UpdateToggle();
	}

	void OnClickContinueToggle2()
	{
		Singleton<ContinueManager>.Instance.EndLose = !Singleton<ContinueManager>.Instance.EndLose;

		UpdateToggle();
	}

	void OnClickContinueToggle3()
	{
		Singleton<ContinueManager>.Instance.EndVibrate = !Singleton<ContinueManager>.Instance.EndVibrate;

		UpdateToggle();
	}
	#endregion

	/// <summary>
	/// Reached only as the completion handler of the slide-out tween. It hides the indicator and
	/// starts the scene load coroutine with the scene name stored by the success callback.
	/// </summary>
	private void LoadScene()
	{	
		Singleton<IndicatorManager>.Instance.show(false, false);

		StartCoroutine(Singleton<WorldData>.Instance.LoadScene(m_storeSceneName,true));
	}
	

	#region 예외처리된 리절트 처리부, 던전입장 오류시.
	/// <summary>
	/// Turns a failed start result into a popup or a toast. Results not listed show nothing, and
	/// the enter button is turned back on in every case; ContinueManager is not changed here.
	/// </summary>
	private void OnResultFailed(noblesse.Response.Result result)
	{
		string toastMsg = string.Empty;
		switch(result)//유료 루비 부족.
		{
			// A CASH_LACK result opens the ruby shortage popup with the refill action.
			case noblesse.Response.Result.CASH_LACK :
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods
					, false
					, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject
					, "RequestEmptyCurrency"
					, string.Empty
					, string.Empty
					, null
					, "Close" );
			break;

			// The ticket toast fills a localized template with an item name, then passes it
			// through JosaTranslator.
			case noblesse.Response.Result.TICKET_LACK ://일일던전 시도횟수 초과.
				toastMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"),LanguageManager.GetText("ItName.16")));
				CommonMsgBox.ShowToastMessage(toastMsg);
				break;

			case noblesse.Response.Result.WAVE_DUNGEON_FULL_CLEAR :
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_934"));
				break; 
			case noblesse.Response.Result.INVEN_MAX :
				// This message is a literal string rather than a LanguageManager lookup.
				CommonMsgBox.ShowToastMessage("인벤토리를 정리 후 다시 입장해주세요.");
				break;
			// The three inventory-full results reuse the same popups as the client-side checks in
			// MoveDungeon, each one leading to the character window.
			case noblesse.Response.Result.INVEN_MAX_HERO :
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("UiText_926"),
						LanguageManager.GetText("UiText_927"),
						null,
						"Close");
				break;
			case noblesse.Response.Result.INVEN_MAX_BLOODSTONE :

				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("UiText_928"),
						LanguageManager.GetText("UiText_929"),
						null,
						"Close");
				break;
			case noblesse.Response.Result.INVEN_MAX_SOULWEAPON :
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg,
						false,
						gameObject,
						"OpenCharacterWindow",
						LanguageManager.GetText("soulweapon_18"),
						LanguageManager.GetText("UiText_929"),
						null,
						"Close");
				break;

			case noblesse.Response.Result.MAX_TOWER_TIER :
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_932"));
				break;

			default :
				break;
		}
		m_btnEnterStage.GetComponent<BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// Closes the popup and calls the lobby shop's EmptyCurrency with the action-point shop type.
	/// </summary>
	private void OpenShop()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.ACTIONPOINT);
	}
#endregion

}
