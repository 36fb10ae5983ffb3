/*
 * Runs the first-play tutorial as a queue of steps. SetNextStep dequeues the next table row,
 * records its index as the player's TutorialStep, and calls StartStep. StartStep's branch for that
 * step points the TutorialUI indicator at a control, plays a dialogue, waits on a timer, loads a
 * scene or sends a request. Each of these ends by reaching EndStep, through ClickCallback,
 * DialogueCallback, an Invoke, a network reply, OnLoadedLobby or OnEndGachaEffect. EndStep saves
 * the row to the server when isSave is set and advances in the reply; otherwise it advances at
 * once. CheckContentTutorial stands apart: it plays a one-time dialogue per content type,
 * remembered in BetterPlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using NetWork;
using noblesse;
using NobTableData;
using NobDefine;

/// <summary>
/// Uses StartCoroutine, Invoke, Instantiate and gameObject as its own members, so it lives as a
/// component on a scene object. Its coroutines and timers end if that object is destroyed.
/// </summary>
public class TutorialManager : Singleton<TutorialManager>
{
	/// <summary>
	/// Character group IDs passed to GetCharacterSlotByGroupID and SetActiveIndicatorCharSlot to
	/// find the slot the indicator points at.
	/// </summary>
	const int ID_FEDOR = 680;
	const int ID_WOOIKHAN = 670;
	const int ID_HANSINWOO = 300;
	/// <summary>
	/// Group ID of the material character searched for in ClickMaterialIcon; when no slot has it,
	/// the strengthen steps are skipped.
	/// </summary>
	const int ID_EVILBLADE = 10110;
	/// <summary>
	/// Table index passed to SetActiveIndicatorBloodStoneSlot and GetSlotByTableIndex in the blood
	/// stone steps.
	/// </summary>
	const int ID_BLOODSTONE = 13011002;

	/// <summary>
	/// Created on first need by LoadTutorialUI, from SetNextStep, SkipStep or GetTutorialUI.
	/// StartStep uses it without a null check, so a step must not start before one of those has
	/// run.
	/// </summary>
	TutorialUI m_tutorialUI;

	/// <summary>
	/// Steps still to play, built once by LoadTutorialList and drained by SetNextStep and SkipStep.
	/// It is only rebuilt while it is null.
	/// </summary>
	Queue<TutorialTableData> m_tutorialList;
	/// <summary>
	/// Row of the step being played. It is null until the first SetNextStep, which is how
	/// OnLoadedLobby and OnEndGachaEffect tell that no tutorial is running. Its tableIndex is cast
	/// to TUTORIAL_STEP, so table indexes must equal the enum values.
	/// </summary>
	TutorialTableData m_curTutorialData;

	Camera m_uiCamera;
	/// <summary>
	/// Found by scene path on first read and cached. If the lobby scene reloads, the cached Camera
	/// is destroyed; Unity's null comparison then returns true for it, so the getter searches
	/// again.
	/// </summary>
	Camera UICamera {
		get {
			if(null == m_uiCamera) {
				m_uiCamera = GameObject.Find("UI Root/Camera_InGame").GetComponent<Camera>();
			}
			return m_uiCamera;
		}
		set {
			m_uiCamera = value;
		}
	}

	/// <summary>
	/// Step comparisons rely on TUTORIAL_STEP values rising in play order, with TutorialEnd as the
	/// value that marks the whole tutorial done.
	/// </summary>
	public bool IsAllComplete() {
		return Singleton<WorldData>.Instance.m_playerData.TutorialStep >= TUTORIAL_STEP.TutorialEnd;
	}

	/// <summary>
	/// True when the saved step has reached or passed step. For example, a saved ClickShopBtn
	/// counts every step with a lower value as complete.
	/// </summary>
	public bool IsComplete(TUTORIAL_STEP step) {
		return Singleton<WorldData>.Instance.m_playerData.TutorialStep >= step;
	}

	/// <summary>
	/// Called when the lobby scene has loaded. The IntoLobby2 to IntoLobby7 branches start a lobby
	/// load without ending the step, and this finishes them; any other current step is left alone.
	/// </summary>
	public void OnLoadedLobby() {
		if(null == m_curTutorialData) {
			return;
		}

		TUTORIAL_STEP lastStep = (TUTORIAL_STEP)m_curTutorialData.tableIndex;
		if(lastStep.Equals(TUTORIAL_STEP.IntoLobby2) ||
		   lastStep.Equals(TUTORIAL_STEP.IntoLobby3) ||
		   lastStep.Equals(TUTORIAL_STEP.IntoLobby4) ||
		   lastStep.Equals(TUTORIAL_STEP.IntoLobby5) ||
		   lastStep.Equals(TUTORIAL_STEP.IntoLobby6) ||
		   lastStep.Equals(TUTORIAL_STEP.IntoLobby7)) {
			EndStep();
		}
	}

	/// <summary>
	/// The TutorialUI component is added at runtime to a fresh instance of the prefab, so each call
	/// makes a new UI. Callers therefore guard with a null check on m_tutorialUI.
	/// </summary>
	void LoadTutorialUI() {
		GameObject prefab = ResourcesLoader.Load("UI/Common/TutorialUI") as GameObject;
		m_tutorialUI = (Instantiate(prefab) as GameObject).AddComponent<TutorialUI>();
		m_tutorialUI.Init();
	}

	/// <summary>
	/// Needs m_curTutorialData set by SetNextStep or SkipStep. Each branch either ends the step at
	/// once or arranges for EndStep to run later. Because ClickCallback does nothing but call
	/// EndStep, many branches first call, in code, the handler of the control the previous step
	/// pointed at: OnClickEnter, OnClickBtnEnchant, CloseWindow and so on.
	/// </summary>
	public void StartStep() {
		TUTORIAL_STEP step = (TUTORIAL_STEP)m_curTutorialData.tableIndex;

		// A None row passes straight to EndStep without showing anything.
		if(step.Equals(TUTORIAL_STEP.None)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.TutorialDungeon)) {
			// Sends the start event key to SDKManager; the matching finish key is sent in
			// OnSaveCallback once TutorialEnd is saved.
			Singleton<SDKManager>.Instance.AdbrixFTE("adbrix_TutorialStart");

			// The same map row sets the recent-stage record and gives the scene name loaded below.
			int mapID = 100001;

			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = Define.DungeonMode.Story;
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.Story, mapID);

			MapInfoData info = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapID);
			// This branch only starts the scene load and does not call EndStep itself.
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene(info.sceneName));
		}
		else if(step.Equals(TUTORIAL_STEP.Showintro2)) {
			// The movie is given ClickCallback, so the step ends whenever the movie player invokes
			// it.
			MovieManager.Instance.PlayMovie("Intro4.mp4", false, ClickCallback, true, true);
		}
		else if(step.Equals(TUTORIAL_STEP.Load)) {
			// Buff cost and flag are reset, and the recent story stage is set to 1, matching
			// stage_id in the request below.
			Singleton<WorldData>.Instance.m_playerData.BuffCost = 0;
			Singleton<WorldData>.Instance.m_playerData.BuffFlag = Buff_Flag.None;

			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.Story, 1);
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = Define.DungeonMode.Story;

			Request request = new Request();
			request.command = Request.Command.TUTORIAL_STAGE_START;
			request.tutorial_stage_start = new Request.TutorialStageStart();
			request.tutorial_stage_start.stage_id = 1;

			// 보상으로 캐릭터 2개 받아둠
			List<int> storyGetCharList = new List<int>();
			storyGetCharList.Add(2041001);
			storyGetCharList.Add(2041002);
			// The reward list is stored locally before the request goes out, so it is set whether
			// or not a reply arrives.
			Singleton<WorldData>.Instance.m_playerData.SetStoryRewardList(storyGetCharList);

			// The step ends only when the server answers TUTORIAL_STAGE_START. With no reply the
			// tutorial waits here.
			Singleton<NetworkManager>.Instance.Send(request, OnReciveTutorialDungeon);
		}
		else if(step.Equals(TUTORIAL_STEP.StartDungeon1)) {
			// The black cover goes up and the indicator is hidden around the load of map row 1. No
			// EndStep is called here.
			m_tutorialUI.SetActiveBlack(true);

			MapInfoData info = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(1);
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene(info.sceneName));
			m_tutorialUI.SetActiveIndicator(false);
		}
		else if(step.Equals(TUTORIAL_STEP.IntoLobby2)) {
			// Records recent story stage 2, then loads the lobby with the story dungeon UI
			// reserved. OnLoadedLobby ends this step.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.Story, 2);
			GotoMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickStoryBtn2)) {
			Singleton<DialogueManager>.Instance.Hide();
			// The named child must exist under the in-game UI camera when this step runs, because
			// notice.gameObject is read directly.
			Transform notice = UICamera.transform.FindChild("UnderArea/Lobby_StoryMode");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickAct1Btn2)) {
			// Opens the SelectAct window in code, points at its background, and stores 2 as the
			// selected story index for the stage that opens next.
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.SelectAct);

			Transform notice = UICamera.transform.FindChild("window(SelectAct)(Clone)/BackGround");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);

			Singleton<WorldData>.Instance.m_playerData.m_StageData.m_storySelctedIndex = 2;
		}
		else if(step.Equals(TUTORIAL_STEP.LoadStageDelay2)) {
			// GetLast must return the SelectAct window opened by the previous step, or the cast
			// throws.
			WindowSelectAct act = (WindowSelectAct)LobbyUIManager.Instance.GetLast().m_windowBase;
			act.OnClickCrousel();

			// Shows the indicator with no target, then calls ClickCallback by name after one
			// second. Renaming ClickCallback breaks every such Invoke in this method without a
			// compile error.
			m_tutorialUI.SetActiveIndicator(true);
			Invoke("ClickCallback", 1f);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickStage2Btn)) {
			// The stage info window must be open by now so its btnEnter can be found.
			Transform notice = UICamera.transform.FindChild("window(StoryStageInfo)(Clone)/btnEnter");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.NoticeClickParty1)) {
			// Performs the enter click pointed at in ClickStage2Btn. The DeckAndFrendSelect window
			// searched for next must exist after this call.
			WindowStoryStageInfo stageInfo = (WindowStoryStageInfo)LobbyUIManager.Instance.GetLast().m_windowBase;
			stageInfo.OnClickEnter();

			Transform notice = UICamera.transform.FindChild("window(DeckAndFrendSelect)(Clone)/Deck/btnParty");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.WaitFade1)) {
			// Opens the character window in party-manager mode, then ends the step half a second
			// later.
			EventLobbyCharacter.Instance.Select_Type = CharInven_Type.PartyManager;
			LobbyUIManager.Instance.Open(UI_Type.Character);

			m_tutorialUI.SetActiveIndicator(true);
			Invoke("ClickCallback", 0.5f);
		}
		else if(step.Equals(TUTORIAL_STEP.Talk2)) {
			// The whole conversation is queued before StartDialogue, and DialogueCallback ends the
			// step when DialogueManager calls it.
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 0, 10681, 2, LanguageManager.GetText("TutoTalk.301"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.302"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.303"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText("TutoTalk.304"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10671, 1, LanguageManager.GetText("TutoTalk.305"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText("TutoTalk.306"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10671, 1, LanguageManager.GetText("TutoTalk.307"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.308"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10004, 10681, 1, LanguageManager.GetText("TutoTalk.309"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10004, 10681, 2, LanguageManager.GetText("TutoTalk.310"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.311"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.312"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.313"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.314"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.315"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.316"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.317"), string.Empty));

			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
			// The indicator is hidden while the dialogue plays.
			m_tutorialUI.SetActiveIndicator(false);
		}
		else if(step.Equals(TUTORIAL_STEP.SelectFedor)) {
			// Shows notice TutoTalk.318 and points at the character slot with group ID_FEDOR.
			m_tutorialUI.ShowNotice("TutoTalk.318", false);
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			m_tutorialUI.SetActiveIndicatorCharSlot(true, UICamera, ev, ID_FEDOR, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.AddParty1)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			
			// When the main deck's front position reads 0, the ID_FEDOR slot is clicked in code. A
			// non-zero value skips the click.
			if(0 == Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(DECK_NUM.DECK_MAIN, DECK_POS.FRONT)) {
				SlotData data = ev.m_charScrollUI.GetCharacterSlotByGroupID(ID_FEDOR);
				ev.OnClickCharSlot(data.gameObject);
			}

			// Clears the TutoTalk.318 notice left by SelectFedor.
			m_tutorialUI.HideNotice();

			// Points at slot_deck0 of the deck panel; AddParty2 does the same with slot_deck1.
			Transform panel = ev.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel");
			Transform notice = panel.FindChild("slot_deck0");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.SelectWooikhan)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Repeats the slot_deck0 click from AddParty1 in code when the front position still
			// reads 0, before pointing at the next character.
			if(0 == Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(DECK_NUM.DECK_MAIN, DECK_POS.FRONT)) {
				Transform panel = ev.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel");
				Transform notice = panel.FindChild("slot_deck0");
				ev.OnClickCharSlot(notice.gameObject);
			}

			m_tutorialUI.ShowNotice("TutoTalk.319", false);
			m_tutorialUI.SetActiveIndicatorCharSlot(true, UICamera, ev, ID_WOOIKHAN, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.AddParty2)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			
			// Same pattern as AddParty1, but for the left position and the ID_WOOIKHAN slot.
			if(0 == Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(DECK_NUM.DECK_MAIN, DECK_POS.LEFT)) {
				SlotData data = ev.m_charScrollUI.GetCharacterSlotByGroupID(ID_WOOIKHAN);
				ev.OnClickCharSlot(data.gameObject);
			}

			m_tutorialUI.HideNotice();
			
			Transform panel = ev.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel");
			Transform notice = panel.FindChild("slot_deck1");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBackBtn1)) {
			// Repeats the slot_deck1 click when the left position still reads 0, before pointing
			// at the top close button.
			if(0 == Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(DECK_NUM.DECK_MAIN, DECK_POS.LEFT)) {
				EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;

				Transform panel = ev.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel");
				Transform leftCharSlot = panel.FindChild("slot_deck1");
				ev.OnClickCharSlot(leftCharSlot.gameObject);
			}

			m_tutorialUI.HideNotice();
			// Found by absolute path under UI Root/Camera, not the in-game camera; the indicator
			// is still placed with UICamera.
			GameObject close = GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, UICamera, close, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickDungeonStart2)) {
			// Closes the character window whose close button the previous step pointed at, leaving
			// the deck window to point into.
			LobbyUIManager.Instance.CloseWindow();

			Transform notice = UICamera.transform.FindChild("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.StartDungeon2)) {
			WindowDeckAndFrendSelect deck = (WindowDeckAndFrendSelect)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Enters the tutorial dungeon with a one-element character array. This step does not
			// call EndStep.
			deck.MoveTutorialDungeon(new int[] { 2041002 });
			
			m_tutorialUI.SetActiveIndicator(false);
		}
		else if(step.Equals(TUTORIAL_STEP.IntoLobby3)) {
			// The stage 3 run repeats the stage 2 steps, with recent stage 3 and selected index 3
			// and no party setup.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.Story, 3);
			GotoMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickStoryBtn3)) {
			Singleton<DialogueManager>.Instance.Hide();
			Transform notice = UICamera.transform.FindChild("UnderArea/Lobby_StoryMode");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickAct1Btn3)) {
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.SelectAct);
			
			Transform notice = UICamera.transform.FindChild("window(SelectAct)(Clone)/BackGround");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
			
			// Selected story index 3 is stored for the stage that the carousel opens next.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.m_storySelctedIndex = 3;
		}
		else if(step.Equals(TUTORIAL_STEP.LoadStageDelay3)) {
			WindowSelectAct act = (WindowSelectAct)LobbyUIManager.Instance.GetLast().m_windowBase;
			act.OnClickCrousel();
			
			m_tutorialUI.SetActiveIndicator(true);
			Invoke("ClickCallback", 1f);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickStage3Btn)) {
			Transform notice = UICamera.transform.FindChild("window(StoryStageInfo)(Clone)/btnEnter");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.NoticeSelectFriend)) {
			WindowStoryStageInfo stageInfo = (WindowStoryStageInfo)LobbyUIManager.Instance.GetLast().m_windowBase;
			stageInfo.OnClickEnter();

			// After the enter click in code, this step shows nothing and ends at once.
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.ClickDungeonStart3)) {
			Transform notice = UICamera.transform.FindChild("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage");
			m_tutorialUI.SetActiveIndicator(true, UICamera, notice.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.StartDungeon3)) {
			WindowDeckAndFrendSelect deck = (WindowDeckAndFrendSelect)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Same dungeon entry as StartDungeon2; again no EndStep here.
			deck.MoveTutorialDungeon(new int[] { 2041002 });
			
			m_tutorialUI.SetActiveIndicator(false);
		}
		else if(step.Equals(TUTORIAL_STEP.IntoLobby4)) {
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.Story, 4);
			GotoMain(LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY);
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk1)) {
			// The indicator is cleared first, and the dialogue's end calls DialogueCallback.
			m_tutorialUI.SetActiveIndicator(false);
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.601"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.602"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.603"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.604"), string.Empty));
			
			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickQuestButton)) {
			// These steps show nothing. Each passes straight to EndStep, which still saves the row
			// when isSave is set.
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.ClickAchievement)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.ClickRewardButton)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.ClickPostButton)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.WaitPostList)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.ClickGetReward)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.WaitGetEffect)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.ClickOutPost)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.IntoLobby5)) {
			// If LobbyUIManager.Instance is non-null, the step ends here. Otherwise the lobby
			// loads with no reserved UI, and OnLoadedLobby ends the step.
			if(null != LobbyUIManager.Instance) {
				EndStep();
			}
			else {
				GotoMain(LOBBY_RESERVATION_UI_TYPE.NONE);
			}
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk2)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.ClickCharacter)) {
			// Points at the lobby character button, found by absolute path under Camera_InGame.
			GameObject LobbyCharacter = GameObject.Find("UI Root/Camera_InGame/UnderArea/Lobby_Character");
			m_tutorialUI.SetActiveIndicator(true, UICamera, LobbyCharacter, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickSetParty)) {
			// Opens the character window in code before pointing at its party button.
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
			
			Transform trSetParty = UICamera.transform.FindChild("window(character)(Clone)/CharInvenScrollUI(Clone)/UnderPanel/Btn_Party");
			m_tutorialUI.ShowNotice("TutoTalk.613", true);
			m_tutorialUI.SetActiveIndicator(true, UICamera, trSetParty.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickTakio)) {
			EventLobbyCharacter lobbyCharacter = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Runs the party-manager handler the previous step pointed at, then ends without
			// waiting for input.
			lobbyCharacter.OnClickBtnPartyManager();
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.AddParty3)) {
			EndStep();
		}
		else if(step.Equals(TUTORIAL_STEP.NoticeLeaderSkillBtn)) {
			EventLobbyCharacter lobbyCharacter = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			
			// Fills the back position through slot_deck3 only when it reads 0, so an existing back
			// member is not clicked again.
			if(0 == Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(DECK_NUM.DECK_MAIN, DECK_POS.BACK)) {
				Transform panel = lobbyCharacter.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel");
				Transform slot3 = panel.FindChild("slot_deck3");
				lobbyCharacter.OnClickCharSlot(slot3.gameObject);
			}
			
			m_tutorialUI.ShowNotice("TutoTalk.621", true);
			Transform leaderSkillBtn = lobbyCharacter.transform.FindChild("Menu/OnTeamSetting/Button_LeaderChange");
			m_tutorialUI.SetActiveIndicator(true, UICamera, leaderSkillBtn.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.SetLeader)) {
			EventLobbyCharacter lobbyCharacter = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Performs the leader change pointed at in NoticeLeaderSkillBtn, then points at
			// slot_deck3.
			lobbyCharacter.OnClickLeaderChange();

			m_tutorialUI.ShowNotice("TutoTalk.622", false);
			Transform panel = lobbyCharacter.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel");
			Transform slot3 = panel.FindChild("slot_deck3");
			m_tutorialUI.SetActiveIndicator(true, UICamera, slot3.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.LeaderSkillDesc1)) {
			EventLobbyCharacter lobbyCharacter = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			lobbyCharacter.OnClickCharSlot(lobbyCharacter.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck3").gameObject);
			
			m_tutorialUI.ShowNotice("TutoTalk.623", true);
			// A null camera and target give the indicator nothing to point at, so ClickCallback
			// alone ends these notice steps.
			m_tutorialUI.SetActiveIndicator(true, null, null, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.LeaderSkillDesc2)) {
			m_tutorialUI.ShowNotice("TutoTalk.624", true);
			m_tutorialUI.SetActiveIndicator(true, null, null, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBackBtn2)) {
			m_tutorialUI.HideNotice();

			// Repeats the slot_deck3 click when the back position still reads 0, before pointing
			// at the close button.
			if(0 == Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(DECK_NUM.DECK_MAIN, DECK_POS.BACK)) {
				EventLobbyCharacter lobbyCharacter = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
				lobbyCharacter.OnClickCharSlot(lobbyCharacter.transform.FindChild("Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck3").gameObject);
			}

			GameObject CloseBtn = GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, UICamera, CloseBtn, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk3)) {
			// Closes the character window the close button pointed at, and clears the indicator
			// before the talk.
			LobbyUIManager.Instance.CloseWindow();
			m_tutorialUI.SetActiveIndicator(false);
			
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.701"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.702"), string.Empty));
			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickHanshinwoo1)) {
			// Points at the ID_HANSINWOO slot; ClickStrengthen then clicks it in code.
			EventLobbyCharacter lobbyCharacter = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			m_tutorialUI.SetActiveIndicatorCharSlot(true, UICamera, lobbyCharacter, ID_HANSINWOO, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickStrengthen)) {
			EventLobbyCharacter lobbyCharacter = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			SlotData data = lobbyCharacter.m_charScrollUI.GetCharacterSlotByGroupID(ID_HANSINWOO);
			lobbyCharacter.OnClickCharSlot(data.gameObject);

			m_tutorialUI.ShowNotice("TutoTalk.703", true);
			// ClickMaterialIcon calls OnClickBtnEnchant for this button.
			Transform enchant = lobbyCharacter.transform.FindChild("Menu/OnCharacterInfo/HighUI/ButtonGroup/Btn_Function_1");
			m_tutorialUI.SetActiveIndicator(true, UICamera, enchant.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickMaterialIcon)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			ev.OnClickBtnEnchant();

			// If no slot has ID_EVILBLADE, the strengthen steps are skipped. SkipStep(5) drops the
			// next four queued rows without starting or saving them, and starts the fifth.
			SlotData data = ev.m_charScrollUI.GetCharacterSlotByGroupID(ID_EVILBLADE);
			if(null != data) {
				m_tutorialUI.ShowNotice("TutoTalk.704", false);
				m_tutorialUI.SetActiveIndicatorCharSlot(true, UICamera, ev, ID_EVILBLADE, ClickCallback);
			}
			else {
				m_tutorialUI.SetActiveIndicator(true);
				m_tutorialUI.HideNotice();
				SkipStep(5);
			}
		}
		else if(step.Equals(TUTORIAL_STEP.ClickStrengthenStart)) {
			m_tutorialUI.HideNotice();

			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Clicks in code the ID_EVILBLADE slot pointed at in ClickMaterialIcon, then points at
			// the strengthen button.
			SlotData data = ev.m_charScrollUI.GetCharacterSlotByGroupID(ID_EVILBLADE);
			ev.OnClickCharSlot(data.gameObject);

			Transform startBtn = ev.transform.FindChild("Menu/OnCharacterStrengthen/Button_Strengthen");
			m_tutorialUI.SetActiveIndicator(true, UICamera, startBtn.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickMsgBox1)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			OnCharacterStrengtnen strengthenData = ev.GetStrengthenData();

			// Runs the enchant check for the start button just pointed at. The popup's right
			// button found next must exist after this call.
			strengthenData.CheckCharacterEnchant();
			GameObject okBtn = GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, UICamera, okBtn, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.WaitStrengthenEffect)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			OnCharacterStrengtnen strengthenData = ev.GetStrengthenData();
			// Starts the enchant and allows its effect three seconds before ending the step.
			strengthenData.StartCharacterEnchant();
			
			m_tutorialUI.SetActiveIndicator(true);
			Invoke("ClickCallback", 3f);
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk4)) {
			m_tutorialUI.SetActiveIndicator(false);
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.705"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.706"), string.Empty));
			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBackBtn3)) {
			// Only points at the close button; FrankenTalk5 closes the window in code.
			GameObject close = GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, UICamera, close, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk5)) {
			LobbyUIManager.Instance.CloseWindow();
			m_tutorialUI.SetActiveIndicator(false);
			
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.711"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.712"), string.Empty));
			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.SelectWooikhan2)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;

			m_tutorialUI.ShowNotice("TutoTalk.713", false);
			// Points at the ID_WOOIKHAN slot again, this time for skill strengthening.
			m_tutorialUI.SetActiveIndicatorCharSlot(true, UICamera, ev, ID_WOOIKHAN, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickSkillStrengthen1)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;

			SlotData data = ev.m_charScrollUI.GetCharacterSlotByGroupID(ID_WOOIKHAN);
            ev.OnClickCharSlot(data.gameObject);

			m_tutorialUI.ShowNotice("TutoTalk.714", true);
			// ClickSkillActive1 calls OnClickBtnSkillEnchant for this button.
			Transform skillInvenBtn = ev.transform.FindChild("Menu/OnCharacterInfo/HighUI/ButtonGroup/Btn_SkillEnchant");
			m_tutorialUI.SetActiveIndicator(true, UICamera, skillInvenBtn.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickSkillActive1)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			ev.OnClickBtnSkillEnchant();

			m_tutorialUI.ShowNotice("TutoTalk.715", false);
			// The Active1 slot is taken from the skill-enchant panel opened on the line above.
			Transform skillIconTrans = ev.m_trSkillEnchant.GetSlot(SKILL_TYPE.Active1).transform;
			m_tutorialUI.SetActiveIndicator(true, UICamera, skillIconTrans.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.NoticeSkillStrengthen)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Selects Active1 in code, then shows a notice with no target that ends on any click.
			ev.m_trSkillEnchant.OnClickSlot(SKILL_TYPE.Active1);
			
			m_tutorialUI.ShowNotice("TutoTalk.716", false);
			m_tutorialUI.SetActiveIndicator(true, null, null, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickSkillStrengthen2)) {
			m_tutorialUI.ShowNotice("TutoTalk.717", false);
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			Transform enchantBtn = ev.transform.FindChild("Menu/OnSkillStrengthen/BtnOK");
			m_tutorialUI.SetActiveIndicator(true, UICamera, enchantBtn.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickAccept)) {
			m_tutorialUI.HideNotice();
			// Opens the skill-enchant confirm popup, passing this gameObject and the method name
			// OnSendSkillUprade, then points at the popup's right button.
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Skill_Enchant, false, gameObject, "OnSendSkillUprade", string.Empty, string.Empty, null, "Close");
			
			GameObject okBtn = GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, UICamera, okBtn, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.WaitTalk)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Calls OnSendSkillUprade on the skill-enchant panel from code, then ends the step
			// after 1.5 seconds.
			ev.m_trSkillEnchant.OnSendSkillUprade();
			
			m_tutorialUI.SetActiveIndicator(true);
			Invoke("ClickCallback", 1.5f);
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk6)) {
			m_tutorialUI.SetActiveIndicator(false);
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.718"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.719"), string.Empty));
			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBackBtn4)) {
			GameObject close = GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, UICamera, close, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk7)) {
			// Closes the window in code, then plays a five-line talk.
			LobbyUIManager.Instance.CloseWindow();
			m_tutorialUI.SetActiveIndicator(false);
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.801"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.802"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.803"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.804"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.805"), string.Empty));

			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickHanshinwoo2)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			m_tutorialUI.SetActiveIndicatorCharSlot(true, UICamera, ev, ID_HANSINWOO, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBloodStone)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Clicks the ID_HANSINWOO slot in code so its blood stone box is shown.
			SlotData data = ev.m_charScrollUI.GetCharacterSlotByGroupID(ID_HANSINWOO);
			ev.OnClickCharSlot(data.gameObject);

			m_tutorialUI.ShowNotice("TutoTalk.806", true);
			
			// The stone slot at this path is read again in each of the next three steps.
			Transform stone = ev.transform.FindChild("Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)");
			m_tutorialUI.SetActiveIndicator(true, UICamera, stone.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBloodStoneIcon)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject stone = ev.transform.FindChild("Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)").gameObject;
			ev.OnClickItemSlot(stone);

			// No item data in the stone slot means a stone still has to be equipped. Otherwise
			// SkipStep(3) drops two queued rows and starts the third.
			if(stone.GetComponent<SlotData>().GetItemData() == null) {
				m_tutorialUI.ShowNotice("TutoTalk.807", false);
				m_tutorialUI.SetActiveIndicatorBloodStoneSlot(true, UICamera, ev, ID_BLOODSTONE, ClickCallback);
			}
			else {
				m_tutorialUI.SetActiveIndicator(true);
				m_tutorialUI.HideNotice();
				SkipStep(3);
			}
		}
		else if(step.Equals(TUTORIAL_STEP.ClickEquipBtn)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject stone = ev.transform.FindChild("Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)").gameObject;
			
			// Same empty-slot check as the previous step. When the slot holds an item, SkipStep(2)
			// drops one row and starts the one after it.
			if(stone.GetComponent<SlotData>().GetItemData() == null) {
				SlotData findData = ev.m_ItemScrollList.GetSlotByTableIndex(ID_BLOODSTONE);
				ev.OnClickItemSlot(findData.gameObject);

				Transform equipBtn = ev.transform.FindChild("Menu/OnCharacterInfo/HighUI/SelectStoneBox/Button");
				m_tutorialUI.ShowNotice("TutoTalk.808", true);
				m_tutorialUI.SetActiveIndicator(true, UICamera, equipBtn.gameObject, ClickCallback);
			}
			else {
				m_tutorialUI.HideNotice();
				SkipStep(2);
			}
		}
		else if(step.Equals(TUTORIAL_STEP.ClickMsgBox2)) {
			m_tutorialUI.HideNotice();
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
            GameObject stone = ev.transform.FindChild("Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)").gameObject;
			// The stone request is sent only while the slot is still empty, so a stone already in
			// place is not requested again.
			if(stone.GetComponent<SlotData>().GetItemData() == null) {
				ev.GetSelectStoneBox().RequestBloodStoneAction();
			}

			GameObject okBtn = GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, UICamera, okBtn, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBackBtn5)) {
			EventLobbyCharacter ev = (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject stone = ev.transform.FindChild("Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)").gameObject;
			// StartEquipItem likewise runs only for an empty slot.
			if(stone.GetComponent<SlotData>().GetItemData() == null) {
				ev.GetSelectStoneBox().StartEquipItem();
			}

			m_tutorialUI.HideNotice();
			GameObject close = GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, UICamera, close, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBackBtn6)) {
			m_tutorialUI.HideNotice();
			// Closes one window in code and points at the close button once more.
			LobbyUIManager.Instance.CloseWindow();

			GameObject close = GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, UICamera, close, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.IntoLobby6)) {
			// Same lobby-present test as IntoLobby5. The fallback below loads Lobby directly,
			// without writing a reservation type.
			if(null != LobbyUIManager.Instance) {
				LobbyUIManager.Instance.CloseWindow();
				EndStep();
			}
			else {
				StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby"));
			}
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk8)) {
			m_tutorialUI.SetActiveIndicator(false);
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.901"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.902"), string.Empty));
			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickShopBtn)) {
			GameObject LobbyCharacter = GameObject.Find("UI Root/Camera_InGame/UnderArea/Lobby_Shop");
			m_tutorialUI.SetActiveIndicator(true, UICamera, LobbyCharacter, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickGachaBtn)) {
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Shop);

			m_tutorialUI.SetActiveIndicator(true);
			Invoke("ClickCallback", 0.5f);
		}
		else if(step.Equals(TUTORIAL_STEP.WaitGachaList)) {
			EventLobbyShop ev = (EventLobbyShop)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Looks for the shop slot with table index 102.
			GameObject GachaBtn = ev.FindSlotByTableIndex(102);

			// With no slot, or a remainFreeCount of 0 or less, SkipStep(4) drops the next three
			// rows unplayed and starts the fourth. The || keeps GetComponent from running when
			// GachaBtn is null.
			if(null == GachaBtn || GachaBtn.GetComponent<ShopInfoData>().ShopItemData.remainFreeCount <= 0) {
				// 가챠가 리스트에서 없어졌을때
				SkipStep(4);
			}
			else {
				m_tutorialUI.SetActiveIndicator(true, UICamera, GachaBtn, ClickCallback);
			}
		}
		else if(step.Equals(TUTORIAL_STEP.ClickMsgBox3)) {
			EventLobbyShop ev = (EventLobbyShop)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject GachaBtn = ev.FindSlotByTableIndex(102);
			// Sends the purchase for that slot's shop item before pointing at the confirm popup's
			// right button.
			ev.PurchaseItemRequestByData(GachaBtn.GetComponent<ShopInfoData>().ShopItemData);
			
			GameObject okBtn = GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, UICamera, okBtn, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.WaitGachaEffect)) {
			EventLobbyShop ev = (EventLobbyShop)LobbyUIManager.Instance.GetLast().m_windowBase;
			// No timer is set here: the step ends only when OnEndGachaEffect is called while this
			// step is current.
			ev.CheckPurchaseItem();

			m_tutorialUI.SetActiveIndicator(true);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickAcceptBtn)) {
			// PopupGacha.instance must be open, with a result under List/char1(Clone).
			Transform trOK = PopupGacha.instance.transform.FindChild("List/char1(Clone)/Result/highUI/BtnOk");
			m_tutorialUI.SetActiveIndicator(true, UICamera, trOK.gameObject, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.ClickBackBtn7)) {
			PopupGacha.instance.Close();
			GameObject close = GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, UICamera, close, ClickCallback);
		}
		else if(step.Equals(TUTORIAL_STEP.IntoLobby7)) {
			if(null != LobbyUIManager.Instance) {
				LobbyUIManager.Instance.CloseWindow();
				// Raises the tutorial-clear quest count by 1 before the step ends.
				Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_TUTORIAL_CLEAR, 1, false);
				EndStep();
			}
			else {
				GotoMain(LOBBY_RESERVATION_UI_TYPE.NONE);
			}
		}
		else if(step.Equals(TUTORIAL_STEP.FrankenTalk9)) {
			// Hides the whole tutorial UI, not just the indicator, for the final talk.
			m_tutorialUI.SetActive(false);
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.911"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.912"), string.Empty));
			list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.913"), string.Empty));
			Singleton<DialogueManager>.Instance.StartDialogue(list, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		else if(step.Equals(TUTORIAL_STEP.TutorialEnd)) {
			// Calls SetNextStep, which sees a tableIndex at or above TutorialEnd and runs
			// EndTutorial.
			SetNextStep();
		}
	}

	/// <summary>
	/// Rows with isSave send SET_TUTORIAL_LV and advance only in the reply callback; other rows, or
	/// a null current row, advance at once through SetNextStep. A caller-supplied callback replaces
	/// OnSaveCallback, so that callback must advance the tutorial itself if that is wanted.
	/// </summary>
	public void EndStep(System.Action<Response> callback = null)
	{
		if(null != m_curTutorialData && m_curTutorialData.isSave) {
			Request request = new Request();
			request.command = Request.Command.SET_TUTORIAL_LV;
			request.set_tutorial_lv = new Request.SetTutorialLv();
			// Saves the index of the step just finished, not of the next one.
			request.set_tutorial_lv.tutorial_lv = m_curTutorialData.tableIndex;

			if(null == callback) {
				callback = OnSaveCallback;
			}

			Singleton<NetworkManager>.Instance.Send(request, callback);
		}
		else {
			SetNextStep();
		}
	}

	/// <summary>
	/// Dequeues skipCount rows and keeps only the last, so skipped rows are neither started nor
	/// saved, and TutorialStep jumps straight to the kept row. skipCount must be 1 or more and at
	/// most the queue length. A count of 0 restarts the current step.
	/// </summary>
	void SkipStep(int skipCount) {
		for(int i = 0; i < skipCount; i++) {
			m_curTutorialData = m_tutorialList.Dequeue();
		}

		Singleton<WorldData>.Instance.m_playerData.TutorialStep = (TUTORIAL_STEP)m_curTutorialData.tableIndex;
		if(null == m_tutorialUI) {
			LoadTutorialUI();
		}

		StartStep();
	}

	/// <summary>
	/// Reply to SET_TUTORIAL_LV; the response body is not read. Below TutorialEnd the next step
	/// starts. At exactly TutorialEnd only the finish event is sent, and above it nothing happens.
	/// </summary>
	void OnSaveCallback(Response res) {
		if(m_curTutorialData.tableIndex < (int)TUTORIAL_STEP.TutorialEnd) {
			SetNextStep();
		}
		else if(m_curTutorialData.tableIndex == (int)TUTORIAL_STEP.TutorialEnd) {
			Singleton<SDKManager>.Instance.AdbrixFTE("adbrix_TutorialFinish");
		}
	}

	/// <summary>
	/// Sends TutorialEnd without waiting for the reply, hides the tutorial UI and calls
	/// LobbyUIManager's EndTutorialAction. It needs both m_tutorialUI and a LobbyUIManager
	/// instance.
	/// </summary>
	void EndTutorial() {

		Request request = new Request();
		request.command = Request.Command.SET_TUTORIAL_LV;
		request.set_tutorial_lv = new Request.SetTutorialLv();
		request.set_tutorial_lv.tutorial_lv = (int)TUTORIAL_STEP.TutorialEnd;
		
		Singleton<NetworkManager>.Instance.Send(request, OnSaveCallback);

		m_tutorialUI.SetActive(false);
		LobbyUIManager.Instance.EndTutorialAction();
	}

	/// <summary>
	/// Builds the queue from the saved step and the UI on first use, then ends the tutorial when
	/// the current row is at or past TutorialEnd, or the queue is empty. Otherwise it dequeues the
	/// next row, stores it as the player's TutorialStep locally (the server only hears of it in
	/// EndStep), and starts it.
	/// </summary>
	public void SetNextStep() {
		if(null == m_tutorialList) {
			LoadTutorialList(Singleton<WorldData>.Instance.m_playerData.TutorialStep);
		}

		if(null == m_tutorialUI) {
			LoadTutorialUI();
		}

		if(null != m_curTutorialData) {
			// Checked only once a step has been played; the first call goes straight to Dequeue.
			if(m_curTutorialData.tableIndex >= (int)TUTORIAL_STEP.TutorialEnd || m_tutorialList.Count <= 0) {
				EndTutorial();
				return;
			}
		}


		m_curTutorialData = m_tutorialList.Dequeue();
		Singleton<WorldData>.Instance.m_playerData.TutorialStep = (TUTORIAL_STEP)m_curTutorialData.tableIndex;
		if(null == m_tutorialUI) {
			LoadTutorialUI();
		}

		StartStep();
	}

	/// <summary>
	/// Gives other code the tutorial UI, creating it first if no step has done so.
	/// </summary>
	public TutorialUI GetTutorialUI() {
		if(null == m_tutorialUI) {
			LoadTutorialUI();
		}

		return m_tutorialUI;
	}

	/// <summary>
	/// Enum.GetValues lists non-negative values in ascending order, so the queue holds every step
	/// above lastClearStep in play order. For example, with lastClearStep None, the first queued
	/// row is the lowest value above None.
	/// </summary>
	void LoadTutorialList(TUTORIAL_STEP lastClearStep) {
		m_tutorialList = new Queue<TutorialTableData>();
		foreach(TUTORIAL_STEP value in System.Enum.GetValues(typeof(TUTORIAL_STEP))) {
			if((int)value > (int)lastClearStep) {
				TutorialTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetTutorialData(value);
				// A step with no table row gets a placeholder with isSave false, so EndStep
				// advances past it without contacting the server.
				if(null == data) {
					data = new TutorialTableData();
					data.isSave = false;
					data.isSkip = false;
					data.tableIndex = (int)value;
				}
				m_tutorialList.Enqueue(data);
			}
		}
	}

	/// <summary>
	/// DialogueManager calls this when a tutorial dialogue finishes.
	/// </summary>
	void DialogueCallback() {
		EndStep();
	}
		
	/// <summary>
	/// Target of indicator clicks, the intro movie, and every Invoke("ClickCallback", ...) timer,
	/// which looks it up by name.
	/// </summary>
	void ClickCallback() {
		EndStep();
	}

	/// <summary>
	/// The TUTORIAL_STAGE_START reply is not inspected; any reply ends the Load step.
	/// </summary>
	void OnReciveTutorialDungeon(Response res) {
		EndStep();
	}

	/// <summary>
	/// Shows a content tutorial once per TUTORIAL_CONTENT value, keyed by Util.CombineString of
	/// TutoContent and the enum's integer. A stored 0, or no stored key, means it has not been
	/// shown. An unmatched type still starts the coroutine with an empty queue and marks the key.
	/// </summary>
	public void CheckContentTutorial(TUTORIAL_CONTENT contentType) {
		const string kContentTutorialKey = "TutoContent";
		string key = Util.CombineString(new string[] { kContentTutorialKey, ((int)contentType).ToString() });

		if(BetterPlayerPrefs.GetInt(key, 0).Equals(0)) {
			Queue<DialogueTableData> list = new Queue<DialogueTableData>();
			if(contentType.Equals(TUTORIAL_CONTENT.CharacterCompose)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1101"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1102"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1103"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1104"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.CharacterEvolution)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1201"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1202"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1203"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.BloodstoneStrengthen)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1401"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1402"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1403"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.BloodStoneEvolution)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1501"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1502"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1503"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.PVPDUNGEON)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1601"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1602"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1603"), string.Empty));
                list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1604"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.WAVEDUNGEON)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1701"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1702"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1703"), string.Empty));
                list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1704"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.TOWERDUNGEON)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1801"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1802"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1803"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1804"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.SECRETDUNGEON)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1901"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1902"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1903"), string.Empty));
                list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.1904"), string.Empty));
			}
			else if(contentType.Equals(TUTORIAL_CONTENT.DAILYDUNGEON)) {
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.2001"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.2002"), string.Empty));
				list.Enqueue(new DialogueTableData(Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText("TutoTalk.2003"), string.Empty));
			}

			// The dialogue starts after the coroutine's wait, not during this call.
			StartCoroutine(ShowContentDialogue(0.5f, list, key));
		}
	}

	/// <summary>
	/// Waits 0.5 seconds, then starts the dialogue with no completion callback.
	/// </summary>
	IEnumerator ShowContentDialogue(float delay, Queue<DialogueTableData> list, string key) {
		yield return new WaitForSeconds(0.5f);

		Singleton<DialogueManager>.Instance.StartDialogue(list, null, 0.5f, 0.5f, false, true);
		// The key is written only after the dialogue starts. If the object is destroyed during the
		// wait, the key stays 0 and a later call shows the dialogue again.
		BetterPlayerPrefs.SetInt(key, 1);
	}
	
	/// <summary>
	/// Writes the reservation type into WorldData's current-UI record, so it is in place before the
	/// Lobby scene load begins.
	/// </summary>
	void GotoMain(NobDefine.LOBBY_RESERVATION_UI_TYPE t)
	{
		Singleton<WorldData>.Instance.m_currentUi.reservationType = t;
		StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby"));
	}

	/// <summary>
	/// Ends the step only when WaitGachaEffect is current. Calls at any other time, or with no
	/// tutorial running, do nothing.
	/// </summary>
	public void OnEndGachaEffect() {
		if(null == m_curTutorialData) {
			return;
		}

		TUTORIAL_STEP step = (TUTORIAL_STEP)m_curTutorialData.tableIndex;
		if(step.Equals(TUTORIAL_STEP.WaitGachaEffect)) {
			EndStep();
		}
	}
}
