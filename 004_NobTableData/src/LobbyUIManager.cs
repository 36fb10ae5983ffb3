/*
 * Sets up and runs the lobby scene's UI. On Awake it finds the scene's menus, cameras, popups and
 * background, builds a table of window prefabs keyed by UI type, and starts the first server
 * requests. Open routes some window types through dark-screen animations and sends the rest to
 * OpenWithoutDark, which pushes them onto the openUIList stack. CloseWindow runs on Escape:
 * isEscapeCheck first dismisses any nested overlay, then the top window is popped and the one
 * below is reshown, or the bare lobby is restored. Startup popups sit in m_popAction and run one
 * at a time, each handler calling CheckNext to advance. UpdateTimer polls the server every 60
 * seconds, re-logs in when the day changes and refreshes countdowns.
 */
using AssetBundles;
using NetWork;
using noblesse;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LobbyUIManager : MonoBehaviour
{
	/// <summary>
	/// Polling interval in seconds; UpdateTimer writes the same 60-second value inline.
	/// </summary>
	private const float CHECKUPDATE_TERM = 60f;

	/// <summary>
	/// Assigned at the start of Init and cleared in OnDestroy, so callbacks that arrive after the
	/// lobby is destroyed find it null.
	/// </summary>
	public static LobbyUIManager Instance;

	/// <summary>
	/// Popups waiting to be shown in order. The queue only advances through CheckNext, so a queued
	/// action whose flow never reaches CheckNext stalls every popup behind it.
	/// </summary>
	public Queue<Action> m_popAction = new Queue<Action>();

	private EventLeftAniButton m_leftButton;

	public Transform InGameCamera;

	public Transform HighUICamera;

	private Transform darkPanel;

	public VillageTopMenu topMenu;

	public VillageUnderMenu underMenu;

	public VillageLeftMenu leftMenu;

	public LobbyBackgroundManager lobbyBackgroundManager;

	public CharacterObjectManager characterObjectManager;

	public PopupAttendReward m_popupAttendReward;

	private PopupSecretOpenNotice m_popupSecretOpenNotice;

	public PopupCupon m_popupCupon;

	public GameObject SpecialAttendObj;

	/// <summary>
	/// While false, Open and CloseWindow return at once. It is cleared while a modal PvP-streak or
	/// move-to-UI message is up and set again by those messages' handlers.
	/// </summary>
	public bool b_ableEscape = true;

	public SimpleItemInfoPopup m_SimpleItemInfoPopup;

	/// <summary>
	/// Each UI type's prefab path, title, flags and window instance, filled by MakeList; the
	/// instance may stay null until first opened.
	/// </summary>
	private Dictionary<NobDefine.UI_Type, newUIStruct> m_uiDic;

	/// <summary>
	/// Stack of open windows with the last element on top; GetLast and RemoveLast work on the end
	/// of the list.
	/// </summary>
	private List<newUIStruct> openUIList;

	public LobbyDark m_lobbyDark;

	/// <summary>
	/// Article number that ShowLootBoxArticle passes to GLink.
	/// </summary>
	public int LootBoxArticleNumber = 9210;

	public OnLobbyPopupBox m_lobbyPopupBox;

	public bool isPlayerSkillOpen;

	/// <summary>
	/// True while the player is in a friend's lobby; CloseWindow uses it to reserve FriendVisit so
	/// the visit screen returns after a child window closes.
	/// </summary>
	private bool m_IsVisit;

	private bool m_isRefreshFriend;

	/// <summary>
	/// Makes Init run once; later calls return straight away.
	/// </summary>
	private bool m_isInit;

	/// <summary>
	/// realtimeSinceStartup of the last CHECK_UPDATE request; 0 means none has been sent yet.
	/// </summary>
	private float m_lastCheckUpdateTime;

	/// <summary>
	/// Window that CloseWindow opens right after its next pop; None means nothing is reserved.
	/// </summary>
	private NobDefine.UI_Type m_reservUIType;

	/// <summary>
	/// Seconds left before guild registration may be retried, recomputed by
	/// GarmunCalculateLeftTime; it goes negative once the time has passed.
	/// </summary>
	public int m_garmunRegisterLeftTime;

	/// <summary>
	/// Single cached effect instance that SetAwakenRankEffect creates on first use and then reuses.
	/// </summary>
	private GameObject Sal_Effect;

	private GameObject Tu_Effect;

	/// <summary>
	/// Set to null in Init; no method in this class assigns it anything else.
	/// </summary>
	public PresentData m_savePresentData;

	/// <summary>
	/// Seconds until the next event-buff refresh, as last computed by CalculateLeftTime.
	/// </summary>
	private int leftTime;

	public bool IsVisit
	{
		get
		{
			return this.m_IsVisit;
		}
		set
		{
			this.m_IsVisit = value;
		}
	}

	public bool IsRefreshFriend
	{
		get
		{
			return this.m_isRefreshFriend;
		}
		set
		{
			this.m_isRefreshFriend = value;
		}
	}

	/// <summary>
	/// Init runs in Awake, so the singleton and the UI references are ready before any Start method
	/// runs.
	/// </summary>
	private void Awake()
	{
		this.Init();
	}

	/// <summary>
	/// Drops the queued popups and the effect references, and clears the static instance so late
	/// network callbacks that test Instance stop early.
	/// </summary>
	private void OnDestroy()
	{
		this.m_popAction.Clear();
	    this.Sal_Effect = null;
	    this.Tu_Effect = null;
		Instance = null;
	}

	/// <summary>
	/// Escape closes the top layer only when every tutorial is complete and no continue flow is
	/// active. Home and Menu are caught but do nothing.
	/// </summary>
	private void Update()
	{
		if (Input.GetKey(KeyCode.Home))
		{
		}
		else if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (Singleton<TutorialManager>.Instance.IsAllComplete() && !Singleton<ContinueManager>.Instance.IsContinue)
			{
				this.CloseWindow();
			}
		}
		else if (Input.GetKey(KeyCode.Menu))
		{
		}
	}

	public void Init()
	{
		if (this.m_isInit)
		{
			return;
		}
		// Assigned first so that any code reached during the rest of Init can already use
		// LobbyUIManager.Instance.
		LobbyUIManager.Instance = this;
		// Makes sure WorldData exists, because HighUICamera and many later steps read from it.
		if (!Singleton<WorldData>.ms_bInit)
		{
			Singleton<WorldData>.GetInstance();
		}
		// The scene objects are found by hierarchy path, so renaming or moving any of them makes
		// Init fail with a null reference.
		CommonMsgBox commonMsgBox = GameObject.Find("UI Root/Camera/window(CommonBox)").GetComponent<CommonMsgBox>();
		commonMsgBox.Init();
		this.OnEnterLobby();
		this.m_leftButton = GameObject.Find("UI Root/Camera/LeftPanel/Group/Btn_Left").GetComponent<EventLeftAniButton>();
		this.m_leftButton.Init();
		this.InGameCamera = GameObject.Find("UI Root/Camera_InGame").transform;
		// The high UI camera comes from WorldData's current UI rather than from a scene path. Its
		// whole hierarchy is moved to the HighUI layer, which IsTouchedGUI raycasts against.
		this.HighUICamera = Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
		LayerManager.ChangeLayers(this.HighUICamera.gameObject, "HighUI");
		this.m_lobbyPopupBox = this.HighUICamera.FindChild("LobbyPopupBox").GetComponent<OnLobbyPopupBox>();
		this.m_lobbyPopupBox.Init();
		// darkPanel has to be found before ClearDarkData, which hides it so no dim overlay shows
		// at start.
		this.darkPanel = this.InGameCamera.FindChild("DarkPanel");
		this.ClearDarkData();
		this.underMenu = this.InGameCamera.FindChild("UnderArea").GetComponent<VillageUnderMenu>();
		this.underMenu.Init();
		this.leftMenu = GameObject.Find("UI Root/Camera/LeftPanel/Group/LeftMenu").GetComponent<VillageLeftMenu>();
		this.leftMenu.Init();
		this.topMenu = this.HighUICamera.FindChild("TopArea").GetComponent<VillageTopMenu>();
		this.topMenu.Init();
		this.m_popupAttendReward = this.HighUICamera.FindChild("Popup(AttendReward)").GetComponent<PopupAttendReward>();
		this.m_popupAttendReward.UiInit();
		this.m_popupCupon = this.HighUICamera.FindChild("Popup(Cupon)").GetComponent<PopupCupon>();
		this.m_popupCupon.Init();
		this.m_popupSecretOpenNotice = this.HighUICamera.FindChild("Popup(SecretOpenNotice)").GetComponent<PopupSecretOpenNotice>();
		this.m_popupSecretOpenNotice.UiInit();
		this.characterObjectManager = GameObject.Find("UI Root/Camera_Hero/").GetComponent<CharacterObjectManager>();
		this.characterObjectManager.Init();
		// The item info popup is created from resources, not found in the scene, and is parented
		// under the high UI camera at unit scale.
		this.m_SimpleItemInfoPopup = ResourcesLoader.InstantiateAndReAssignShader("UI/Lobby/SimpleItemInfoBox").GetComponent<SimpleItemInfoPopup>();
		this.m_SimpleItemInfoPopup.transform.parent = this.HighUICamera.transform;
		this.m_SimpleItemInfoPopup.transform.localScale = Vector3.one;
		this.m_SimpleItemInfoPopup.UiInit();
		Singleton<NaviManager>.Instance.Init();
		Singleton<CollectionManager>.Instance.Init();
		this.HighUICamera.FindChild("window(SpecialPackage)").GetComponent<WindowSpecialPackage>().UiInit();
		// The background has to load before any window opens, because OpenWithoutDark and
		// CloseWindow toggle lobbyBackgroundManager.
		this.LoadLobbyBackground();
		// LobbyDark overlay is created under HighUICamera at the origin; OpenWithDark hands window
		// types to it.
		GameObject gameObject = UnityEngine.Object.Instantiate(ResourcesLoader.Load("UI/Lobby/LobbyDark")) as GameObject;
		gameObject.transform.parent = this.HighUICamera.transform;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		this.m_lobbyDark = gameObject.GetComponent<LobbyDark>();
		this.m_lobbyDark.Init();
		this.ApplySleepTimeOut();
		// openUIList and m_uiDic are created only here, so Open, GetWindow and CloseWindow must
		// not run before Init.
		this.openUIList = new List<newUIStruct>();
		UIToggleAddOn.Clear();
		// MakeList creates the windows, and the checks after it can open them, so it must come
		// first.
		this.MakeList();
		this.underMenu.ActiveSpecialPackageBtn();
		this.underMenu.ActiveHotDealIcon(false);
		// CheckPopup can open reserved windows and start the popup queue at once; it relies on the
		// menus and windows built above.
		this.CheckPopup();
		this.GetCheckInven();
		this.SendGetTodayHotDealList();
		this.m_savePresentData = null;
		this.IsVisit = false;
		// Set only at the end, so an exception earlier in Init leaves the flag false and a later
		// call tries again.
		this.m_isInit = true;
	}

	/// <summary>
	/// Unity reads -1 as never sleep and -2 as the system setting. The device's own timeout is used
	/// only when the auto-off option is on and no dungeon is running; otherwise the screen stays
	/// awake.
	/// </summary>
	private void ApplySleepTimeOut()
	{
		bool value = Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.AutoTurnOffDisplay);
		int num = -1;
		if (value && DungeonManager.Instance == null)
		{
			num = -2;
		}
		Screen.sleepTimeout = num;
		Debuger.Log("ApplySleepTimeOut : " + num);
	}

	/// <summary>
	/// Called from outside this class on a timer. It runs the periodic server poll, the day-change
	/// re-login and the visible countdowns, then recomputes the guild and buff timers.
	/// </summary>
	public void UpdateTimer()
	{
		// Polls when no request has been sent yet or more than 60 real seconds have passed.
		// Example: last poll at 100 s, so the next one fires on the first call after 160 s.
		if (this.m_lastCheckUpdateTime <= 0f || Time.realtimeSinceStartup - this.m_lastCheckUpdateTime > 60f)
		{
			this.GetCheckUpdate();
			this.m_lastCheckUpdateTime = Time.realtimeSinceStartup;
		}
		// Only the day of the month is compared. When it differs, hot deals are fetched again and
		// login is resent. LoginTime moves forward a day right away so the next tick does not
		// resend, and OnReciveStartLogin later sets it to the current time.
		if (Singleton<WorldData>.Instance.m_playerData.LoginTime.Day != DateTime.Now.Day)
		{
			this.SendGetTodayHotDealList();
			// dateTime is today's midnight, so this check passes at any moment after midnight.
			DateTime dateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
			if (DateTime.Now > dateTime)
			{
				this.SendLogin();
				Singleton<WorldData>.Instance.m_playerData.LoginTime = Singleton<WorldData>.Instance.m_playerData.LoginTime.AddDays(1.0);
			}
		}
		// Action-point and hot-deal countdowns are refreshed only while their menus are visible.
		if (this.topMenu.gameObject.activeSelf)
		{
			Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.CalculateAllLeftTime();
		}
		if (this.underMenu.gameObject.activeSelf)
		{
			this.underMenu.ChangeHotdealLabel();
		}
		// Every event shop entry recomputes its time left, visible or not.
		for (int i = 0; i < EventLobbyShop.Instance.ShopInfoDataList.Count; i++)
		{
			EventLobbyShop.Instance.ShopInfoDataList[i].CalculateLeftShopTime();
		}
		// Secret list items are updated only while the widget exists and is active, and only the
		// items that are active.
		if (SecretListWidget.Instance != null && SecretListWidget.Instance.gameObject.activeSelf)
		{
			for (int j = 0; j < SecretListWidget.Instance.Items.Count; j++)
			{
				if (SecretListWidget.Instance.Items[j].gameObject.activeSelf)
				{
					SecretListWidget.Instance.Items[j].CalculateLeftShopTime();
				}
			}
		}
		if (EventLobbyPresent.instance.gameObject.activeSelf)
		{
			EventLobbyPresent.instance.CalculateLeftTime();
		}
		if (EventLobbyGarmun.instance != null && EventLobbyGarmun.instance.m_garmunBattleUI != null && EventLobbyGarmun.instance.m_garmunBattleUI.gameObject.activeSelf)
		{
			EventLobbyGarmun.instance.m_garmunBattleUI.m_battleInfo.CalculateLeftTime();
		}
		this.CalculateLeftTime();
		this.GarmunCalculateLeftTime();
		windowNoblessEvent.Instance.m_EventPlayingGame.UpdateUI();
	}

	/// <summary>
	/// GuildRetryTime is stored as an absolute realtimeSinceStartup second. Example: retry at 500
	/// with 420 s elapsed leaves 80 s. At zero or below, or with no retry time set, registration is
	/// allowed again. This method never sets IsRegisterGarmun back to false.
	/// </summary>
	private void GarmunCalculateLeftTime()
	{
		if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GuildRetryTime > 0)
		{
			int num = (int)Time.realtimeSinceStartup;
			int guildRetryTime = Singleton<WorldData>.Instance.m_playerData.m_guildData.GuildRetryTime;
			this.m_garmunRegisterLeftTime = guildRetryTime - num;
			if (this.m_garmunRegisterLeftTime <= 0)
			{
				Singleton<WorldData>.Instance.m_playerData.IsRegisterGarmun = true;
			}
		}
		else
		{
			Singleton<WorldData>.Instance.m_playerData.IsRegisterGarmun = true;
		}
	}

	/// <summary>
	/// Same pattern for the event buff: a stored charge time that has passed, or none at all (0 or
	/// below), triggers a GET_EVENT_LIST request.
	/// </summary>
	private void CalculateLeftTime()
	{
		if (Singleton<WorldData>.Instance.m_playerData.EventBuffItem_NextChargeTime > 0)
		{
			int num = (int)Time.realtimeSinceStartup;
			int eventBuffItem_NextChargeTime = Singleton<WorldData>.Instance.m_playerData.EventBuffItem_NextChargeTime;
			this.leftTime = eventBuffItem_NextChargeTime - num;
			if (this.leftTime <= 0)
			{
				this.RequestBuffItem();
			}
		}
		else if (Singleton<WorldData>.Instance.m_playerData.EventBuffItem_NextChargeTime <= 0)
		{
			this.RequestBuffItem();
		}
	}

	private void RequestBuffItem()
	{
		Request request = new Request();
		request.command = Request.Command.GET_EVENT_LIST;
		// The same handler is passed for success and failure, so ReceiveBuffItem reads the result
		// code itself.
		Singleton<NetworkManager>.Instance.Send(request, new Action<Response>(this.ReceiveBuffItem), new Action<Response>(this.ReceiveBuffItem), true);
	}

	private void ReceiveBuffItem(Response res)
	{
		if (res.result == 0)
		{
			// The next charge time is pushed a full refresh period ahead on success and on
			// failure, so the next request waits that long.
			Singleton<WorldData>.Instance.m_playerData.EventBuffItem_NextChargeTime = NobDefine.Constant.EVENT_BUFF_ITEM_REFRESH_TIME + (int)Time.realtimeSinceStartup;
			// With no event list in the response the stored buffs stay as they are, but the top
			// menu still redraws.
			if (res.get_event_list == null)
			{
				this.topMenu.UpdateAccountBuffList();
			}
			else
			{
				Singleton<WorldData>.Instance.m_playerData.SetAccountBuffList(res.get_event_list.event_list);
				this.topMenu.UpdateAccountBuffList();
			}
		}
		else
		{
			// On failure a system popup is shown whose action exits the game. An expired session
			// gets a localized message; any other error shows the command and the result code.
			Singleton<WorldData>.Instance.m_playerData.EventBuffItem_NextChargeTime = NobDefine.Constant.EVENT_BUFF_ITEM_REFRESH_TIME + (int)Time.realtimeSinceStartup;
			string message = string.Concat(new object[]
			{
				res.command,
				" error : ",
				res.result
			});
			if (res.result == Response.Result.SESSION_EXPIRED)
			{
				message = LanguageManager.GetText("DefaultLocal_4");
			}
			NativeManager.sharedInstance().ShowPopup("SYSTEM MESSAGE", message, new Action(WorldData.ExitGame));
		}
	}

	/// <summary>
	/// The time scale is reset to 1 so lobby animations and timers run at normal speed whatever the
	/// previous scene left. Clearing DungeonFriend drops the helper picked for the last dungeon.
	/// </summary>
	private void OnEnterLobby()
	{
		Time.timeScale = 1f;
		Singleton<WorldData>.Instance.m_playerData.DungeonFriend = null;
	}

	/// <summary>
	/// Builds the startup popup queue, but only once every tutorial is complete, then starts it
	/// with CheckNext. During a tutorial nothing is queued here; EndTutorialAction queues the
	/// popups later.
	/// </summary>
	private void CheckPopup()
	{
		Debuger.Log("CheckPopup : " + Singleton<TutorialManager>.Instance.IsAllComplete().ToString());
		if (!Singleton<TutorialManager>.Instance.IsAllComplete())
		{
			return;
		}
		// GLink's home screen opens only on a device build, right after arriving from the Login
		// scene.
		if (Singleton<LoadingManager>.Instance.prevSceneName == "Login" && !WorldData.isEditor)
		{
			GLink.sharedInstance().executeHome();
		}
		// Right after login, the attendance popup is queued if today's reward is unclaimed, the
		// special package is always queued, and unfinished purchases are checked at once. If
		// attendance info is missing, the method returns before CheckNext, so nothing queued so
		// far is shown.
		if (Singleton<LoadingManager>.Instance.prevSceneName == "Login")
		{
			if (Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(0) == null)
			{
				Debuger.LogError("not found attend info, contact server part");
				return;
			}
			if (!Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(0).attend_reward)
			{
				this.m_popAction.Enqueue(new Action(this.m_popupAttendReward.Show));
			}
			
			this.m_popAction.Enqueue(new Action(WindowSpecialPackage.instance.ShowByLobby));
			
			EventLobbyShop.Instance.isCallByLobby = true;
			EventLobbyShop.Instance.OnClickUnfinishedPurchase();
		}
		// A new secret dungeon or adventure map takes precedence over a reserved window: only one
		// of the two actions is queued.
		if (!Singleton<WorldData>.Instance.m_playerData.secret_dungeon_id.Equals(0) || !Singleton<WorldData>.Instance.m_playerData.adventure_map_id.Equals(0))
		{
			this.m_popAction.Enqueue(new Action(this.m_popupSecretOpenNotice.Show));
		}
		else if (Singleton<WorldData>.Instance.m_currentUi.reservationType != NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE)
		{
			this.m_popAction.Enqueue(new Action(this.intoOpenWindow));
		}
		// A pending special package type is shown directly, outside the queue, and then reset so
		// it appears only once.
		if (Singleton<WorldData>.Instance.m_playerData.m_SpecialPackageType != WindowSpecialPackage.type.None)
		{
			WindowSpecialPackage.instance.ShowByType(Singleton<WorldData>.Instance.m_playerData.m_SpecialPackageType);
			Singleton<WorldData>.Instance.m_playerData.m_SpecialPackageType = WindowSpecialPackage.type.None;
		}
		// The flag is cleared and a preference is saved before the popup opens, so it appears
		// once; the save is flushed when CheckNext finds the queue empty.
		if (Singleton<WorldData>.Instance.m_currentUi.showReview)
		{
			Singleton<WorldData>.Instance.m_currentUi.showReview = false;
			BetterPlayerPrefs.SetBool("isShowReviewPopup", true);
			NativeManager.sharedInstance().ShowPopup(LanguageManager.GetText("UiText_709"), LanguageManager.GetText("UiText_710"), LanguageManager.GetText("UiText_711"), null, LanguageManager.GetText("UiText_712"), new Action(this.OnAcceptReview));
		}
		this.CheckNext();
	}

	/// <summary>
	/// Opens a store page chosen by platform and Android market; does nothing in the editor.
	/// </summary>
	private void OnAcceptReview()
	{
		if (!WorldData.isEditor)
		{
			if (SDKManager.isAndroid && PmangPlus.Unity.PmangPlusSettings.AndroidMarket == PmangPlus.Unity.Constants.Android.Market.ONESTORE)
			{
				Application.OpenURL("http://onesto.re/0000716276");
			}
			else
			{
				Application.OpenURL("http://store.example/review");
			}
		}
	}

	/// <summary>
	/// Called when the tutorial ends. It queues the attendance and special package popups without
	/// the checks CheckPopup makes, adds an account-link prompt for guest accounts, and starts the
	/// queue.
	/// </summary>
	public void EndTutorialAction()
	{
		Debuger.Log("EndTutorialAction");
		if (!WorldData.isEditor)
		{
			GLink.sharedInstance().executeHome();
		}
		this.m_popAction.Enqueue(new Action(this.m_popupAttendReward.Show));
		this.m_popAction.Enqueue(new Action(WindowSpecialPackage.instance.ShowByLobby));
		this.underMenu.SetEventBubbleData();
		if (WorldData.curAccountType == Define.AccountType.GUEST)
		{
			this.m_popAction.Enqueue(new Action(this.CheckLinkAccount));
		}
		this.CheckNext();
	}

	/// <summary>
	/// The popup's two buttons call back CloseLinkPopup and ShowLinkAccount on this object. Both go
	/// on to CheckNext, so the queue continues whichever button is pressed. The names are passed as
	/// strings, so renaming either method means changing these strings too.
	/// </summary>
	private void CheckLinkAccount()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, base.gameObject, "CloseLinkPopup", LanguageManager.GetText("UiText_713"), LanguageManager.GetText("UiText_714"), base.gameObject, "ShowLinkAccount");
	}

	/// <summary>
	/// Settings opens first and the link-account tab flag is set afterwards; the queue then moves
	/// on.
	/// </summary>
	private void ShowLinkAccount()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Setting);
		EventLobbySetting.instance.isShowLinkAccountTab = true;
		this.CheckNext();
	}

	private void CloseLinkPopup()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		this.CheckNext();
	}

	/// <summary>
	/// Reopens the window chain saved in the current UI's reservation type. Parent windows open
	/// first so the stack matches the path the player took. Example: DUNGEON_STORY pushes
	/// SelectAct, then StoryStageInfo, then DeckAndFriend, leaving DeckAndFriend on top so Escape
	/// walks back through them. Windows open without the dark animation.
	/// </summary>
	private void intoOpenWindow()
	{
		NobDefine.LOBBY_RESERVATION_UI_TYPE reservationType = Singleton<WorldData>.Instance.m_currentUi.reservationType;
		switch (reservationType)
		{
		// Shop reservations open the shop's empty-currency flow instead of pushing a window.
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_RUBY:
			EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.Ruby);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_GOLD:
			EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.GOLD);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_ACTIONPOINT:
			EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.ACTIONPOINT);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.CHARACTER_INFO:
			this.OpenWithoutDark(NobDefine.UI_Type.Character);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.FRIEND_LIST:
			this.OpenWithoutDark(NobDefine.UI_Type.Friend);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY_STAGE:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectAct);
			this.OpenWithoutDark(NobDefine.UI_Type.StoryStageInfo);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE_STAGE:
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET_STAGE:
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY_STAGE:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			this.OpenWithoutDark(NobDefine.UI_Type.StageInfo);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER_STAGE:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			this.OpenWithoutDark(NobDefine.UI_Type.TowerDungeonInfo);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectAct);
			this.OpenWithoutDark(NobDefine.UI_Type.StoryStageInfo);
			this.OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP:
			// A friend battle returns to the friend list; a ranked match rebuilds extra mode, PvP
			// info and the deck screen.
			if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
			{
				this.OpenWithoutDark(NobDefine.UI_Type.Friend);
			}
			else
			{
				this.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
				this.OpenWithoutDark(NobDefine.UI_Type.PVP);
				this.OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
			}
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP_STAGE:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			this.OpenWithoutDark(NobDefine.UI_Type.PVP);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY:
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET:
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			this.OpenWithoutDark(NobDefine.UI_Type.StageInfo);
			this.OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			this.OpenWithoutDark(NobDefine.UI_Type.TowerDungeonInfo);
			this.OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE:
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.SelectExtraMode:
			this.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.Quest:
			this.OpenWithoutDark(NobDefine.UI_Type.Quest);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.AccountSkill:
			this.OpenWithoutDark(NobDefine.UI_Type.AccountSkill);
			break;
		// Each guild route sets a static flag on EventLobbyGarmun before opening. Raid goes
		// through Open, so it is blocked while b_ableEscape is false and plays the dark animation
		// used for Guild. Guild battle opens directly.
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE:
			EventLobbyGarmun.IsRaidMove = true;
			this.Open(NobDefine.UI_Type.Guild);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE:
			this.OpenWithoutDark(NobDefine.UI_Type.FierceBattle);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILD_BATTLE_STAGE:
			EventLobbyGarmun.IsGuildBattleMove = true;
			this.OpenWithoutDark(NobDefine.UI_Type.Guild);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.Event:
			this.OpenWithoutDark(NobDefine.UI_Type.EventUI);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.SpecialEvent:
			this.OpenWithoutDark(NobDefine.UI_Type.SpecialEvent);
			break;
		case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_POWER_WARFARE:
			this.OpenWithoutDark(NobDefine.UI_Type.PowerWarfareInfo);
			break;
		default:
			Debuger.Log("undefind type : " + reservationType);
			break;
		}
		// The reservation is cleared after use so a later CheckPopup does not replay it, then the
		// queue continues.
		Singleton<WorldData>.Instance.m_currentUi.reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;
		this.CheckNext();
	}

	/// <summary>
	/// Runs the next queued popup. When the queue is empty it flushes BetterPlayerPrefs instead, so
	/// preferences written during startup are saved at the end of the chain.
	/// </summary>
	public void CheckNext()
	{
		if (this.m_popAction.Count == 0)
		{
			BetterPlayerPrefs.Flush();
			return;
		}
		Action action = this.m_popAction.Dequeue();
		action();
	}

	/// <summary>
	/// Entries added before the foreach below are created at startup; entries added after it are
	/// created on first use by OpenWithoutDark or GetWindowCreate. GetWindow returns null for a
	/// late entry until then. Moving an entry across the loop changes both when it loads and what
	/// GetWindow returns for it.
	/// </summary>
	private void MakeList()
	{
		this.m_uiDic = new Dictionary<NobDefine.UI_Type, newUIStruct>();
		this.m_uiDic.Add(NobDefine.UI_Type.Present, new newUIStruct
		{
			type = NobDefine.UI_Type.Present,
			m_path = "UI/Present/window(present)",
			m_title = LanguageManager.GetText("UiText_715")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Setting, new newUIStruct
		{
			type = NobDefine.UI_Type.Setting,
			m_path = "UI/Option/window(setting)",
			m_title = LanguageManager.GetText("UiText_716")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Shop, new newUIStruct
		{
			type = NobDefine.UI_Type.Shop,
			m_path = "UI/Shop/window(shop)",
			m_title = LanguageManager.GetText("UiText_717")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Profile, new newUIStruct
		{
			type = NobDefine.UI_Type.Profile,
			m_path = "UI/Profile/window(profile)",
			m_title = LanguageManager.GetText("UiText_718"),
			m_showModel = true
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Character, new newUIStruct
		{
			type = NobDefine.UI_Type.Character,
			m_path = "UI/Character/window(character)",
			m_title = LanguageManager.GetText("UiText_719"),
			m_showModel = true
		});
		this.m_uiDic.Add(NobDefine.UI_Type.SelectAct, new newUIStruct
		{
			type = NobDefine.UI_Type.SelectAct,
			m_path = "UI/Dungeon/window(SelectAct)",
			m_title = LanguageManager.GetText("00188")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.StageInfo, new newUIStruct
		{
			type = NobDefine.UI_Type.StageInfo,
			m_path = "UI/Dungeon/window(StageInfo)",
			m_title = LanguageManager.GetText("UiText_720")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.DeckAndFriend, new newUIStruct
		{
			type = NobDefine.UI_Type.DeckAndFriend,
			m_path = "UI/Dungeon/window(DeckAndFrendSelect)",
			m_title = LanguageManager.GetText("00189")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.SelectExtraMode, new newUIStruct
		{
			type = NobDefine.UI_Type.SelectExtraMode,
			m_path = "UI/ExtraMode/window(SelectExtraMode)",
			m_title = LanguageManager.GetText("UiText_721")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Friend, new newUIStruct
		{
			type = NobDefine.UI_Type.Friend,
			m_path = "UI/Friend/window(FriendList)",
			m_title = LanguageManager.GetText("UiText_722")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.FriendVisit, new newUIStruct
		{
			type = NobDefine.UI_Type.FriendVisit,
			m_path = "UI/Friend/window(visit)",
			m_title = LanguageManager.GetText("UiText_723"),
			m_showModel = false
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Codex, new newUIStruct
		{
			type = NobDefine.UI_Type.Codex,
			m_path = "UI/Codex/Panel(CharCodex)",
			m_title = LanguageManager.GetText("UiText_724"),
			m_showModel = true
		});
		this.m_uiDic.Add(NobDefine.UI_Type.PVP, new newUIStruct
		{
			type = NobDefine.UI_Type.PVP,
			m_path = "UI/PVP/Window(PVPInfo)",
			m_title = LanguageManager.GetText("UiText_725")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.StoryStageInfo, new newUIStruct
		{
			type = NobDefine.UI_Type.StoryStageInfo,
			m_path = "UI/Dungeon/window(StoryStageInfo)",
			m_title = LanguageManager.GetText("UiText_726")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Chatting, new newUIStruct
		{
			type = NobDefine.UI_Type.Chatting,
			m_path = "UI/Chatting/window(chat)",
			m_title = LanguageManager.GetText("UiText_727")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Quest, new newUIStruct
		{
			type = NobDefine.UI_Type.Quest,
			m_path = "UI/Quest/window(quest)",
			m_title = LanguageManager.GetText("UiText_728")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Collection, new newUIStruct
		{
			type = NobDefine.UI_Type.Collection,
			m_path = "UI/Collection/window(collection)",
			m_title = LanguageManager.GetText("UiText_729")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Gacha, new newUIStruct
		{
			type = NobDefine.UI_Type.Gacha,
			m_path = "UI/Lobby/Window(PopupGacha)",
			m_title = LanguageManager.GetText("UiText_730")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.EventUI, new newUIStruct
		{
			type = NobDefine.UI_Type.EventUI,
			m_path = "UI/Lobby/window(EventUI)",
			m_title = LanguageManager.GetText("UiText_731")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.GarmunRaid, new newUIStruct
		{
			type = NobDefine.UI_Type.GarmunRaid,
			m_path = "UI/Garmun/window(garmunRaid)",
			m_title = LanguageManager.GetText("UiText_732")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Combination, new newUIStruct
		{
			type = NobDefine.UI_Type.Combination,
			m_path = "UI/Combination/window(combination)",
			m_title = LanguageManager.GetText("UiText_733")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.SpecialEvent, new newUIStruct
		{
			type = NobDefine.UI_Type.Combination,
			m_path = "UI/Lobby/window(SpecialEvent)",
			m_title = LanguageManager.GetText("EventText_08")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.SecretReady, new newUIStruct
		{
			type = NobDefine.UI_Type.SecretReady,
			m_path = "UI/Dungeon/Window(SecretParty)",
			m_title = LanguageManager.GetText("UiText_916")
		});
		// m_isCloseBefore false keeps the window below open under this one, and the empty title
		// clears the top menu label.
		this.m_uiDic.Add(NobDefine.UI_Type.SecretRewardOpen, new newUIStruct
		{
			type = NobDefine.UI_Type.SecretRewardOpen,
			m_path = "UI/Lobby/SecretRewardOpenPopup",
			m_isCloseBefore = false,
			m_title = string.Empty
		});
		this.m_uiDic.Add(NobDefine.UI_Type.HallOfFame, new newUIStruct
		{
			type = NobDefine.UI_Type.HallOfFame,
			m_path = "UI/Dungeon/Window(HallOfFame)",
			m_title = LanguageManager.GetText("UiText_5545"),
			m_showModel = true
		});
		WorldData.addTimeLog("start");
		// Windows are created while enumerating, but nothing is added until the loop ends; calling
		// Add inside the loop would throw, because a Dictionary cannot change while being
		// enumerated.
		foreach (KeyValuePair<NobDefine.UI_Type, newUIStruct> current in this.m_uiDic)
		{
			WorldData.addTimeLog(null);
			current.Value.m_windowBase = this.CreateWindowBase(current.Value.m_path);
			WorldData.addTimeLog(current.Key);
		}
		// From here on, entries are registered without an instance and are created lazily.
		this.m_uiDic.Add(NobDefine.UI_Type.StepEvent, new newUIStruct
		{
			type = NobDefine.UI_Type.StepEvent,
			m_path = "UI/Lobby/window(StepEvent)",
			m_title = LanguageManager.GetText("EventText_08")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Guild, new newUIStruct
		{
			type = NobDefine.UI_Type.Guild,
			m_path = "UI/Garmun/window(garmun)",
			m_title = LanguageManager.GetText("UiText_970")
		});
		// Add-info windows keep the window below visible, since m_isCloseBefore is false.
		this.m_uiDic.Add(NobDefine.UI_Type.PVP_AddInfo, new newUIStruct
		{
			type = NobDefine.UI_Type.PVP_AddInfo,
			m_path = "UI/PVP/Window(PVPAddInfo)",
			m_title = LanguageManager.GetText("UiText_971"),
			m_isCloseBefore = false
		});
		this.m_uiDic.Add(NobDefine.UI_Type.WaveDungeonAddInfo, new newUIStruct
		{
			type = NobDefine.UI_Type.WaveDungeonAddInfo,
			m_path = "UI/Dungeon/window(WaveDungeonAddInfo)",
			m_title = LanguageManager.GetText("UiText_972"),
			m_isCloseBefore = false
		});
		this.m_uiDic.Add(NobDefine.UI_Type.AccountSkill, new newUIStruct
		{
			type = NobDefine.UI_Type.AccountSkill,
			m_path = "UI/AccountSkill/window(accountSkill)",
			m_title = LanguageManager.GetText("00019")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.TowerDungeonInfo, new newUIStruct
		{
			type = NobDefine.UI_Type.TowerDungeonInfo,
			m_path = "UI/Dungeon/window(TowerDungeon)",
			m_title = LanguageManager.GetText("UiText_973")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.FierceBattle, new newUIStruct
		{
			type = NobDefine.UI_Type.FierceBattle,
			m_path = "UI/Dungeon/window(FierceBattle)",
			m_title = LanguageManager.GetText("UiText_974")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.FierceBattleParty, new newUIStruct
		{
			type = NobDefine.UI_Type.FierceBattleParty,
			m_path = "UI/Dungeon/window(FierceBattleParty)",
			m_title = LanguageManager.GetText("UiText_5181")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.GarmunBattleParty, new newUIStruct
		{
			type = NobDefine.UI_Type.GarmunBattleParty,
			m_path = "UI/Garmun/window(GarmunBattleParty)",
			m_title = LanguageManager.GetText("UiText_975")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.GarmunBattleMap, new newUIStruct
		{
			type = NobDefine.UI_Type.GarmunBattleMap,
			m_path = "UI/Garmun/window(battleMap)",
			m_title = LanguageManager.GetText("UiText_976")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.GarmunBattlePlay, new newUIStruct
		{
			type = NobDefine.UI_Type.GarmunBattlePlay,
			m_path = "UI/Garmun/window(garmunBattlePlay)",
			m_title = LanguageManager.GetText("UiText_975")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Improve, new newUIStruct
		{
			type = NobDefine.UI_Type.Improve,
			m_path = "UI/Improve/window(improve)",
			m_title = LanguageManager.GetText("Lab.sys.01")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.FierceBattleReward, new newUIStruct
		{
			type = NobDefine.UI_Type.FierceBattleReward,
			m_path = "UI/Dungeon/window(FierceBattleRewardInfo)",
			m_title = LanguageManager.GetText("UiText_5571"),
			m_isCloseBefore = false
		});
		this.m_uiDic.Add(NobDefine.UI_Type.FierceBattleMatching, new newUIStruct
		{
			type = NobDefine.UI_Type.FierceBattleMatching,
			m_path = "UI/Dungeon/window(FierceBattleMatching)",
			m_title = LanguageManager.GetText("UiText_974")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.FierceBattleRank, new newUIStruct
		{
			type = NobDefine.UI_Type.FierceBattleRank,
			m_path = "UI/Dungeon/window(FierceBattleRank)",
			m_title = LanguageManager.GetText("UiText_974"),
			m_isCloseBefore = false
		});
		this.m_uiDic.Add(NobDefine.UI_Type.AdventureDeck, new newUIStruct
		{
			type = NobDefine.UI_Type.AdventureDeck,
			m_path = "UI/Adventure/window(AdventureDeck)",
			m_title = LanguageManager.GetText("UiText_5591")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.AdventureMap, new newUIStruct
		{
			type = NobDefine.UI_Type.AdventureMap,
			m_path = "UI/Adventure/window(AdventureMap)",
			m_title = LanguageManager.GetText("UiText_5590")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.SubWeaponEquip, new newUIStruct
		{
			type = NobDefine.UI_Type.SubWeaponEquip,
			m_path = "UI/Character/window(SubWeaponEquip)",
			m_title = LanguageManager.GetText("soulweapon_01")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.PowerWarfareDeck, new newUIStruct
		{
			type = NobDefine.UI_Type.PowerWarfareDeck,
			m_path = "UI/PowerWarfare/Window(PowerWarfareDeck)",
			m_title = LanguageManager.GetText("AreaWarTxt_01")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.PowerWarfareInfo, new newUIStruct
		{
			type = NobDefine.UI_Type.PowerWarfareInfo,
			m_path = "UI/PowerWarfare/Window(PowerWarfareInfo)",
			m_title = LanguageManager.GetText("AreaWarTxt_01")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.PowerWarfarePlay, new newUIStruct
		{
			type = NobDefine.UI_Type.PowerWarfarePlay,
			m_path = "UI/PowerWarfare/Window(PowerWarfarePlay)",
			m_title = LanguageManager.GetText("AreaWarTxt_01")
		});
		this.m_uiDic.Add(NobDefine.UI_Type.PowerWarfareRank, new newUIStruct
		{
			type = NobDefine.UI_Type.PowerWarfareRank,
			m_path = "UI/PowerWarfare/Window(PowerWarfareRank)",
			m_title = LanguageManager.GetText("AreaWarTxt_01"),
			m_isCloseBefore = false
		});
		this.m_uiDic.Add(NobDefine.UI_Type.PowerWarfareReward, new newUIStruct
		{
			type = NobDefine.UI_Type.PowerWarfareReward,
			m_path = "UI/PowerWarfare/Window(PowerWarfareReward)",
			m_title = LanguageManager.GetText("AreaWarTxt_01"),
			m_isCloseBefore = false
		});
		this.m_uiDic.Add(NobDefine.UI_Type.Costume, new newUIStruct()
		{
			type = NobDefine.UI_Type.Costume,
			m_path = "UI/Costume/window(costume)",
			m_title = LanguageManager.GetText("Costume.01"),
			m_showModel = true
		});
	}

	/// <summary>
	/// Returns the existing instance without creating one; null for an unknown type or a window not
	/// yet created.
	/// </summary>
	public WindowBase GetWindow(NobDefine.UI_Type type)
	{
		newUIStruct newUIStruct = null;
		if (this.m_uiDic.TryGetValue(type, out newUIStruct))
		{
			return newUIStruct.m_windowBase;
		}
		return null;
	}

	/// <summary>
	/// Like GetWindow, but creates and stores the instance when it is missing; null only for a type
	/// not in the table.
	/// </summary>
	public WindowBase GetWindowCreate(NobDefine.UI_Type type)
	{
		if (this.m_uiDic.ContainsKey(type))
		{
			newUIStruct newUIStruct = this.m_uiDic[type];
			if (newUIStruct.m_windowBase == null)
			{
				this.m_uiDic[type].m_windowBase = this.CreateWindowBase(newUIStruct.m_path);
			}
			return newUIStruct.m_windowBase;
		}
		return null;
	}

	/// <summary>
	/// Loads the prefab, parents it under the in-game UI camera at the origin and unit scale,
	/// leaves it inactive and runs UiInit. Returns null when the resource is missing; a prefab
	/// without a WindowBase component would throw at UiInit.
	/// </summary>
	private WindowBase CreateWindowBase(string path)
	{
		WindowBase result = null;
		UnityEngine.Object @object = ResourcesLoader.Load(path);
		if (@object != null)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(@object) as GameObject;
			gameObject.transform.parent = this.InGameCamera.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			NGUITools.SetActive(gameObject, false);
			result = gameObject.GetComponent<WindowBase>();
			result.UiInit();
		}
		return result;
	}

	/// <summary>
	/// The background is found as a sibling of this object, under the same parent.
	/// </summary>
	private void LoadLobbyBackground()
	{
		GameObject gameObject = null;
		Transform parent = base.transform.parent;
		gameObject = parent.FindChild("LobbyBackground").gameObject;
		gameObject.ReAssignShader();
		this.lobbyBackgroundManager = gameObject.GetComponent<LobbyBackgroundManager>();
		this.lobbyBackgroundManager.Init();
	}

	/// <summary>
	/// One handler serves success and failure; OnReciveCheckUpdate branches on the result code. The
	/// false flag differs from the other requests here.
	/// </summary>
	private void GetCheckUpdate()
	{
		var request = new Request();
		request.command = Request.Command.CHECK_UPDATE;

		Singleton<NetworkManager>.Instance.Send(request, new Action<Response>(this.OnReciveCheckUpdate), new Action<Response>(this.OnReciveCheckUpdate), false);
	}

	/// <summary>
	/// Refreshes the lobby's new-content badges from local player data; it does nothing outside the
	/// Lobby scene.
	/// </summary>
	private void GetCheckInven()
	{
		if (Singleton<WorldData>.Instance.curScene == "Lobby")
		{
			bool flag = Singleton<WorldData>.Instance.m_playerData.isNewCharacter();
			bool flag2 = Singleton<WorldData>.Instance.m_playerData.isNewItem(NobDefine.INVENTORY_TYPE.Item);
			bool flag3 = Singleton<WorldData>.Instance.m_playerData.isNewItem(NobDefine.INVENTORY_TYPE.SubItem);
			
			// A single badge covers new characters, new items and new sub-items.
			this.underMenu.SetNewCharacter(flag || flag2 || flag3);
			int lv = Singleton<WorldData>.Instance.m_playerData.Level;
			NobTableData.PlayerSkillTableData nextOffencePlayerSkillTable = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextOffencePlayerSkillTable();
			NobTableData.PlayerSkillTableData nextDefencePlayerSkillTable = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextDefencePlayerSkillTable();
			NobTableData.PlayerSkillTableData nextUtilPlayerSkillTable = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextUtilPlayerSkillTable();
			// The account skill badge is updated only when all three next-skill tables exist. If
			// any of them is null, the badge keeps whatever state it had.
			if (nextOffencePlayerSkillTable != null && nextDefencePlayerSkillTable != null && nextUtilPlayerSkillTable != null)
			{
				// The player's level reaching any one line's next requirement is enough. The badge
				// then shows unless isPlayerSkillOpen is set.
				if (lv >= nextOffencePlayerSkillTable.NeedLevel || lv >= nextDefencePlayerSkillTable.NeedLevel || lv >= nextUtilPlayerSkillTable.NeedLevel)
				{
					if (!this.isPlayerSkillOpen)
					{
						this.topMenu.SetAccountSkillNewIcon(true);
					}
					else
					{
						this.topMenu.SetAccountSkillNewIcon(false);
					}
				}
				else
				{
					this.topMenu.SetAccountSkillNewIcon(false);
				}
			}
			this.underMenu.SetCollectionNewIcon(Singleton<WorldData>.Instance.m_playerData.m_collectionData.isCollectionRewardAble());
			if (Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward || Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward || windowNoblessEvent.Instance.m_EventActionPoint.IsNewReward())
			{
				this.underMenu.SetEventPlayingGameNewIcon(true);
			}
			else
			{
				this.underMenu.SetEventPlayingGameNewIcon(false);
			}
			// This check can only turn the event badge on. It never clears a badge set by the
			// check before it.
			if (Singleton<WorldData>.Instance.m_playerData.PlayingInfo.IsReward())
			{
				this.underMenu.SetEventPlayingGameNewIcon(true);
			}
			// The guild attendance badge shows when the player belongs to a guild (a non-zero id)
			// and has not attended yet.
			this.underMenu.SetGarmunAttendNewIcon(!Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0) && !Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend);
			this.underMenu.SetEventBubbleData();
		}
	}

	/// <summary>
	/// Applies the periodic server update to player data and badges. A failure is only logged as a
	/// handled exception.
	/// </summary>
	private void OnReciveCheckUpdate(Response res)
	{
		if (res.result == 0)
		{
			Singleton<WorldData>.Instance.m_playerData.CheckUpdate = res.check_update;
			// The post icon may be switched on from the server flag first, but the next block sets
			// it again from the local post count, and that second call decides the final state.
			if (null != EventLobbyPresent.instance && res.check_update.post_update)
			{
				this.topMenu.SetPostIcon(res.check_update.post_update);
			}
			if (Instance != null && Instance.topMenu)
			{
				LobbyUIManager.Instance.topMenu.SetPostIcon((Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0) ? false : true);
			}
			if (underMenu != null)
			{
				if (SecretListWidget.Instance != null)
				{
					// Secret dungeon access shows if either the local check or the server flag
					// says it is open.
					bool isOpen = SecretListWidget.Instance.CheckSecretOpen() || res.check_update.sercret_update;
					underMenu.IsOpenSecret(isOpen);
				}
				// Pending friend requests force the friend badge on; otherwise the server flag
				// decides.
				if (Singleton<WorldData>.Instance.m_playerData.m_FriendData == null)
				{
					underMenu.SetFriendNewIcon(Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update);
				}
				else if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetWaitFriendListCount() > 0)
				{
					underMenu.SetFriendNewIcon(true);
				}
				else
				{
					underMenu.SetFriendNewIcon(Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update);
				}
			}
			
			// The attendance state is copied from the server, and an unclaimed reward opens its
			// popup directly, outside the queue. So every 60-second poll that finds the reward
			// unclaimed shows the popup again.
			Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(0).attend_reward = res.check_update.attend_reward;
			
			if (!res.check_update.attend_reward && m_popupAttendReward != null)
			{
				m_popupAttendReward.Show();
			}
		}
		else
		{
			Singleton<SDKManager>.Instance.LogHandledException(new Exception("OnReciveCheckUpdate : " + res.result.ToString()));
		}
	}

	/// <summary>
	/// Re-logs in with the saved token, account type and build version; UpdateTimer calls it when
	/// the day changes.
	/// </summary>
	private void SendLogin()
	{
		var request = new Request();
		request.command = Request.Command.LOGIN_USER;
		request.login_user = new Request.LoginUser();
		request.login_user.account_type = (int)WorldData.curAccountType;
		request.login_user.user_token = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefNameTokenID);
		request.login_user.build_info = BuildDefine.BundleVersion;
		Singleton<NetworkManager>.Instance.Send(request, new Action<Response>(this.OnReciveStartLogin), new Action<Response>(this.OnFailedStartLogin), true);
	}

	/// <summary>
	/// Daily reset after a re-login. It is ignored if the player left the lobby or the manager is
	/// gone. It resets quests and the free normal-hero gacha count, requests the daily quests and
	/// special events, refreshes friends and packages, and reopens the daily popups.
	/// </summary>
	public void OnReciveStartLogin(Response res)
	{
		if (!Singleton<WorldData>.Instance.curScene.Equals("Lobby") || null == Instance)
		{
			return;
		}
		
		Singleton<WorldData>.Instance.m_playerData.NickName = res.login_user.nickname;
		Singleton<WorldData>.Instance.m_playerData.m_questData.ResetQuestData();
		Singleton<WorldData>.Instance.m_playerData.GetFreeGachaInfo(NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO).current_cnt = 0;
		WindowQuest.instance.GetQuestList(NobDefine.Quest_Type.Quest_Daily);
		
		((WindowSpecialEvent) this.m_uiDic[NobDefine.UI_Type.SpecialEvent].m_windowBase).RequestEventList();

		// Setting LoginTime to now stops UpdateTimer's day check from firing again until the next
		// day.
		Singleton<WorldData>.Instance.m_playerData.LoginTime = DateTime.Now;
        GetFriendList();
        // Each ticket type below its maximum is raised to that maximum; counts above it are left
        // alone. Example with a maximum of 5: 2 becomes 5, while 7 stays 7.
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave).curCount < NobDefine.Constant.MAX_WAVE_DUNGEON_TICKET)
        {
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave, NobDefine.Constant.MAX_WAVE_DUNGEON_TICKET, 0);
        }
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily).curCount < NobDefine.Constant.MAX_DAILY_DUNGEON_TICKET)
        {
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily, NobDefine.Constant.MAX_DAILY_DUNGEON_TICKET, 0);
        }
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid).curCount < NobDefine.Constant.MAX_RAID_DUNGEON_TICKET)
        {
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid, NobDefine.Constant.MAX_RAID_DUNGEON_TICKET, 0);
        }
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Chaos).curCount < NobDefine.Constant.MAX_CHAOS_DUNGEON_TICKET)
        {
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Chaos, NobDefine.Constant.MAX_CHAOS_DUNGEON_TICKET, 0);
        }
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Garmun).curCount < NobDefine.Constant.MAX_GARMUN_BATTLE_TICKET)
        {
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Garmun, NobDefine.Constant.MAX_GARMUN_BATTLE_TICKET, 0);
        }
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_PowerWarfare).curCount < NobDefine.Constant.MAX_POWER_WARFARE_TICKET)
        {
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_PowerWarfare, NobDefine.Constant.MAX_POWER_WARFARE_TICKET, 0);
        }
		// Both attendance records are marked unclaimed so today's rewards can be collected again.
		var attendCountInfo = Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.Count);
		if (attendCountInfo != null)
		{
			attendCountInfo.attend_reward = false;
		}
		var attendInfo = Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(0);
		if (attendInfo != null)
		{
			attendInfo.attend_reward = false;
		}
		NobTableData.AccessEventTableData accessEventTableData = Singleton<WorldData>.Instance.m_tableLoader.GetAccessEventTableData(1);
		// Play-time reward progress restarts from zero for the new day.
		Singleton<WorldData>.Instance.m_playerData.PlayingInfo.StackTime = 0f;
		Singleton<WorldData>.Instance.m_playerData.PlayingInfo.LastRewardIdx = 0;
		windowNoblessEvent.Instance.m_EventPlayingGame.UpdateUI();
		
		GetPakageInfo();

        SpecialPackageLobbyButtonDaily specialPackageSlot = this.InGameCamera.FindChild("UnderArea").GetComponentInChildren<SpecialPackageLobbyButtonDaily>();
		if (null != specialPackageSlot)
		{
			specialPackageSlot.Refresh();
		}
        // Attendance and the special package show straight away rather than through the queue, and
        // only when the tutorials are finished.
        if (Singleton<TutorialManager>.Instance.IsAllComplete())
        {
			m_popupAttendReward.Show();
			WindowSpecialPackage.instance.ShowByLobby();
		}
	}

	private void GetPakageInfo()
	{
		Request request = new Request();
		request.command = Request.Command.GET_BUY_PACKAGE_ITEM;
		Singleton<NetworkManager>.Instance.Send(request, new Action<Response>(this.OnRecivePackageInfo), null, true);
	}

	/// <summary>
	/// Stores every purchased package reported by the server. No failure callback was given, and
	/// the code assumes the package list is present.
	/// </summary>
	private void OnRecivePackageInfo(Response res)
	{
		int count = res.get_buy_package_item.package_list.Count;
		Debuger.Log("buyed package cnt : " + count);
		for (int i = 0; i < count; i++)
		{
			WindowSpecialPackage.PackageInfo package_info = WindowSpecialPackage.PackageInfo.Convert(res.get_buy_package_item.package_list[i]);
			Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(package_info);
		}
	}

	/// <summary>
	/// Shows the raw result name; the button's callback is named CloseWindow.
	/// </summary>
	private void OnFailedStartLogin(Response res)
	{
		CommonMsgBox.ShowMsgBox(res.result.ToString(), null, "CloseWindow", UIWidget.Pivot.Center);
	}

	public void GetFriendList()
	{
		Request request = new Request();
		request.command = Request.Command.GET_FRIEND_LIST;
		request.get_friend_list = new Request.GetFriendList();
		request.get_friend_list.type = Define.GetFriendType.FriendList;
		Singleton<NetworkManager>.Instance.Send(request, new Action<Response>(this.OnRecivedMyFriendData), null, true);
	}

	/// <summary>
	/// Replaces the local friend list with the server's and clears friend_update so the badge logic
	/// stops reporting new friends.
	/// </summary>
	private void OnRecivedMyFriendData(Response res)
	{
		Singleton<WorldData>.Instance.m_playerData.m_FriendData.Clear();
		foreach (Common.FriendInfo current in res.get_friend_list.friend_list)
		{
			Singleton<WorldData>.Instance.m_playerData.m_FriendData.Add(FriendInfo.Convert(current));
		}
		Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update = false;
	}

	/// <summary>
	/// Handles the rematch flag once, clearing it first. A streak above 3 offers to pay rubies to
	/// keep it. The cost is 3 per win with the streak capped at 40, so a streak of 10 costs 30 and
	/// a streak of 55 costs 120. A streak of 3 or less ends the match as a plain loss. Escape stays
	/// blocked while the box is up.
	/// </summary>
	public void CheckPvpRematching()
	{
		if (Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.isContainRematching.Equals(true))
		{
			Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.isContainRematching = false;
			int streakWinCnt = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.streakWinCnt;
			if (streakWinCnt > 3)
			{
				int num = Mathf.Min(streakWinCnt, 40);
				int money = num * 3;
				this.b_ableEscape = false;
				CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, string.Format(LanguageManager.GetText("UiText_735"), money), 26, base.gameObject, "OnKeepStreakWin", base.gameObject, "CancelStreakWin", UIWidget.Pivot.Center);
			}
			else
			{
				this.CancelStreakWin();
			}
		}
	}

	/// <summary>
	/// Escape is restored and the cost is worked out again with the same formula. END_PVP with
	/// keep_win is sent only if the player has enough rubies; otherwise a message shows and no
	/// request goes out.
	/// </summary>
	private void OnKeepStreakWin()
	{
		this.b_ableEscape = true;
		CommonMsgBox.close();
		int streakWinCnt = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.streakWinCnt;
		int num = Mathf.Min(streakWinCnt, 40);
		int num2 = num * 3;
		if (num2 <= Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby))
		{
			noblesse.Request request = new noblesse.Request();
			request.command = noblesse.Request.Command.END_PVP;
			request.end_pvp = new noblesse.Request.EndPVP();
			request.end_pvp.win_flag = false;
			request.end_pvp.keep_win = true;
			Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnRecieveKeepStreakWin), new Action<noblesse.Response>(this.OnRecieveKeepStreakWin), true);
		}
		else
		{
			CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_983"), 26, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
		}
	}

	/// <summary>
	/// Ends the match as a loss without keeping the streak, using the same handler for success and
	/// failure.
	/// </summary>
	private void CancelStreakWin()
	{
		this.b_ableEscape = true;
		CommonMsgBox.close();
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.END_PVP;
		request.end_pvp = new noblesse.Request.EndPVP();
		request.end_pvp.win_flag = false;
		request.end_pvp.keep_win = false;
		Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnRecieveCancelStreakWin), new Action<noblesse.Response>(this.OnRecieveCancelStreakWin), true);
	}

	/// <summary>
	/// On success it applies the server's rank, rating change and honor points, deducts the same
	/// capped ruby cost locally, and counts a PvP loss. streakWinCnt is kept here, unlike in the
	/// cancel path. PVP_ALREADY_END shows a toast; other errors show nothing.
	/// </summary>
	private void OnRecieveKeepStreakWin(noblesse.Response res)
	{
		if (res.result == 0)
		{
			PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
			int streakWinCnt = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.streakWinCnt;
			int num = Mathf.Min(streakWinCnt, 40);
			int num2 = num * 3;
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_736"), num2));
			playerData.m_pvpInfo.allRank = res.end_pvp.total_rank;
			// score is unsigned, so a negative result_rp cast to uint still subtracts under C#'s
			// default unchecked arithmetic; for example 100 plus (uint)-5 wraps to 95.
			playerData.m_pvpInfo.score += (uint)res.end_pvp.result_rp;
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Ruby, -num2);
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_PVP_LOSE, 1, false);
			playerData.m_pvpInfo.loseCnt++;
            // A non-zero adventure index stores the new map id, which CheckPopup later reads to
            // queue the new-area notice.
            if (res.end_pvp.adventure_index != 0)
            {
                CommonMsgBox.ShowToastMessage("새로운 탐험지역이 발견되었습니다");
                Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
            }
        }
		else if (res.result == noblesse.Response.Result.PVP_ALREADY_END)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_737"));
		}
	}

	/// <summary>
	/// Same updates as the keep path, but with no ruby charge and with the win streak reset to 0.
	/// </summary>
	private void OnRecieveCancelStreakWin(noblesse.Response res)
	{
		if (res.result == 0)
		{
			PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
			CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_982"), 26, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
			playerData.m_pvpInfo.allRank = res.end_pvp.total_rank;
			playerData.m_pvpInfo.score += (uint)res.end_pvp.result_rp;
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_PVP_LOSE, 1, false);
			playerData.m_pvpInfo.streakWinCnt = 0;
			playerData.m_pvpInfo.loseCnt++;
            if (res.end_pvp.adventure_index != 0)
            {
                CommonMsgBox.ShowToastMessage("새로운 탐험지역이 발견되었습니다");
                Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
            }
        }
		else if (res.result == noblesse.Response.Result.PVP_ALREADY_END)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_737"));
		}
	}

	private void SendGetTodayHotDealList()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.HOT_DEAL_SHOP_LIST;
		Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnReciveGetTodayHotDealList), null, true);
	}

	/// <summary>
	/// Replaces today's hot deal ids with the server's list; the lobby icon shows only when the
	/// list is not empty.
	/// </summary>
	private void OnReciveGetTodayHotDealList(noblesse.Response res)
	{
		Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Clear();
		for (int i = 0; i < res.hot_deal_shop_list.shop_id.Count; i++)
		{
			Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Add(res.hot_deal_shop_list.shop_id[i]);
		}
		this.underMenu.ActiveHotDealIcon(Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Count != 0);
	}

	/// <summary>
	/// Reads the target type from the SetUIType component on the given object.
	/// </summary>
	private void Open(GameObject obj)
	{
		SetUIType component = obj.GetComponent<SetUIType>();
		this.Open(component.type);
	}

	/// <summary>
	/// Entry point for opening a window; it does nothing while b_ableEscape is false and always
	/// closes the left slide menu first. Dungeon and mode screens get the left-right screen
	/// animation and character and social screens get the dark animation. Both only hand the type
	/// to m_lobbyDark and push nothing onto the stack here. Every other type opens immediately.
	/// </summary>
	public void Open(NobDefine.UI_Type type)
	{
		if (!this.b_ableEscape)
		{
			return;
		}
		this.m_leftButton.OnClose();
		if (type.Equals(NobDefine.UI_Type.StoryStageInfo) || type.Equals(NobDefine.UI_Type.SelectExtraMode) || type.Equals(NobDefine.UI_Type.SelectAct) || type.Equals(NobDefine.UI_Type.StageInfo) || type.Equals(NobDefine.UI_Type.TowerDungeonInfo) || type.Equals(NobDefine.UI_Type.PVP) || type.Equals(NobDefine.UI_Type.FierceBattle) || type.Equals(NobDefine.UI_Type.AdventureMap) || type.Equals(NobDefine.UI_Type.PowerWarfareInfo) || type.Equals(NobDefine.UI_Type.PowerWarfarePlay))
		{
			this.OpenWithDark(type, 1);
		}
		else if (type.Equals(NobDefine.UI_Type.Character) || type.Equals(NobDefine.UI_Type.Codex) || type.Equals(NobDefine.UI_Type.Guild) || type.Equals(NobDefine.UI_Type.Friend) || type.Equals(NobDefine.UI_Type.Shop) || type.Equals(NobDefine.UI_Type.DeckAndFriend) || type.Equals(NobDefine.UI_Type.PowerWarfareDeck))
		{
			this.OpenWithDark(type, 2);
		}
		else
		{
			this.OpenWithoutDark(type);
		}
	}

	private void OpenWithDark(NobDefine.UI_Type type, int darkType)
	{
		if (darkType.Equals(1))
		{
			this.m_lobbyDark.ScreenLeftRightAniPlay(type);
		}
		else if (darkType.Equals(2))
		{
			this.m_lobbyDark.DarkAniPlay(type);
		}
	}

	/// <summary>
	/// Opens a window and pushes it on the stack. An unknown type only logs an error, and a lazy
	/// entry is created here on first use.
	/// </summary>
	public void OpenWithoutDark(NobDefine.UI_Type type)
	{
		newUIStruct newUIStruct = null;
		if (!this.m_uiDic.ContainsKey(type))
		{
			UnityEngine.Debug.LogError(type + " window not found");
			return;
		}
		newUIStruct = this.m_uiDic[type];
		if (newUIStruct.m_windowBase == null)
		{
			WorldData.addTimeLog(null);
			newUIStruct.m_windowBase = this.CreateWindowBase(newUIStruct.m_path);
		}
		if (newUIStruct != null)
		{
			// Opening a window that is already in the stack moves it to the top instead of adding
			// it twice.
			if (this.openUIList.Contains(newUIStruct))
			{
				this.openUIList.Remove(newUIStruct);
			}
			// These popup-style windows get the dim panel placed just behind them.
			if (newUIStruct.type == NobDefine.UI_Type.AccountSkill || newUIStruct.type == NobDefine.UI_Type.Quest || newUIStruct.type == NobDefine.UI_Type.Chatting || newUIStruct.type == NobDefine.UI_Type.Quest || newUIStruct.type == NobDefine.UI_Type.Setting || newUIStruct.type == NobDefine.UI_Type.Present)
			{
				this.setDarkData(newUIStruct.m_windowBase);
			}
			// With m_isCloseBefore the previous top window is hidden but stays in the stack, so
			// CloseWindow reshows it later. Quest, Chatting, Present and Setting are removed from
			// the stack as well, so closing the new window does not bring them back.
			if (newUIStruct.m_isCloseBefore && this.openUIList.Count != 0)
			{
				this.GetLast().m_windowBase.Close();
				if (this.GetLast().type == NobDefine.UI_Type.Quest || this.GetLast().type == NobDefine.UI_Type.Chatting || this.GetLast().type == NobDefine.UI_Type.Present || this.GetLast().type == NobDefine.UI_Type.Setting)
				{
					this.openUIList.Remove(this.GetLast());
				}
			}
			this.openUIList.Add(newUIStruct);
			this.topMenu.SetTitleLabel(newUIStruct.type, newUIStruct.m_title);
			// Show comes after the push and title update; the character model is shown or hidden
			// per entry.
			newUIStruct.m_windowBase.Show();
			this.characterObjectManager.SetActive(newUIStruct.m_showModel);
			// Any window not on layer 10 hides the lobby background and the left button; windows
			// on layer 10 leave them as they are.
			if (newUIStruct.m_windowBase.gameObject.layer != 10)
			{
				this.lobbyBackgroundManager.SetActive(false);
				NGUITools.SetActive(this.m_leftButton.gameObject, false);
			}
			// Friend visits show the lobby background, hide the lower menu and left button, and
			// remove both dark overlays.
			if (newUIStruct.type == NobDefine.UI_Type.FriendVisit)
			{
				this.lobbyBackgroundManager.SetActive(true);
				NGUITools.SetActive(this.m_leftButton.gameObject, false);
				NGUITools.SetActive(this.underMenu.gameObject, false);
				this.m_lobbyDark.Close();
				this.ClearDarkData();
			}
		}
	}

	/// <summary>
	/// Ordered chain of overlays that Escape dismisses before any stacked window. The first active
	/// one found is closed and false is returned, so one key press closes one layer. True lets
	/// CloseWindow pop the stack. When several overlays are open, the one checked earlier closes
	/// first.
	/// </summary>
	private bool isEscapeCheck()
	{
		MovieManager movieManager = Singleton<MovieManager>.Instance;
		// A playing movie is ended instead of closing anything else.
		if (null != movieManager.m_movieUI && movieManager.m_movieUI.gameObject.activeSelf)
		{
			movieManager.m_movieUI.OnEndMovie();
			return false;
		}
		if (EventLobbySetting.instance.m_tabInfo.m_introPopup.gameObject.activeSelf)
		{
			EventLobbySetting.instance.m_tabInfo.CloseIntroPopup();
			return false;
		}
		if (CommonMsgBox.instance.GetIsShow())
		{
			CommonMsgBox.close();
			return false;
		}
		if (this.m_lobbyPopupBox.gameObject.activeSelf)
		{
			this.m_lobbyPopupBox.Close();
			return false;
		}
		// An account skill window with changes to keep asks for confirmation rather than closing.
		WindowAccountSkill accountSkillWindow = (WindowAccountSkill)this.GetWindow(NobDefine.UI_Type.AccountSkill);
		if (accountSkillWindow != null && accountSkillWindow.gameObject.activeSelf && accountSkillWindow.isPlayerSkillAble() && accountSkillWindow.isEscapeCheck)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5496"), 26, accountSkillWindow.gameObject, "CloseMsgBox", null, "CloseWindow", UIWidget.Pivot.Center);
			return false;
		}
		// The special package window decides for itself; when it refuses to close, the key press
		// is used up.
		if (WindowSpecialPackage.instance.gameObject.activeSelf && !WindowSpecialPackage.instance.closebyBackButton())
		{
			return false;
		}
		// An open gacha popup is dismissed as if OK were pressed.
		if (PopupGacha.instance.gameObject.activeSelf)
		{
			PopupGacha.instance.OnClickBtnOk();
			return false;
		}
		EventLobbyGarmun garmun = EventLobbyGarmun.instance;
		if (garmun != null && garmun.m_unLikeInfoUI != null && garmun.m_unLikeInfoUI.gameObject.activeSelf)
		{
			garmun.OnUnLikeGarmunClose();
			return false;
		}
		if (garmun != null)
		{
			if (garmun.m_infoUI != null && (garmun.m_infoUI.IsGarmunLog() || garmun.m_infoUI.IsGarmunAttendUI()))
			{
				garmun.m_infoUI.CloseEnableObject();
				return false;
			}
			if (garmun.m_ManagerUI != null && (garmun.m_ManagerUI.isGarmunMarkActive() || garmun.m_ManagerUI.isOverLapActive()))
			{
				garmun.m_ManagerUI.CloseActive();
				return false;
			}
			if (garmun.m_registerTab != null && garmun.m_registerTab.isSearchGarmunActive())
			{
				garmun.m_registerTab.CloseActive();
				return false;
			}
			if (garmun.m_createGarmunTab != null && garmun.m_createGarmunTab.isOverLapActive())
			{
				garmun.m_createGarmunTab.CloseActive();
				return false;
			}
			// The raid detail panel is closed here only when not visiting a friend.
			if (garmun.m_raidUI != null && garmun.m_raidUI.RaidDetailInfoData != null && garmun.m_raidUI.RaidDetailInfoData.gameObject.activeSelf && !this.IsVisit)
			{
				garmun.m_raidUI.RaidDetailInfoData.Close();
				return false;
			}
			// Guild battle result and reward panels close one at a time, season result first.
			if (garmun.m_garmunBattleUI != null && garmun.m_garmunBattleUI.m_battleInfo.m_trRewardUI != null)
			{
				var battleInfo = garmun.m_garmunBattleUI.m_battleInfo;
				if (battleInfo.m_seasonResult.gameObject.activeSelf)
				{
					battleInfo.OnSeasonResultClose();
					return false;
				}
				if (battleInfo.m_battleResult.gameObject.activeSelf)
				{
					battleInfo.OnResultClose();
					return false;
				}
				if (battleInfo.m_trRewardUI.gameObject.activeSelf)
				{
					battleInfo.OnCloseReward();
					return false;
				}
			}
		}
		// An active party registration closes its dark panel first.
		if (Singleton<WorldData>.Instance.m_playerData.IsPartyRegister())
		{
			EventLobbyCharacter.Instance.PartyManagerDarkClose();
			return false;
		}
		if (EventLobbyCharacter.Instance.m_BloodStoneCraft.gameObject.activeSelf)
		{
			EventLobbyCharacter.Instance.m_BloodStoneCraft.Close();
			return false;
		}
		// Character screen sub-modes step back one mode per press. Select, combination and
		// sub-weapon modes return true at once and skip every check below.
		NobDefine.CharInven_Type invenType = EventLobbyCharacter.Instance.GetInvenType();
		switch (invenType)
		{
		case NobDefine.CharInven_Type.Character_Info:
			break;
		case NobDefine.CharInven_Type.BloodStone_Enchant:
			EventLobbyCharacter.Instance.m_trStoneEnchant.closeWindow();
			return false;
		case NobDefine.CharInven_Type.BloodStone_Evolution:
		case NobDefine.CharInven_Type.BloodStone_Sell:
			EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Info);
			return false;
		case NobDefine.CharInven_Type.Character_Select:
		case NobDefine.CharInven_Type.Character_Combination:
		case NobDefine.CharInven_Type.SubWeapon:
			return true;
		default:
			// Outside the main lobby, Escape returns the character screen to its info mode. If the
			// window below in the stack is DeckAndFriend or SecretReady, it falls through instead
			// so the whole window closes and the player returns there.
			if (!EventLobbyCharacter.Instance.isMainLobbyOpen)
			{
				bool backToInfo = true;
				if (this.openUIList.Count > 1)
				{
					NobDefine.UI_Type previousType = this.openUIList[this.openUIList.Count - 2].type;
					backToInfo = previousType != NobDefine.UI_Type.DeckAndFriend && previousType != NobDefine.UI_Type.SecretReady;
				}
				if (backToInfo)
				{
					EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
					return false;
				}
			}
			break;
		}
		if (PopupGacha.instance.gameObject.activeSelf)
		{
			return false;
		}
		if (LobbyUIManager.Instance.m_popupCupon.gameObject.activeSelf)
		{
			LobbyUIManager.Instance.m_popupCupon.Close();
			return false;
		}
		if (this.m_popupAttendReward.gameObject.activeSelf)
		{
			this.m_popupAttendReward.Close();
			return false;
		}
		if (EventLobbyShop.Instance.MileageGoodsListUI.gameObject.activeSelf)
		{
			EventLobbyShop.Instance.OnClickMileageClose();
			return false;
		}
		if (WindowDeckAndFrendSelect.instance.m_contiWindow.gameObject.activeSelf)
		{
			WindowDeckAndFrendSelect.instance.CloseContiWindow();
			return false;
		}
		if (garmun != null && garmun.m_raidUI != null && garmun.m_raidUI.RaidTestPlay.activeSelf)
		{
			garmun.m_raidUI.RaidTestPlayPopupClose();
			return false;
		}
		if (GarmunRaidReady.instance.m_raidTeamSetting.m_raidRegisterPanel.gameObject.activeSelf)
		{
			GarmunRaidReady.instance.m_raidTeamSetting.CloseDark();
			return false;
		}
		windowGarmunBattleMap battleMap = windowGarmunBattleMap.instance;
		if (battleMap != null)
		{
			if (battleMap.m_objOurDefenceDeck.gameObject.activeSelf)
			{
				battleMap.m_objOurDefenceDeck.OnClose();
				return false;
			}
			if (battleMap.ObjBattleRecord.activeSelf)
			{
				battleMap.CloseBattleRecord();
				return false;
			}
			if (battleMap.m_garmunBattlePosition.gameObject.activeSelf && !EventLobbyGarmun.instance.m_garmunBattleUI.m_battleInfo.isBattleMap)
			{
				battleMap.m_garmunBattlePosition.OnClose();
				return false;
			}
			// Unsaved battle positions ask for confirmation before leaving the map.
			if (battleMap.gameObject.activeSelf && !battleMap.isGarmunBattlePositionSave)
			{
				CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("GuildMsg.015"), 26, battleMap.gameObject, "BattlePositionClose", null, "CloseWindow", UIWidget.Pivot.Center);
				return false;
			}
		}
		// The fierce battle window can refuse the close through its own CheckEscape.
		if (this.m_uiDic.ContainsKey(NobDefine.UI_Type.FierceBattle))
		{
			WindowFierceBattle fierceBattleWindow = (WindowFierceBattle)this.GetWindow(NobDefine.UI_Type.FierceBattle);
			if (null != fierceBattleWindow && !fierceBattleWindow.CheckEscape())
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Pops one layer on Escape or a back button. The steps: overlays close first, then dialogue
	/// may use up the press, then the top window closes and the one below reappears. With an empty
	/// stack it either toggles the quit window or returns to the home lobby.
	/// </summary>
	public void CloseWindow()
	{
		if (!this.b_ableEscape)
		{
			return;
		}
		if (this.isEscapeCheck())
		{
			// A dialogue that advances uses up the press; nothing else closes.
			if (Singleton<DialogueManager>.Instance.OnNext())
			{
				return;
			}
			newUIStruct last = this.GetLast();
			Singleton<ContinueManager>.Instance.IsContinue = false;
			if (last != null)
			{
				// Closing the visit screen ends visit mode. Closing any other window during a
				// visit reserves FriendVisit so the visit screen opens again right after.
				if (last.type == NobDefine.UI_Type.FriendVisit)
				{
					this.IsVisit = false;
					this.lobbyBackgroundManager.SetActive(false);
				}
				else if (this.IsVisit)
				{
					this.SetReservationUI(NobDefine.UI_Type.FriendVisit);
				}
				// A sub-weapon window with a sub-popup open closes only that popup and keeps its
				// place in the stack.
				if (last.type == NobDefine.UI_Type.SubWeaponEquip)
				{
					WindowSubWeaponEquip windowSubWeaponEquip = (WindowSubWeaponEquip)last.m_windowBase;
					if (windowSubWeaponEquip.PopupType != WindowSubWeaponEquip.POPUP_TYPE.info)
					{
						windowSubWeaponEquip.OnClickClosePopup(null);
						return;
					}
				}
				// Closes and pops the top, opens any reserved window, then reads the top again. A
				// reserved type that goes through the dark animation is not pushed yet, so the
				// window below becomes last here.
				this.ClearDarkData();
				last.m_windowBase.Close();
				this.RemoveLast();
				if (!this.m_reservUIType.Equals(NobDefine.UI_Type.None))
				{
					this.Open(this.m_reservUIType);
					this.m_reservUIType = NobDefine.UI_Type.None;
				}
				last = this.GetLast();
			}
			// The new top is shown again, with its dim panel, model visibility and title restored.
			if (last != null)
			{
				if (last.type == NobDefine.UI_Type.AccountSkill || last.type == NobDefine.UI_Type.Quest || last.type == NobDefine.UI_Type.Chatting || last.type == NobDefine.UI_Type.Quest || last.type == NobDefine.UI_Type.Setting || last.type == NobDefine.UI_Type.Present)
				{
					this.setDarkData(last.m_windowBase);
				}
				last.m_windowBase.Show();
				if (last.type == NobDefine.UI_Type.FriendVisit)
				{
					this.m_lobbyDark.Close();
					this.ClearDarkData();
				}
				this.characterObjectManager.SetActive(last.m_showModel);
				this.topMenu.SetTitleLabel(last.type, last.m_title);
			}
			else
			{
				// With the stack empty, a pending deck leader change is sent to the server.
				if (EventLobbyCharacter.Instance != null && Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != 0)
				{
					EventLobbyCharacter.Instance.SendDeckLeader();
				}
				// The background is already showing, so the player is on the bare lobby: Escape
				// opens the quit window, or cancels it if it is already open.
				if (this.lobbyBackgroundManager.gameObject.activeSelf)
				{
					if (null == Singleton<WindowApplicationQuit>.Instance.m_ApplicationQuit || !Singleton<WindowApplicationQuit>.Instance.m_ApplicationQuit.activeSelf)
					{
						Singleton<WindowApplicationQuit>.Instance.OpenWindow();
						this.ClearDarkData();
					}
					else
					{
						Singleton<WindowApplicationQuit>.Instance.ApplicationCancel();
					}
				}
				else
				{
					// Returns to the home lobby. The background characters reload, navigation and
					// guild state reset, and the menus and left button show again. The overlays
					// are hidden, the top bar goes back to story stamina and gold, and the badges
					// refresh.
					this.lobbyBackgroundManager.LoadCharacterList();
					this.m_lobbyPopupBox.m_naviShopType = NobDefine.SHOP_TYPE.NONE;
					Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
					if (EventLobbyGarmun.instance != null)
					{
						EventLobbyGarmun.instance.ToggleReset();
					}
					this.lobbyBackgroundManager.SetActive(true);
					NGUITools.SetActive(this.underMenu.gameObject, true);
					NGUITools.SetActive(this.m_leftButton.gameObject, true);
					this.characterObjectManager.SetActive(false);
					this.ClearDarkData();
					this.m_lobbyDark.Close();
					this.topMenu.SetTitleLabel(NobDefine.UI_Type.None, string.Empty);
					this.topMenu.m_apMenu.m_CurType = NobDefine.ITEM_TYPE.Stamina_Story;
					this.topMenu.m_apMenu.OnChange(this.topMenu.m_apMenu.m_CurType);
					this.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
					this.GetCheckInven();
					this.m_isRefreshFriend = false;
					topMenu.UpdateAccountBuffList();
				}
			}
		}
	}

	/// <summary>
	/// Places the dim panel one depth under the window's UIPanel so it covers what lies behind.
	/// Example: window depth 20 puts the dim panel at 19. A window without a UIPanel hides the dim
	/// panel instead.
	/// </summary>
	private void setDarkData(WindowBase in_Base)
	{
		if (in_Base.GetComponent<UIPanel>() == null)
		{
			this.ClearDarkData();
			return;
		}
		this.setDarkData(in_Base.gameObject, in_Base.GetComponent<UIPanel>().depth - 1);
	}

	/// <summary>
	/// Top of the stack, or null when no window is open.
	/// </summary>
	public newUIStruct GetLast()
	{
		if (this.openUIList.Count == 0)
		{
			return null;
		}
		return this.openUIList[this.openUIList.Count - 1];
	}

	private void RemoveLast()
	{
		if (this.openUIList.Count != 0)
		{
			this.openUIList.RemoveAt(this.openUIList.Count - 1);
			return;
		}
	}

	/// <summary>
	/// Tells whether a screen point is over lobby UI rather than a scene object seen by
	/// objectCamera. A camera is tested only if its depth is at least objectCamera's. The high UI
	/// camera looks for HighUI-layer colliders first, and the in-game camera for UI-layer ones. If
	/// the high UI camera is below, neither camera is tested and the result is false.
	/// </summary>
	public bool IsTouchedGUI(Vector3 inputPos, Camera objectCamera)
	{
		Camera component = LobbyUIManager.Instance.HighUICamera.GetComponent<Camera>();
		if (component.depth >= objectCamera.depth)
		{
			Ray ray = component.ScreenPointToRay(inputPos);
			RaycastHit[] array = Physics.RaycastAll(ray);
			RaycastHit[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				RaycastHit raycastHit = array2[i];
				if (raycastHit.collider.gameObject.layer.Equals(LayerMask.NameToLayer("HighUI")))
				{
					return true;
				}
			}
			Camera component2 = LobbyUIManager.Instance.InGameCamera.GetComponent<Camera>();
			if (component2.depth >= objectCamera.depth)
			{
				array = Physics.RaycastAll(component2.ScreenPointToRay(inputPos));
				RaycastHit[] array3 = array;
				for (int j = 0; j < array3.Length; j++)
				{
					RaycastHit raycastHit2 = array3[j];
					if (raycastHit2.collider.gameObject.layer.Equals(LayerMask.NameToLayer("UI")))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// The dim panel takes the given depth and the target's layer, so it renders with the same
	/// camera as that window. It does nothing when the target is null or has no UIPanel.
	/// </summary>
	public void setDarkData(GameObject go, int depth)
	{
		if (go == null)
		{
			return;
		}
		if (go.GetComponent<UIPanel>() == null)
		{
			return;
		}
		this.darkPanel.GetComponent<UIPanel>().depth = depth;
		this.darkPanel.gameObject.layer = go.layer;
		NGUITools.SetActive(this.darkPanel.gameObject, true);
	}

	/// <summary>
	/// Hides the dim panel; safe to call before Init has found it.
	/// </summary>
	public void ClearDarkData()
	{
		if (this.darkPanel != null)
		{
			NGUITools.SetActive(this.darkPanel.gameObject, false);
		}
	}

	/// <summary>
	/// Closes every stacked window from bottom to top and empties the stack. It does not restore
	/// the lobby background or menus; MoveToUI does that afterwards.
	/// </summary>
	public void ClearUI()
	{
		for (int i = 0; i < this.openUIList.Count; i++)
		{
			this.openUIList[i].m_windowBase.Close();
		}
		this.openUIList.Clear();
		this.ClearDarkData();
	}

	/// <summary>
	/// The reserved type is used once by CloseWindow, then reset to None.
	/// </summary>
	public void SetReservationUI(NobDefine.UI_Type type)
	{
		this.m_reservUIType = type;
	}

	public void ShowLootBoxArticle()
	{
		GLink.sharedInstance().executeArticle(this.LootBoxArticleNumber);
	}

	/// <summary>
	/// Blocks Escape and shows a message whose button calls MoveToUI by name. Two known results get
	/// localized text, and any other shows the enum name.
	/// </summary>
	public void MoveToUIMessage(noblesse.Response.Result result)
	{
		this.b_ableEscape = false;
		string message = string.Empty;
		if (result == noblesse.Response.Result.AWLA_TEAM_REGISTER_DISABLE)
		{
			message = LanguageManager.GetText("AreaWarToast_01");
		}
		else if (result == noblesse.Response.Result.POWER_WARFARE_SEASON_NOT_FOUND)
		{
			message = LanguageManager.GetText("AreaWarToast_02");
		}
		else
		{
			message = result.ToString();
		}
		CommonMsgBox.ShowMsgBox(message, base.gameObject, "MoveToUI", UIWidget.Pivot.Center);
	}

	/// <summary>
	/// Drops every open window and restores the home lobby the same way CloseWindow does with an
	/// empty stack, then enables Escape again.
	/// </summary>
	private void MoveToUI()
	{
		CommonMsgBox.close();
		this.ClearUI();
		this.lobbyBackgroundManager.LoadCharacterList();
		this.m_lobbyPopupBox.m_naviShopType = NobDefine.SHOP_TYPE.NONE;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
		if (EventLobbyGarmun.instance != null)
		{
			EventLobbyGarmun.instance.ToggleReset();
		}
		this.lobbyBackgroundManager.SetActive(true);
		NGUITools.SetActive(this.underMenu.gameObject, true);
		NGUITools.SetActive(this.m_leftButton.gameObject, true);
		this.characterObjectManager.SetActive(false);
		this.ClearDarkData();
		this.m_lobbyDark.Close();
		this.topMenu.SetTitleLabel(NobDefine.UI_Type.None, string.Empty);
		this.topMenu.m_apMenu.m_CurType = NobDefine.ITEM_TYPE.Stamina_Story;
		this.topMenu.m_apMenu.OnChange(this.topMenu.m_apMenu.m_CurType);
		this.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
		this.b_ableEscape = true;
	}

	/// <summary>
	/// Shows the awaken star effect for a character. Both cached effects are hidden first, then one
	/// is shown if the character's transcend level is above the normal step: one for PvP awakening,
	/// one for PvE. It is reparented to parent at the origin and moved to the given layer. Only one
	/// instance of each exists, so a second call moves it away from its earlier parent. A null
	/// charData returns before anything is hidden, so an earlier effect stays visible.
	/// </summary>
	public void SetAwakenRankEffect(CharData charData, Transform parent, string layerName = "UI")
	{
		if (charData == null)
		{
			return;
		}

		if(Sal_Effect != null)
			Sal_Effect.SetActive(false);
        
		if(Tu_Effect != null)
			Tu_Effect.SetActive(false);

		if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVP_Awaken && charData.transLv > NobDefine.Constant.NORMAL_TRANSCEND_STEP)
		{
			if (Sal_Effect == null)
			{
				Sal_Effect = UnityEngine.Object.Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Sal")) as GameObject;
			}
			Sal_Effect.transform.parent = parent;
			Sal_Effect.transform.localPosition = Vector3.zero;
			Sal_Effect.transform.localScale = Vector3.one;
			LayerManager.ChangeLayers(Sal_Effect, layerName);
			Sal_Effect.SetActive(true);
		}
		else if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.PVE_Awaken && charData.transLv > NobDefine.Constant.NORMAL_TRANSCEND_STEP)
		{
			if (Tu_Effect == null)
			{
				Tu_Effect = UnityEngine.Object.Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Tu")) as GameObject;
			}
			Tu_Effect.transform.parent = parent;
			Tu_Effect.transform.localPosition = Vector3.zero;
			Tu_Effect.transform.localScale = Vector3.one;
			LayerManager.ChangeLayers(Tu_Effect, layerName);
			Tu_Effect.SetActive(true);
		}
	}
}
