/*
 * Builds and runs the in-dungeon HUD. Init takes the DungeonManager, finds widgets under fixed
 * child paths, attaches or initializes effect components, and spawns the chat, common box and
 * setting windows. It also creates the panel for the current wave, PvP match, guild raid, fierce
 * battle or guild PvP mode and hides it until SetActiveModeUI shows it. UpdateCoroutine passes a
 * delta time to the skill slots and animated widgets and spins any active button effects. Click
 * handlers check tutorial completion and dungeon state before forwarding to the DungeonManager.
 * Nearly every field is assigned in Init, so Init must run before any other member.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using noblesse;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class DungeonUIManager : MonoBehaviour
{
	private Transform m_transform;
	/// <summary>
	/// Assigned in Init. Most handlers read its Mode, State and character lists, and forward button
	/// actions to it.
	/// </summary>
	private DungeonManager m_dunManager;
	private Camera m_uiCamera;
	/// <summary>
	/// Turned on only while the map-start effect plays, by StartMapStartUI, and turned off again by
	/// EndMapStartUI.
	/// </summary>
	private Camera m_backUiCamera;
	/// <summary>
	/// Turned on and off together with the outline effect by ShowOutLineEffect and
	/// EndOutLineEffect.
	/// </summary>
	private Camera m_outlineCamera;
	private UIPanel m_basePanel;

	//UI
	private UILabel m_timeLabel;
	private UILabel m_stageMainLabel;
	private UILabel m_stageSubLabel;
	private UILabel m_sectorLabel;
	/// <summary>
	/// One skill slot per own character, keyed by the CharacterBase instance. LoadSkillUI fills it,
	/// ChangeSkillUI moves a slot to a new key, and ClearSkillSlot empties it.
	/// </summary>
	private Dictionary<CharacterBase, CharacterSkillUI> m_skillUIList;
	
	
	//BaseUI
	private UIButton m_accelBtn;
	private UISprite m_accelLock;
	private UISprite m_accelEffect;
	private UIButton m_autoBtn;
	private UISprite m_autoLock;
	private UISprite m_autoEffect;
	private UIButton m_focusBtn;
	private UISprite m_focusLock;
	private UIButton m_holdBtn;
	private UISprite m_holdLock;
	private UISprite m_holdEffect;
	private UIButton m_viewBtn;
	private UILabel m_viewLabel;
	private NoblessButton m_tutorialSkipBtn;

	private UILabel m_moveLabel;
	private UIBossGauge m_bossGauge;
	private UICenterLabelEffect m_centerEffect;
	private UILabel m_bubbleSkillLabel;

	private Transform m_mapStart;
	
	//NGUI
	private UISectorStart m_sectorStart;
	private UIBossAppear m_bossAppear;
	/// <summary>
	/// Keyed by the character table's group index, plus one for awakened characters. LoadCutScenes
	/// fills it and ShowCutSceneEvent reads it, so both must derive the key the same way.
	/// </summary>
	private Dictionary<int, UICutScene> m_cutSceneList;
	private UIOutLineEffect m_outlineEffect;
	private UISkillNameEffect m_skillNameEffect;
	private UIRewardBox m_rewardBoxUI;
	private DungeonResultWindow m_resultWindow;
	private UIRipEffect m_ripEffect;

	private GameObject m_friendSlot;
	private UITrapCount m_trapCountUI;

	private UIGrid m_buffGrid;

	private UIBubbleGauge m_bubbleGauge;

	private UIBossSkillWarning m_bossSkillWarning;

	//Pause
	private MotionBlur m_blur;
	private Transform m_pauseMenu;
	private NoblessButton m_BtnPause;
	private NoblessButton m_BtnPauseClose;
	private NoblessButton m_BtnGameRestart;
	private NoblessButton m_BtnGameLobby;
	private NoblessButton m_BtnGameSetting;

	/// <summary>
	/// Holds at most one panel per mode, created in Init only for the current mode. The getters and
	/// ShowPvpStartEffect index it directly, so they throw KeyNotFoundException when that mode's
	/// panel was not created.
	/// </summary>
	private Dictionary<noblesse.Define.DungeonMode, GameObject> m_modeUIList;

	//PVP
	private UIPvpStart m_pvpStartUI;
	private UISprite m_pvpVS;

	//WAVE
	private UILabel m_leftWaveTime;
	private UILabel m_score;
	private UISprite m_feverGauge;
	private UILabel m_feverLabel;
	private GameObject m_feverEffect;
	private UISprite m_stoneGauge;
	private UILabel m_timeTitleLabel;
	private UILabel m_feverBonusLabel;
	private UILabel m_timeBonusLabel;
	/// <summary>
	/// Null until LoadWaveLoadingUI creates it, so StartLoadingUI needs that call first.
	/// </summary>
	private LobbyDark m_waveLoadingUI;
	private NoblessButton m_feverBtn;
	private UILabel m_feverTouch;
	private UILabel m_stoneDesc;

	private UILabel m_frameLabel;

	//LobbySetting
	private EventLobbySetting m_settingWindow;

	//toonDeco
	private UITexture m_TexToonDeco;
	public DungeonResultWindow ResultWindow { get{ return m_resultWindow;} }

	/// <summary>
	/// The order of setup matters. m_transform and m_dunManager are assigned before LoadSkillUI,
	/// LoadCutScenes and LoadFriendSlot, which read them. The pause buttons are found before the
	/// PVP_MATCH block relabels the restart button. A missing child at any fixed path makes
	/// FindChild return null and the following GetComponent throw.
	/// </summary>
	public void Init(DungeonManager dunManager)
	{
		// The chat window is parented under the WorldData UI camera, not under this object, and
		// UiInit runs before the window is registered with the chatting manager.
		UnityEngine.Object chatRes = ResourcesLoader.Load("UI/Chatting/window(chat)");
		GameObject wndChatObj = GameObject.Instantiate(chatRes) as GameObject;
		wndChatObj.transform.parent = Singleton<WorldData>.Instance.m_currentUi.UICamera.transform;
		wndChatObj.transform.localPosition = Vector3.zero;
		wndChatObj.transform.localScale = Vector3.one;
		
		WindowChatting chatWnd = wndChatObj.GetComponent<WindowChatting>();
		chatWnd.UiInit();
		Singleton<ChattingManager>.Instance.RegisterChattingWindow(chatWnd);

		m_transform = transform;
		m_dunManager = dunManager;
		m_uiCamera = Singleton<WorldData>.Instance.m_currentUi.UICamera;
		m_backUiCamera = m_transform.FindChild("BackgroundUICamera").GetComponent<Camera>();
		m_outlineCamera = m_transform.FindChild("OutLineCamera").GetComponent<Camera>();

		m_basePanel = m_transform.FindChild("Camera/Panel_Base").GetComponent<UIPanel>();

		UIToggleAddOn.Clear();

		// Needs m_dunManager and m_transform, which are assigned just above.
		LoadSkillUI();

		//CommonUI
		m_timeLabel = m_transform.FindChild("Camera/Panel_Base/CommonUI/Timer/Time").GetComponent<UILabel>();
		// Shows a zero time as soon as the label is found.
		UpdateTimer(0f);
		m_stageMainLabel = m_transform.FindChild("Camera/Panel_Base/CommonUI/Timer/StageMain").GetComponent<UILabel>();
		m_stageSubLabel = m_transform.FindChild("Camera/Panel_Base/CommonUI/Timer/StageSub").GetComponent<UILabel>();
		m_sectorLabel = m_transform.FindChild("Camera/Panel_Base/CommonUI/Timer/Sector").GetComponent<UILabel>();
		
		m_accelBtn = m_transform.FindChild("Camera/Panel_Base/CommonUI/Btn_Accel").GetComponent<UIButton>();
		m_accelBtn.onClick.Add(new EventDelegate(this, "OnClickAccelation"));
		// With tweenTarget null, NGUI applies no hover or press color tween to the button's child
		// sprites. The same setting is used on each main button below.
		m_accelBtn.tweenTarget = null;
		m_accelLock = m_accelBtn.transform.FindChild("Lock").GetComponent<UISprite>();
		m_accelEffect = m_accelBtn.transform.FindChild("Effect").GetComponent<UISprite>();
		
		m_autoBtn = m_transform.FindChild("Camera/Panel_Base/CommonUI/Btn_Auto").GetComponent<UIButton>();
		m_autoBtn.onClick.Add(new EventDelegate(this, "OnClickAuto"));
		m_autoBtn.tweenTarget = null;
		m_autoLock = m_autoBtn.transform.FindChild("Lock").GetComponent<UISprite>();
		m_autoEffect = m_autoBtn.transform.FindChild("Effect").GetComponent<UISprite>();
		
		m_focusBtn = m_transform.FindChild("Camera/Panel_Base/CommonUI/Btn_Focus").GetComponent<UIButton>();
		m_focusBtn.onClick.Add(new EventDelegate(this, "OnClickFocus"));
		m_focusBtn.tweenTarget = null;
		m_focusLock = m_focusBtn.transform.FindChild("Lock").GetComponent<UISprite>();
		
		m_holdBtn = m_transform.FindChild("Camera/Panel_Base/CommonUI/Btn_Hold").GetComponent<UIButton>();
		m_holdBtn.onClick.Add(new EventDelegate(this, "OnClickHold"));
		m_holdBtn.tweenTarget = null;
		m_holdLock = m_holdBtn.transform.FindChild("Lock").GetComponent<UISprite>();
		m_holdEffect = m_holdBtn.transform.FindChild("Effect").GetComponent<UISprite>();
		// The hold button starts hidden, but its lock state is still set in the branch below.
		NGUITools.SetActive(m_holdBtn.gameObject, false);

		m_viewBtn = m_transform.FindChild("Camera/Panel_Base/CommonUI/Btn_CameraView").GetComponent<UIButton>();
		m_viewBtn.onClick.Add(new EventDelegate(this, "OnClickView"));
		m_viewBtn.tweenTarget = null;
		m_viewLabel = m_viewBtn.transform.FindChild("Label").GetComponent<UILabel>();

		// In PvP only acceleration stays unlocked, and auto, focus and hold show their lock
		// overlays. The overlays are visual only; the click handlers check IsPvP on their own.
		if(dunManager.IsPvP())
		{
			SetLockAccelBtn(false);
			SetLockAutoBtn(true);
			SetLockFocusBtn(true);
			SetLockHoldBtn(true);
 		}
		else
		{
			SetLockAccelBtn(false);
			SetLockAutoBtn(false);
			SetLockFocusBtn(false);
			SetLockHoldBtn(false);
		}
		m_tutorialSkipBtn = m_transform.FindChild("Camera/Panel_Base/CommonUI/TutorialSkip").GetComponent<NoblessButton>();
		m_tutorialSkipBtn.gameObject.SetActive(false);
		
		m_moveLabel = m_transform.FindChild("Camera/Panel_Base/CommonUI/MoveLabel").GetComponent<UILabel>();
		ShowMoveLabel(false);

		// The boss gauge, center label, outline, skill name and trap count components are added at
		// runtime. The other widgets are fetched with GetComponent, so their prefabs already carry
		// them.
		m_bossGauge = m_transform.FindChild("Camera/Panel_Base/CommonUI/BossGauge").gameObject.AddComponent<UIBossGauge>();
		m_bossGauge.Init();

		//NGUI
		m_mapStart = m_transform.FindChild("BackgroundUICamera/StartEffect");
		
		// toon deco
		m_TexToonDeco = m_mapStart.transform.FindChild("Texture").GetComponent<UITexture>();
		// The background texture is loaded only when the prefab has none. EndMapStartUI sets it
		// back to null once the start effect ends.
		if(m_TexToonDeco.mainTexture == null)
		{
			m_TexToonDeco.mainTexture = ResourcesLoader.Load("UITexture/Dungeon/" + "BackgroundUI") as Texture2D;
		}
		
		
		// Stays hidden until StartMapStartUI enables it.
		NGUITools.SetActive(m_mapStart.gameObject, false);

		Singleton<NaviManager>.Instance.Init();
		Singleton<CollectionManager>.Instance.Init();

		m_sectorStart = m_transform.FindChild("Camera/Panel_Base/CommonUI/SectorStart").gameObject.GetComponent<UISectorStart>();
		m_sectorStart.Init();
		
		m_bossAppear = m_transform.FindChild("Camera/Panel_BossAppear").gameObject.GetComponent<UIBossAppear>();
		m_bossAppear.Init();

		m_centerEffect = m_transform.FindChild("Camera/Panel_Base/CommonUI/CenterLabel").gameObject.AddComponent<UICenterLabelEffect>();
		m_centerEffect.Init();

		m_outlineEffect = m_outlineCamera.transform.FindChild("OutLineEffect").gameObject.AddComponent<UIOutLineEffect>();
		m_outlineEffect.Init();

		m_skillNameEffect = m_transform.FindChild("Camera/Panel_Base/CommonUI/SkillName").gameObject.AddComponent<UISkillNameEffect>();
		m_skillNameEffect.Init();

		m_ripEffect = m_transform.FindChild("Camera/Panel_Base/CommonUI/RipEffect").GetComponent<UIRipEffect>();
		m_ripEffect.Init(dunManager);

		// Cut scenes are parented to the Camera child found on m_transform.
		LoadCutScenes();

		m_rewardBoxUI = m_transform.FindChild("Camera/Panel_Base/CommonUI/RewardBox").GetComponent<UIRewardBox>();
		m_rewardBoxUI.Init();

		m_resultWindow = m_transform.FindChild("Camera/Panel_Result/ResultWindow").GetComponent<DungeonResultWindow>();
		m_resultWindow.Init();
		
		// Destroys the friend slot when the dungeon has no friend character.
		LoadFriendSlot();

		m_trapCountUI = m_transform.FindChild("Camera/Panel_Base/CommonUI/TrapCount").gameObject.AddComponent<UITrapCount>();
		m_trapCountUI.Init();

		m_bubbleSkillLabel = m_transform.FindChild("Camera/Panel_Base/CommonUI/SkillDescPanel/Background/ChainSkillDesc").GetComponent<UILabel>();
		// Hides the whole description panel, the label's parent. ShowBubbleSkillDesc turns it back
		// on.
		NGUITools.SetActive(m_bubbleSkillLabel.parent.gameObject, false);

		m_bossSkillWarning = m_transform.FindChild("Camera/Panel_Base/CommonUI/Warning").GetComponent<UIBossSkillWarning>();
		m_bossSkillWarning.Init();
		m_frameLabel = m_transform.FindChild("Camera/Panel_Base/CommonUI/Frame").gameObject.GetComponent<UILabel>();
		m_frameLabel.gameObject.SetActive(false);
		// The common message box prefab is instantiated under this object, at its origin and unit
		// scale.
		GameObject boxObject = GameObject.Instantiate(ResourcesLoader.Load("UI/Common/window(CommonBox)")) as GameObject;
		boxObject.transform.parent = m_transform;
		boxObject.transform.localScale = Vector3.one;
		boxObject.transform.localPosition = Vector3.zero;

		// Motion blur goes on the UI camera and starts disabled. StartBlur and EndBlur toggle it.
		m_blur = m_uiCamera.gameObject.AddComponent<MotionBlur>();
		m_blur.shader = Shader.Find("Hidden/MotionBlur");
		m_blur.enabled = false;

		m_pvpVS = m_transform.FindChild("Camera/Panel_Base/CommonUI/Vs").GetComponent<UISprite>();
		m_pvpVS.gameObject.SetActive(false);


		//Pause
		m_pauseMenu = m_transform.FindChild("Camera/Panel_Pause/window(pauseMenu)");
		m_BtnPause = FindBtnAndAddEvent(m_transform, "Camera/Panel_Base/CommonUI/Btn_Pause", "OnClickPauseMenuBtn");
		
		// The raid warning in the pause menu is visible only in GUILD_PVP_MATCH.
		m_pauseMenu.FindChild("RaidWarningText").gameObject.SetActive(m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.GUILD_PVP_MATCH));
		
		Transform pauseTrans = m_pauseMenu.transform;
		// Every pause-related button routes to OnClickPauseMenuBtn, which tells them apart by
		// comparing the clicked component with these cached references.
		m_BtnGameSetting = FindBtnAndAddEvent(pauseTrans, "btnSetting", "OnClickPauseMenuBtn");
		m_BtnGameLobby = FindBtnAndAddEvent(pauseTrans, "btnLobby", "OnClickPauseMenuBtn");
		m_BtnGameRestart = FindBtnAndAddEvent(pauseTrans, "btnRestart", "OnClickPauseMenuBtn");
		m_BtnPauseClose = FindBtnAndAddEvent(pauseTrans, "btnClose", "OnClickPauseMenuBtn");
		
		NGUITools.SetActive(m_pauseMenu.gameObject, false);
		
		
		//ModeUI
		m_modeUIList = new Dictionary<noblesse.Define.DungeonMode, GameObject>();
		//WAVE MODE
		if (m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.WAVE))
		{
			// The wave panel sits under the base panel at a fixed offset (44, 282). Its labels,
			// gauges and fever button are cached for UpdateWaveUI.
			GameObject modeObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/WaveUI");
			m_modeUIList.Add(noblesse.Define.DungeonMode.WAVE, modeObj);
			modeObj.transform.parent = m_basePanel.transform;
			modeObj.transform.localPosition = new Vector3(44, 282, 0);
			modeObj.transform.localScale = Vector3.one;

			m_leftWaveTime = modeObj.transform.FindChild("Timer/LeftTime").GetComponent<UILabel>();
			m_timeTitleLabel = modeObj.transform.FindChild("Timer/Label").GetComponent<UILabel>();
			m_score = modeObj.transform.FindChild("Score/Label").GetComponent<UILabel>();
			m_stoneGauge = modeObj.transform.FindChild("Stone/Gauge").GetComponent<UISprite>();
			m_stoneDesc = modeObj.transform.FindChild("Stone/Desc").GetComponent<UILabel>();
			m_timeBonusLabel = modeObj.transform.FindChild("Score/Bonus").GetComponent<UILabel>();

			m_feverBtn = modeObj.transform.FindChild("Fever").GetComponent<NoblessButton>();
			// The NoblessButton calls OnClickFeverButton on this object by name.
			m_feverBtn.target = gameObject;
			m_feverBtn.functionName = "OnClickFeverButton";
			m_feverGauge = m_feverBtn.transform.FindChild("Gauge").GetComponent<UISprite>();
			m_feverLabel = m_feverBtn.transform.FindChild("Label").GetComponent<UILabel>();
			m_feverEffect = m_feverBtn.transform.FindChild("UI_Wave_Fever").gameObject;
			m_feverBonusLabel = m_feverBtn.transform.FindChild("Bonus").GetComponent<UILabel>();
			m_feverTouch = m_feverBtn.transform.FindChild("Touch").GetComponent<UILabel>();

			// Starts as wave 1 with zero time, score, fever and stone. Zero time makes the title
			// read "No Bonus", and HideTimeBonusLabel parks the bonus label off to the right.
			UpdateWaveUI(1, 0, 0, 0, false, 0);
			HideTimeBonusLabel();
		}
		//PVP_MATCH START
		if (m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.PVP_MATCH))
		{

			GameObject modeObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/Panel_PVPStart");
			m_modeUIList.Add(noblesse.Define.DungeonMode.PVP_MATCH, modeObj);
			modeObj.transform.parent = m_transform.FindChild("Camera");
			modeObj.transform.localPosition = Vector3.zero;
			modeObj.transform.localScale = Vector3.one;
			
			// In a friend battle the restart button gets a different text.
			if( Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle )
			{
				m_BtnGameRestart.SetLabel( LanguageManager.GetText( "UiText_137" ) );
			}
			
			// LoadPVPCharacterSlots fills the VS header from the deck data.
			LoadPVPCharacterSlots();
		}

		//GUILDRAID
		if (m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.GUILD_RAID))
		{
			
			GameObject modeObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/GuildRaidUI");
			
			m_modeUIList.Add(noblesse.Define.DungeonMode.GUILD_RAID, modeObj);
			modeObj.transform.parent = m_basePanel.transform;
			modeObj.transform.localPosition = new Vector3(44, 282, 0 );
			modeObj.transform.localScale = Vector3.one;
			
			m_score				= modeObj.transform.FindChild("Score/Label").GetComponent<UILabel>();
			
			// Shows a zero score until the raid reports damage.
			UpdateGuildRaidUI(0);
		}

		//FIERCE_BATTLE
		if (m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.FIERCE_BATTLE))
		{			
			GameObject modeObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/FierceBattleUI");
			m_modeUIList.Add(noblesse.Define.DungeonMode.FIERCE_BATTLE, modeObj);
			modeObj.transform.parent = m_basePanel.transform;
			modeObj.transform.localPosition = Vector3.zero;
			modeObj.transform.localScale = Vector3.one;
			modeObj.GetComponent<UIFierceBattle>().Init();
		}

		//GUILD_PVP_MATCH
		if (m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.GUILD_PVP_MATCH))
		{			
			GameObject modeObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/GuildPVPUI");
			m_modeUIList.Add(noblesse.Define.DungeonMode.GUILD_PVP_MATCH, modeObj);
			modeObj.transform.parent = m_basePanel.transform;
			modeObj.transform.localPosition = Vector3.zero;
			modeObj.transform.localScale = Vector3.one;
			modeObj.GetComponent<UIGuildPVP>().Init();
		}

		//Cancel ModeUI
		foreach(KeyValuePair<noblesse.Define.DungeonMode, GameObject> item in m_modeUIList)
		{
			NGUITools.SetActive(item.Value, false);
		}


		m_buffGrid = m_transform.FindChild("Camera/Panel_Base/CommonUI/BuffGrid").GetComponent<UIGrid>();
		// Each of the four buff icons is shown only when its bit is set in the player's BuffFlag.
		// For example, a flag with only Buff1 and Buff3 leaves icons 0 and 2 active.
		UISprite[] buffSprite = new UISprite[4];
		buffSprite[0] = m_buffGrid.transform.FindChild("Buff0").GetComponent<UISprite>();
		buffSprite[1] = m_buffGrid.transform.FindChild("Buff1").GetComponent<UISprite>();
		buffSprite[2] = m_buffGrid.transform.FindChild("Buff2").GetComponent<UISprite>();
		buffSprite[3] = m_buffGrid.transform.FindChild("Buff3").GetComponent<UISprite>();

		buffSprite[0].gameObject.SetActive(0 != (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff1));
		buffSprite[1].gameObject.SetActive(0 != (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff2));
		buffSprite[2].gameObject.SetActive(0 != (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff3));
		buffSprite[3].gameObject.SetActive(0 != (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff4));

		// Repositions right away so the active icons pack together without gaps for the hidden
		// ones.
		m_buffGrid.repositionNow = true;
		m_buffGrid.Reposition();

		m_bubbleGauge = m_transform.FindChild("Camera/Panel_Base/CommonUI/Bubble").GetComponent<UIBubbleGauge>();
		m_bubbleGauge.Init();
		// The literal 0 converts to the byte parameter.
		SetBubbleCount(0);

		//LobbySetting
		UnityEngine.Object settingRes = ResourcesLoader.Load("UI/Option/window(setting)");
		GameObject lobbySetting = GameObject.Instantiate(settingRes) as GameObject;
		lobbySetting.transform.parent = m_uiCamera.transform;
		lobbySetting.transform.localPosition = Vector3.zero;
		lobbySetting.transform.localScale = Vector3.one;
		
		NGUITools.SetActive(lobbySetting, false);
		
		m_settingWindow = lobbySetting.GetComponent<EventLobbySetting>();
		m_settingWindow.UiInit();
		m_settingWindow.SetCloseBtn(gameObject, "CloseSettingWindow");
	}

	/// <summary>
	/// Forwards the frame's delta time to every skill slot and animated widget. Each active button
	/// effect also rotates 180 degrees per second around z; for example, a delta of 0.02 seconds
	/// turns it by 3.6 degrees. The effects are active only for a nonzero accel or auto index, or
	/// while hold is on.
	/// </summary>
	public void UpdateCoroutine(float deltaTime)
	{
		foreach(KeyValuePair<CharacterBase, CharacterSkillUI> item in m_skillUIList)
		{
			item.Value.UpdateCoroutine(deltaTime);
		}

		m_bossGauge.UpdateCoroutine(deltaTime);
		m_skillNameEffect.UpdateCoroutine(deltaTime);
		m_trapCountUI.UpdateCoroutine(deltaTime);
		m_bossSkillWarning.UpdateCoroutine(deltaTime);
		m_bubbleGauge.UpdateCoroutine(deltaTime);

		if (m_accelEffect.gameObject.activeSelf)
		{
			m_accelEffect.transform.Rotate(0, 0, deltaTime * 180);
		}

		if( m_autoEffect.gameObject.activeSelf )
		{
			m_autoEffect.transform.Rotate(0, 0, deltaTime * 180);
		}

		if (m_holdEffect.gameObject.activeSelf)
		{
			m_holdEffect.transform.Rotate(0, 0, deltaTime * 180);
		}
	}

	/// <summary>
	/// Showing or hiding only touches a panel that Init created for that mode. The WAVE branch
	/// moves the buff grid down another 42 units on every call, whatever b is. The GUILD_RAID
	/// branch hides the focus button whether b is true or false.
	/// </summary>
	public void SetActiveModeUI(noblesse.Define.DungeonMode mode, bool b)
	{
		if (m_modeUIList.ContainsKey(mode))
		{
			NGUITools.SetActive(m_modeUIList[mode], b);
		}

		if (mode.Equals(noblesse.Define.DungeonMode.WAVE))
		{
			m_buffGrid.transform.localPosition += new Vector3(0, -42, 0);
		}
		else if (mode.Equals(noblesse.Define.DungeonMode.GUILD_RAID))
		{
			m_focusBtn.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// Finds the child button and points its target at this object, so FunctionName is resolved as
	/// a method here. A missing child throws in GetComponent.
	/// </summary>
	private NoblessButton FindBtnAndAddEvent(Transform targetTr, string btnName, string FunctionName)
	{
		NoblessButton btn = null;
		btn = targetTr.FindChild(btnName).GetComponent<NoblessButton>();
		btn.target = gameObject;
		btn.functionName = FunctionName;
		
		return btn;
	}

	/// <summary>
	/// Builds one skill slot per own character from a single prefab. Intimacy raid uses scale 1.3
	/// with base x 555, y -260 and a 110 step; other modes use 1.6, 545, -249 and 130.
	/// </summary>
	public void LoadSkillUI()
	{
		m_skillUIList = new Dictionary<CharacterBase, CharacterSkillUI>();
		List<CharacterBase> charList = m_dunManager.GetMyCharList();
		GameObject root = ResourcesLoader.Load("Dungeon/CharacterSkillUI") as GameObject;

		int count = 0;
		
		bool isIntimacyRaid = m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.INTIMACY_RAID);

		float scale = isIntimacyRaid ? 1.3f : 1.6f;
		float width = isIntimacyRaid ? 555 : 545;
		float height = isIntimacyRaid ? -260 : -249;
		float divider = isIntimacyRaid ? 110 : 130;

		for(int i=0; i<charList.Count; i++)
		{
			GameObject skillUI = GameObject.Instantiate(root) as GameObject; 

			skillUI.transform.parent = m_transform.FindChild("Camera/Panel_Base/CommonUI");
			skillUI.transform.localScale = new Vector3(scale,scale,1);

			CharacterSkillUI skillUIScript = skillUI.GetComponent<CharacterSkillUI>();			
			CharacterBase targetChar	= charList[i];
			// The friend flag depends on reference equality with the dungeon's FriendChar.
			bool isFriend				= targetChar.Equals(m_dunManager.FriendChar);
			skillUIScript.Init(targetChar, isFriend);

			// Add throws ArgumentException if the same character appears twice in the list.
			m_skillUIList.Add(targetChar, skillUIScript);
			// Positions run from the right edge leftwards by deck slot. In normal modes FRONT
			// lands at x 545-390=155, LEFT at 285, RIGHT at 415 and BACK at 545.
			if (targetChar.DeckPos.Equals(NobDefine.DECK_POS.FRONT))
			{
				skillUI.transform.localPosition = new Vector3(width-divider*3, height, 0);
			}
			else if (targetChar.DeckPos.Equals(NobDefine.DECK_POS.LEFT))
			{
				skillUI.transform.localPosition = new Vector3(width-divider*2, height, 0);
			}
			else if (targetChar.DeckPos.Equals(NobDefine.DECK_POS.RIGHT))
			{
				skillUI.transform.localPosition = new Vector3(width-divider*1, height, 0);
			}
			else if (targetChar.DeckPos.Equals(NobDefine.DECK_POS.BACK))
			{
				skillUI.transform.localPosition = new Vector3(width-divider*0, height, 0);
			}
			else
			{
				// Any other deck position is placed further left, one step per extra character.
				// The first gets 545-130*4=25 and the second -105.
				skillUI.transform.localPosition = new Vector3(width-divider*(++count+3), height, 0);
			}
		}
	}

	/// <summary>
	/// Reuses the hidden character's slot for the new one. It rekeys the dictionary and
	/// reinitializes with the flag Init treats as isFriend. Nothing happens when hideChar has no
	/// slot, and Add throws if showChar already has one.
	/// </summary>
	public void ChangeSkillUI(CharacterBase hideChar, CharacterBase showChar, bool showFriendLabel = true)
	{
		if (m_skillUIList.ContainsKey(hideChar))
		{
			CharacterSkillUI tmp = m_skillUIList[hideChar];
			m_skillUIList.Remove(hideChar);
			m_skillUIList.Add(showChar, tmp);

			tmp.Init(showChar, showFriendLabel);
		}
	}

	/// <summary>
	/// Turns on the friend icon for every slot whose character's data dbIndex matches.
	/// </summary>
	public void ShowSkillUIFriendIcon(int CharDbIndex)
	{
		foreach (KeyValuePair<CharacterBase, CharacterSkillUI> tmp in m_skillUIList)
		{
			if (tmp.Key.CharData.dbIndex == CharDbIndex)
			{
				tmp.Value.ActiveFriendIcon(true);
			}
		}
	}

	/// <summary>
	/// Slots are deactivated, not destroyed. Clearing the dictionary means later loops and lookups
	/// no longer reach them.
	/// </summary>
	public void ClearSkillSlot()
	{
		foreach(KeyValuePair<CharacterBase, CharacterSkillUI> tmp in m_skillUIList)
		{
			tmp.Value.gameObject.SetActive(false);
		}
		m_skillUIList.Clear();
	}

	/// <summary>
	/// When there is a friend, the slot is filled through UpdateFriendSlot; otherwise the slot
	/// object is destroyed.
	/// </summary>
	void LoadFriendSlot()
	{
		m_friendSlot = m_transform.FindChild("Camera/Panel_Base/CommonUI/FriendSlot").gameObject;
		
		if (null != m_dunManager.FriendChar)
		{
			UpdateFriendSlot(m_dunManager.FriendChar);
		}
		else
		{
			Destroy(m_friendSlot.gameObject);
		}

	}

	/// <summary>
	/// Preloads one cut scene per distinct group among own characters that have an Extreme skill.
	/// The listed modes load none, so ShowCutSceneEvent falls back to the rip effect there.
	/// </summary>
	void LoadCutScenes()
	{
		List<CharacterBase> charList = m_dunManager.GetMyCharList();
		m_cutSceneList = new Dictionary<int, UICutScene>();

		if (!m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.WAVE) && 
           !m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.GUILD_RAID) &&
           !m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.GUILD_PVP_MATCH) &&
           !m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.FIERCE_BATTLE) && 
		   !m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.INTIMACY_RAID) )
		{
			for (int i = 0; i < charList.Count; i++)
			{
				if (charList[i].CharData.tableData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Extreme) == false)
				{
					continue;
				}

				int groupIndex = charList[i].CharData.tableData.groupIndex;
				// Awakened characters use the next group index. For example, group 120 awakened
				// loads CutScene_121, so ShowCutSceneEvent and EndCutSceneEvent must apply the
				// same increment.
				if (charList[i].CharData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.Not_Awaken) == false)
				{
					groupIndex++;
				}

				// Each group loads once, even when several characters share it.
				if(m_cutSceneList.ContainsKey(groupIndex) == false)
				{
					//name convention "CutScene_[group index]"
					string path = "UI/CutScene/CutScene_" + groupIndex.ToString();
					GameObject loadPrefab = ResourcesLoader.Load(path) as GameObject;

					// A group without a prefab at that path is skipped silently and gets the rip
					// effect fallback later.
					if (null != loadPrefab)
					{
						GameObject cutSceneObj = GameObject.Instantiate(loadPrefab);

						cutSceneObj.name = "CutScene_" + groupIndex.ToString();
						UICutScene script = cutSceneObj.GetComponent<UICutScene>();
						// Adds UICutScene when the prefab lacks it, then parents it through Init
						// under the Camera child.
						if (null == script)
						{
							script = cutSceneObj.AddComponent<UICutScene>();
						}
						script.Init(m_transform.FindChild("Camera"));
						m_cutSceneList.Add(groupIndex, script);
					}
				}
			}
		}
	}

	/// <summary>
	/// Only own-team characters with a slot are marked dead; others are ignored.
	/// </summary>
	public void SetDieCharacter(CharacterBase cb)
	{
		if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
		{
			if (m_skillUIList.ContainsKey(cb))
			{
				m_skillUIList[cb].SetDie();
			}
		}
	}

	public void UpdateTimer(float time)
	{
		m_timeLabel.text = Util.GetTimeStringMMSSCC(time);
	}

	public UILabel GetTimerLabel()
	{
		return m_timeLabel;
	}

	public void UpdateStageLabel(string mainStr, string subStr, string sectorStr)
	{
		m_stageMainLabel.text = mainStr;
		m_stageSubLabel.text = subStr;
		m_sectorLabel.text = sectorStr;
	}

	/// <summary>
	/// Casts a ray from the UI camera through the screen point. Returns true if any hit collider
	/// shares this object's layer, whatever its distance or order among the hits.
	/// </summary>
	public bool OverdGUI(Vector3 inputPos)
	{
		RaycastHit[] guiHits = Physics.RaycastAll( m_uiCamera.ScreenPointToRay( inputPos ) );
		if (guiHits.Length > 0)
		{
			for (int i = 0; i < guiHits.Length; i++)
			{
				if (guiHits[i].collider.gameObject.layer.Equals(m_transform.gameObject.layer))
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Ignored until all tutorials are complete and while a focus attack runs. Unlike auto, focus
	/// and hold, acceleration still works in PvP.
	/// </summary>
	public void OnClickAccelation()
	{
		if (Singleton<TutorialManager>.Instance.IsAllComplete() == false) return;

		if (m_dunManager.State.Equals(DUNGEON_STATE.FOCUSATTACK)) return;
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);
		m_dunManager.SetNextAcceleration();
	}

	public void OnClickAuto()
	{
		if (Singleton<TutorialManager>.Instance.IsAllComplete() == false) return;

		if (m_dunManager.State.Equals(DUNGEON_STATE.FOCUSATTACK)) return;		// 필살기 발동중에는 무시한다.		

		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);

		if(m_dunManager.IsPvP())
		{
			ShowPvpUnUsableMessage();
		}
		else
		{
			m_dunManager.SetNextAuto();	
		}		
	}

	/// <summary>
	/// Unlike accel and auto, this handler does not check the FOCUSATTACK state.
	/// </summary>
	public void OnClickFocus()
	{
		if (Singleton<TutorialManager>.Instance.IsAllComplete() == false) return;
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);

		if(m_dunManager.IsPvP())
		{
			ShowPvpUnUsableMessage();
		}
		else
		{
			m_dunManager.OnClickFocus();
		}		
	}

	public void OnClickHold()
	{
		if (Singleton<TutorialManager>.Instance.IsAllComplete() == false) return;
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);

		if(m_dunManager.IsPvP())
		{
			ShowPvpUnUsableMessage();
		}
		else
		{
			m_dunManager.OnClickHold();
		}		
	}

	/// <summary>
	/// Inserts a content name into the toast template. The default id is replaced, in priority
	/// order, for fierce battle, then guild PvP, then friend battle.
	/// </summary>
	private void ShowPvpUnUsableMessage()
	{
		string messsage = LanguageManager.GetText( "ToastMsg.0002" );
		
		string contentsId = "00074";
		
		if( m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.FIERCE_BATTLE) )
		{
			contentsId = "00204";
		}
		else if( m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.GUILD_PVP_MATCH) )
		{
			contentsId = "00205";
		}
		else if(Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
		{
			contentsId = "00155";
		}
		
		messsage = string.Format( messsage, LanguageManager.GetText( contentsId ));
		
		CommonMsgBox.ShowToastMessage( messsage );
	}

	/// <summary>
	/// Ignored while the dungeon reports a skill event.
	/// </summary>
	public void OnClickView()
	{
		if (Singleton<TutorialManager>.Instance.IsAllComplete() == false) return;

		if (m_dunManager.IsSkillEvent() == true) return;

		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);
		m_dunManager.SetNextViewType();
	}

	/// <summary>
	/// The auto button has children named "0" and "1", and only the one matching the enum's integer
	/// value stays active. The spinning effect shows for any nonzero value.
	/// </summary>
	public void SetAutoBtn(AUTO_TYPE type)
	{
		int autoIndex = (int)type;
		for (int i = 0; i < 2; i++)
		{
			Transform btnObj = m_autoBtn.transform.FindChild(i.ToString());
			NGUITools.SetActive(btnObj.gameObject, i.Equals(autoIndex));
		}

		NGUITools.SetActive(m_autoEffect.gameObject, !autoIndex.Equals(0));
	}

	/// <summary>
	/// Same scheme as SetAutoBtn with three children "0" to "2". For example, an index of 2 shows
	/// child "2" and starts the spinning effect.
	/// </summary>
	public void SetAccelerationBtn(ACCEL_TYPE accelType)
	{
		int accelIndex = (int)accelType;
		for (int i = 0; i < 3; i++)
		{
			Transform btnObj = m_accelBtn.transform.FindChild(i.ToString());
			NGUITools.SetActive(btnObj.gameObject, i.Equals(accelIndex));
		}

		NGUITools.SetActive(m_accelEffect.gameObject, !accelIndex.Equals(0));
	}

	/// <summary>
	/// Children "0" and "1" show the off and on states, and the spinning effect follows the on
	/// state.
	/// </summary>
	public void SetHoldBtn(bool b)
	{
		NGUITools.SetActive(m_holdBtn.transform.FindChild("0").gameObject, !b);
		NGUITools.SetActive(m_holdBtn.transform.FindChild("1").gameObject, b);

		NGUITools.SetActive(m_holdEffect.gameObject, b);
	}

	public void SetViewTypeBtn(DUNGEON_CAM_TARGET_TYPE viewType)
	{
		// The enum value is shown one-based, so value 0 reads "CAM1".
		m_viewLabel.text = Util.CombineString(new string[]{"CAM" , ((int)viewType + 1).ToString()});
	}

	public void UpdateSkillReservUI(List<DungeonSkillData> reservList)
	{
		foreach(KeyValuePair<CharacterBase, CharacterSkillUI> item in m_skillUIList)
		{
			item.Value.UpdateSkillReservUI(reservList);
		}
	}

	public void UpdateBubbleSkillEffect(List<DungeonSkillData> usableList)
	{
		foreach (KeyValuePair<CharacterBase, CharacterSkillUI> item in m_skillUIList)
		{
			item.Value.UpdateBubbleSkillEffect(usableList);
		}
	}

	public void HideSkillBubbleEffect()
	{
		foreach (KeyValuePair<CharacterBase, CharacterSkillUI> item in m_skillUIList)
		{
			item.Value.HideBubbleSkillEffect();
		}
	}

	/// <summary>
	/// Hides or shows the label and empties its text.
	/// </summary>
	public void ShowMoveLabel(bool b)
	{
		ShowMoveLabel(b, string.Empty);
	}

	public void ShowMoveLabel(bool b, string str)
	{
		m_moveLabel.text = str;
		NGUITools.SetActive(m_moveLabel.gameObject, b);
	}

	/// <summary>
	/// Meant to run as a coroutine. WaitForSeconds counts scaled time, then the boss gauge shows
	/// before the appear effect.
	/// </summary>
	public IEnumerator StartBossAppear(CharacterBase boss, float delay)
	{
		yield return new WaitForSeconds(delay);
		SetActiveBossGauge(true, boss);
		m_bossAppear.Show(boss.CharData);
	}

	public void SetActiveUiCamera(bool b)
	{
		m_uiCamera.gameObject.SetActive(b);
	}

	public bool IsActiveUiCamera()
	{
		return m_uiCamera.gameObject.activeSelf;
	}

	public void SetActiveBasePanel(bool b)
	{
		NGUITools.SetActive(m_basePanel.gameObject, b);
	}

	public void SetActiveBackUiCamera(bool b)
	{
		m_backUiCamera.gameObject.SetActive(b);
	}

	public void SetActiveOutLineCamera(bool b)
	{
		m_outlineCamera.gameObject.SetActive(b);
	}

	/// <summary>
	/// Swaps the main UI camera for the background camera and scales the start effect from 1 to
	/// 1.6/rate. For example, rate 1 grows it to 1.6 and rate 2 shrinks it to 0.8 over duringTime
	/// after delay. When the tween finishes, iTween calls EndMapStartUI on this object.
	/// </summary>
	public void StartMapStartUI(float rate = 1f, float duringTime = 1f, float delay = 0f, iTween.EaseType easeType = iTween.EaseType.linear)
	{
		SetActiveUiCamera(false);
		SetActiveBackUiCamera(true);
		
		NGUITools.SetActive(m_mapStart.gameObject, true);
		
		m_mapStart.localScale = Vector3.one;
		float scale = 1.6f / rate;
		Hashtable items = new Hashtable();
		items.Add("scale", new Vector3(scale, scale, scale));
		items.Add("islocal", true);
		items.Add("time", duringTime);
		items.Add("delay", delay);
		items.Add("easetype", easeType);
		items.Add("oncompletetarget", gameObject);
		items.Add("oncomplete", "EndMapStartUI");
		iTween.ScaleTo(m_mapStart.gameObject, items);


		ShowOutLineEffect();
	}

	/// <summary>
	/// Turns off the background camera and outline and drops the background texture. It does not
	/// re-enable the UI camera that StartMapStartUI turned off.
	/// </summary>
	public void EndMapStartUI()
	{
		SetActiveBackUiCamera(false);
		EndOutLineEffect();
		m_TexToonDeco.mainTexture = null;
	}

	public void UpdateCameraRect(Rect val)
	{
		m_uiCamera.rect = val;
	}

	public Vector3 GetUIWorldPos(Vector3 screenPos)
	{
		return m_uiCamera.ScreenToWorldPoint(screenPos);
	}

	/// <summary>
	/// The manager's sector index is zero-based and is shown one-based. For example, index 0 of a
	/// three-sector map shows sector 1 of 3.
	/// </summary>
	public void ShowStartTextEffect()
	{
		NobTableData.MapInfoData mapInfo = m_dunManager.MapManager.GetMapInfo();
		int sectorIndex = m_dunManager.MapManager.GetCurSectorIndex() + 1;
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_sectorstart", 0f, 1f);
		m_sectorStart.Show(sectorIndex, mapInfo.sectorDic.Count);
	}

	/// <summary>
	/// The first call fetches and initializes the PvP start component, and later calls reuse it. It
	/// throws when no PVP_MATCH panel was created in Init.
	/// </summary>
	public void ShowPvpStartEffect(float duringTime, noblesse.Define.DungeonMode mode)
	{
		if(null == m_pvpStartUI )
		{
			m_pvpStartUI = m_modeUIList[noblesse.Define.DungeonMode.PVP_MATCH].GetComponent<UIPvpStart>();
			m_pvpStartUI.Init();
		}
		m_pvpStartUI.ShowDuringTime(duringTime, mode);
	}
	

	/// <summary>
	/// A duration of zero or less picks StartEffect's parameterless overload.
	/// </summary>
	public void ShowOutLineEffect(float duringTime = 0f)
	{
		SetActiveOutLineCamera(true);

		if (duringTime <= 0f)
		{
			m_outlineEffect.StartEffect();
		}
		else
		{
			m_outlineEffect.StartEffect(duringTime);
		}
	}

	public void EndOutLineEffect()
	{
		SetActiveOutLineCamera(false);
		m_outlineEffect.Hide();
	}

	/// <summary>
	/// The skill name effect receives the rip effect, so it is started after the rip effect is
	/// shown.
	/// </summary>
	public void ShowSkillRipEffect(DungeonSkillData skillData)
	{
		m_ripEffect.ShowRipEffect(skillData);
		m_skillNameEffect.StartEffect(skillData.skillData.tableData, m_ripEffect);
	}

	/// <summary>
	/// boss is read only when showing the gauge.
	/// </summary>
	public void SetActiveBossGauge(bool b, CharacterBase boss = null)
	{
		if (b)
		{
			m_bossGauge.ShowBossGauge(boss);
		}
		else
		{
			m_bossGauge.HideBossGauge();
		}
	}

	public void UpdateBossGauge()
	{
		m_bossGauge.UpdateBossGauge();
	}

	public void UpdateBossBuff(Buff newBuff = null)
	{
		m_bossGauge.UpdateBuff(newBuff);
	}

	public void ShowMainButton()
	{
		m_resultWindow.ShowMainButton();
	}

	public void AddTrap(TrapBase trap)
	{
		m_trapCountUI.AddTrapSlot(trap);
	}

	/// <summary>
	/// Opens the generic result with no data. For DAILY, SECRET and TOWER it also opens the
	/// mode-specific view with null data, reading the mode from stage data rather than from
	/// m_dunManager.
	/// </summary>
	public void ShowResultWindow(bool isWin)
	{
		m_resultWindow.ShowResult(isWin, null, null, 0, 0);

		if(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode == noblesse.Define.DungeonMode.DAILY)
		{
			m_resultWindow.ShowResultDaily(isWin, null);
		}
		else if(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode == noblesse.Define.DungeonMode.SECRET)
		{
			m_resultWindow.ShowResultSecret(isWin, null);
		}
		else if(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode == noblesse.Define.DungeonMode.TOWER)
		{
			m_resultWindow.ShowResultTower(isWin, null, false);
		}
	}

	/// <summary>
	/// The result window takes endData before starCnt, the reverse of this method's parameters.
	/// </summary>
	public void ShowResultStory(bool isWin, int starCnt, noblesse.Response.EndStoryStage endData)
	{
		m_resultWindow.ShowResultStory(isWin, endData, starCnt);
	}

	public void ShowResultTutorial(bool isWin, int starCnt, noblesse.Response.TutorialStageEnd endData)
	{
		m_resultWindow.ShowResultTutorial( isWin, endData, starCnt );
	}

	public void ShowResultDaily(bool isWin, noblesse.Response.EndDailyDungeon endData)
	{
		m_resultWindow.ShowResultDaily(isWin, endData);
	}

	public void ShowResultSecret(bool isWin, noblesse.Response.EndSecretDungeon endData)
	{
		m_resultWindow.ShowResultSecret(isWin, endData);
	}

	public void ShowResultWave(bool isWin, noblesse.Response.EndWaveDungeon endData, int score, float time, int wave)
	{
		m_resultWindow.ShowResultWave(isWin, endData, score, time, wave);
	}

	public void ShowResultTower(bool isWin, noblesse.Response.EndTowerDungeon endData, bool isPost)
	{
		m_resultWindow.ShowResultTower(isWin, endData, isPost);
	}

	public void ShowResultPvp(bool isWin, int totalRank, int resultRp, int honorPoint)
	{
		m_resultWindow.ShowResultPvp(isWin, totalRank, resultRp, honorPoint);
	}

	public void ShowResultFierceBattle(bool isWin, int winCount, int loseCount, int honorPoint, int rank, int score)
	{
		m_resultWindow.ShowResultFierceBattle(isWin, winCount, loseCount, honorPoint, rank, score);
	}

	public void ShowResultGuildRaid(bool isWin, int totalDamage, long stackDamage, int guildCoin)
	{
		m_resultWindow.ShowResultGuildRaid(isWin, totalDamage, stackDamage, guildCoin);
	}

	public void ShowResultGuildPVP(bool isWin, string colectScore, int totalScore, int beforeHP, int curHP)
	{
		m_resultWindow.ShowResultGuildPVP(isWin, colectScore, totalScore, beforeHP, curHP);
	}

	public void ShowResultPowerWarfare(bool isWin, float buffRate, int winPoint, int getPoint, int areaIdx, int areaPoint, long totalPoint, int rewardIndex, int rewardCount)
	{
		m_resultWindow.ShowResultPowerWarfare(isWin, buffRate, winPoint, getPoint, areaIdx, areaPoint, totalPoint, rewardIndex, rewardCount);
	}

	/// <summary>
	/// With a preloaded cut scene, the camera clip range is narrowed to 0.01 to 0.02 through
	/// SetClipDaitance while it plays. The far clip is set back to 150 only after the yield on
	/// StartCutScene's result resumes. Without one, the rip effect shows instead and the coroutine
	/// ends at once.
	/// </summary>
	public IEnumerator ShowCutSceneEvent(DungeonSkillData skillData, CharacterBase cb)
	{
		int groupIndex = cb.CharData.tableData.groupIndex;
		if (cb.CharData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.Not_Awaken) == false)
		{
			groupIndex++;
		}

		if (m_cutSceneList.ContainsKey(groupIndex))
		{
			DungeonManager.Instance.CamManager.SetClipDaitance(0.01f, 0.02f);
			yield return m_cutSceneList[groupIndex].StartCutScene(skillData, cb);
			
			DungeonManager.Instance.CamManager.SetClipDaitance(0.01f, 150f);
		}
		else
		{
			ShowSkillRipEffect(skillData);
			yield break;
		}
	}

	/// <summary>
	/// The group index uses the same awakened increment as LoadCutScenes. Only a cut scene whose
	/// object is still active is told its animation finished; otherwise nothing happens.
	/// </summary>
	public void EndCutSceneEvent(CharacterBase cb)
	{
		if (null == cb)
		{
			return;
		}

		int groupIndex = cb.CharData.tableData.groupIndex;
		if (cb.CharData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.Not_Awaken) == false)
		{
			groupIndex++;
		}

		if (null == cb || !m_cutSceneList.ContainsKey(groupIndex))
		{
			return;
		}

		UICutScene cutScene = m_cutSceneList[groupIndex];
		if (null != cutScene && cutScene.gameObject.activeSelf)
		{
			cutScene.OnAniFinish();
		}
	}

	public void ShowCenterLabelEffect(string text, Color color, UICenterLabelEffect.EFFECT_TYPE type = UICenterLabelEffect.EFFECT_TYPE.NONE, int fontSize = 50, float showTime = 3f)
	{
		m_centerEffect.Show(text, color, type, fontSize, showTime);
	}

	public void HideCenterlabelEffect()
	{
		m_centerEffect.SetActive(false);
	}

	/// <summary>
	/// Reactivates the friend slot and fills its face sprite, rank value and "Lv." level text from
	/// the character's table data.
	/// </summary>
	public void UpdateFriendSlot(CharacterBase cb)
	{
		NGUITools.SetActive(m_friendSlot, true);
		
		UISprite thumbnail = m_friendSlot.transform.FindChild("Face").GetComponent<UISprite>();
		thumbnail.spriteName = cb.CharData.tableData.basePath;
		
		UILabel rankLabel = m_friendSlot.transform.FindChild("Rank/Label").GetComponent<UILabel>();
		rankLabel.text = cb.CharData.tableData.value.ToString();
		
		UILabel levelLabel = m_friendSlot.transform.FindChild("Level").GetComponent<UILabel>();
		levelLabel.text = Util.CombineString(new string[]{"Lv.", cb.CharData.GetCharLevelString()});
	}

	public void SetActiveFriendSlot(bool b)
	{
		NGUITools.SetActive(m_friendSlot.gameObject, b);
	}

	public GameObject GetFriendSlot()
	{
		return m_friendSlot;
	}

	/// <summary>
	/// The frame label is hidden in Init, so this text shows only if something activates the label.
	/// </summary>
	public void UpdateFrameLabel(int frame)
	{

		m_frameLabel.text = frame.ToString();
	}
	
	public void SetActiveSkillUI(bool b)
	{
		foreach(KeyValuePair<CharacterBase, CharacterSkillUI> item in m_skillUIList)
		{
			item.Value.SetActive(b);
		}
	}

	/// <summary>
	/// The dictionary indexer throws KeyNotFoundException for a character without a slot.
	/// </summary>
	public ButtonSkill GetSkillButton(CharacterBase targetChar, NobDefine.SKILL_TYPE skillType)
	{
		return m_skillUIList[targetChar].GetButton(skillType);
	}

	/// <summary>
	/// Cancels pending hide steps so a repeated call restarts the sequence. The value is a fraction
	/// shown as a whole percent: 0.25 becomes "25" in desc, which is then placed into the
	/// UiText_138 template. The label slides in from x -1000 to 0 over 0.5 seconds and starts
	/// leaving after 2 seconds.
	/// </summary>
	public void ShowBubbleSkillDesc(string desc, float value, float time)
	{
		CancelInvoke("DisappearBubbleSkillDesc");
		CancelInvoke("HideBubbleSkillDesc");
		NGUITools.SetActive(m_bubbleSkillLabel.parent.gameObject, true);

		string valuePerStr = string.Format(desc, (value * 100f).ToString("N0"));
		m_bubbleSkillLabel.text = string.Format(LanguageManager.GetText("UiText_138"), valuePerStr);

		m_bubbleSkillLabel.transform.localPosition = new Vector3(-1000, 0, 0);

		Hashtable items = new Hashtable();
		items.Add("position", new Vector3(0, 0, 0));
		items.Add("islocal", true);
		items.Add("time", 0.5f);
		items.Add("easetype", iTween.EaseType.easeInOutBack);
		iTween.MoveTo(m_bubbleSkillLabel.gameObject, items);

		Invoke("DisappearBubbleSkillDesc", 2);
	}

	/// <summary>
	/// Slides the label out to x 1000 over 0.5 seconds and hides the panel 0.6 seconds later, just
	/// after the tween ends.
	/// </summary>
	private void DisappearBubbleSkillDesc()
	{
		Hashtable items = new Hashtable();
		items.Add("position", new Vector3(1000, 0, 0));
		items.Add("islocal", true);
		items.Add("time", 0.5f);
		items.Add("easetype", iTween.EaseType.easeInOutBack);
		iTween.MoveTo(m_bubbleSkillLabel.gameObject, items);

		Invoke("HideBubbleSkillDesc", 0.6f);

	}

	public void HideBubbleSkillDesc()
	{
		NGUITools.SetActive(m_bubbleSkillLabel.parent.gameObject, false);
	}

	public void ShowBossSkillWarning(float time)
	{
		m_bossSkillWarning.ShowWarning(time);
	}

	/// <summary>
	/// The lock setters only toggle the overlay sprite; the button stays clickable.
	/// </summary>
	public void SetLockAccelBtn(bool b)
	{
		NGUITools.SetActive(m_accelLock.gameObject, b);
	}

	public void SetLockFocusBtn(bool b)
	{
		NGUITools.SetActive(m_focusLock.gameObject, b);
	}

	public void SetLockAutoBtn(bool b)
	{
		NGUITools.SetActive(m_autoLock.gameObject, b);
	}

	public void SetLockHoldBtn(bool b)
	{
		NGUITools.SetActive(m_holdLock.gameObject, b);
	}

	public UIButton GetFocusBtn()
	{
		return m_focusBtn;
	}

	public void AddRewardBox(int boxIndex, int count)
	{
		m_rewardBoxUI.AddRewardBox(boxIndex, count);
	}

	public void SetBubbleCount(byte count)
	{

		m_bubbleGauge.SetBubbleCount(count);
	}

	/// <summary>
	/// The NoblessButton passes the clicked object, which is matched against the cached buttons.
	/// Restart and lobby first open a two-button confirmation whose callbacks OnClickRestart and
	/// OnClickMain are called on this object by name.
	/// </summary>
	public void OnClickPauseMenuBtn(GameObject btn)
	{
		if (Singleton<TutorialManager>.Instance.IsAllComplete() == false) return;

		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);

		NoblessButton targetBtn = btn.GetComponent<NoblessButton>();
		
		if (targetBtn == m_BtnPause)
		{
			ShowPauseMenu();
		}
		else if (targetBtn == m_BtnPauseClose)
		{
			ClosePauseMenu();
		}
		else if (targetBtn == m_BtnGameRestart)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, GetForcedOutText(), 26, gameObject, "OnClickRestart", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else if (targetBtn == m_BtnGameLobby)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, GetForcedOutText(), 26, gameObject, "OnClickMain", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else if (targetBtn == m_BtnGameSetting)
		{
			ShowSettingWIndow();
		}
	}

	/// <summary>
	/// Every mode gets the base text. Modes other than PVP_MATCH add a second line: DunOutText.03
	/// for guild raid and DunOutText.02 otherwise.
	/// </summary>
	private string GetForcedOutText()
	{
		string text = LanguageManager.GetText("DunOutText.01");
		
		if( m_dunManager.Mode != noblesse.Define.DungeonMode.PVP_MATCH )
		{
			if (m_dunManager.Mode.Equals(noblesse.Define.DungeonMode.GUILD_RAID))
			{
				text += Util.CombineString( new string[]{"\n" , LanguageManager.GetText("DunOutText.03") } );
			}
			else
			{
				text += Util.CombineString( new string[]{"\n" , LanguageManager.GetText("DunOutText.02") } );
			}	
		}
		
		return text;
	}
	
	/// <summary>
	/// Ends continue, closes the box and the pause menu, then returns to the lobby with no reserved
	/// UI.
	/// </summary>
	private void OnClickMain()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);
		
		Singleton<ContinueManager>.Instance.EndContinue(false);

		CommonMsgBox.close();

		ClosePauseMenu();

		GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE);
	}

	/// <summary>
	/// Same steps as OnClickMain, but the reservation type comes from the current dungeon mode
	/// instead of NONE.
	/// </summary>
	private void OnClickRestart()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_battlebutton", 0f, 1f);
		
		Singleton<ContinueManager>.Instance.EndContinue(false);
		
		CommonMsgBox.close();

		ClosePauseMenu();
		
		GoToMain(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonSelectMode(m_dunManager.Mode));
	}

	private void ShowSettingWIndow()
	{
		m_settingWindow.ShowOnlySystemTab();
	}
	
	private void CloseSettingWindow()
	{
		m_settingWindow.Close();
	}

	/// <summary>
	/// Escape is handled in this priority order: result screen, then open settings, then pause
	/// menu. The result case needs RESULT state, a processed end and no active continue. Otherwise
	/// escape opens the pause menu, and mode is only passed to the result window.
	/// </summary>
	public void OnClickEscape(noblesse.Define.DungeonMode mode)
	{
		if (m_dunManager.State.Equals(DUNGEON_STATE.RESULT) && m_dunManager.ProcessedEnd && !Singleton<ContinueManager>.Instance.IsContinue)
		{
			m_resultWindow.OnClickEscape(mode);
		}
		else if (m_settingWindow.gameObject.activeSelf)
		{
			CloseSettingWindow();
		}
		else if (m_pauseMenu.gameObject.activeSelf)
		{
			ClosePauseMenu();
		}
		else
		{
			ShowPauseMenu();
		}
	}
	
	/// <summary>
	/// Refuses to pause during start or end dialogue, map start and result. A running focus attack
	/// is switched back to PLAY before the time scale rate drops to 0.
	/// </summary>
	public void ShowPauseMenu()
	{
		if (null == m_pauseMenu)
		{
			return;
		}

		if (m_dunManager.State.Equals(DUNGEON_STATE.STARTDIALOGUE) ||
		    m_dunManager.State.Equals(DUNGEON_STATE.ENDDIALOGUE) ||
		    m_dunManager.State.Equals(DUNGEON_STATE.MAPSTART) ||
		    m_dunManager.State.Equals(DUNGEON_STATE.RESULT))
		{
			return;
		}

		if (m_dunManager.State.Equals(DUNGEON_STATE.FOCUSATTACK))
		{
			m_dunManager.SetState(DUNGEON_STATE.PLAY);
		}
		
		m_dunManager.SetTimeScaleRate(0f);
		NGUITools.SetActive(m_pauseMenu.gameObject, true);
	}

	public bool IsPaused()
	{
		return m_pauseMenu.gameObject.activeSelf;
	}

	void OnApplicationPause(bool pause)
	{
		if(pause)
		{
			if(Singleton<TutorialManager>.Instance.IsAllComplete() 
				&& false == DungeonManager.Instance.State.Equals(DUNGEON_STATE.STARTDIALOGUE)
				&& false == DungeonManager.Instance.State.Equals(DUNGEON_STATE.MAPSTART)
				&& false == DungeonManager.Instance.State.Equals(DUNGEON_STATE.APPEAR)
				&& false == DungeonManager.Instance.State.Equals(DUNGEON_STATE.ENDDIALOGUE)
				&& null != m_waveLoadingUI && false == m_waveLoadingUI.isActive())
			{
			}
		}
	}
	
	/// <summary>
	/// Restores the acceleration saved by the manager rather than setting a fixed rate, then hides
	/// the menu.
	/// </summary>
	public void ClosePauseMenu()
	{
		if (null == m_pauseMenu)
		{
			return;
		}

		m_dunManager.SetOriginAcceleration();
		NGUITools.SetActive(m_pauseMenu.gameObject, false);
	}

	public void StartBlur(float amount)
	{
		m_blur.enabled = true;
		m_blur.blurAmount = amount;
	}

	public void EndBlur()
	{
		m_blur.enabled = false;
	}

	/// <summary>
	/// Hides the timer, chat button and the accel, auto, focus, view and pause buttons. The hold
	/// button is already hidden in Init.
	/// </summary>
	public void SetTutorialUI()
	{
		m_transform.FindChild("Camera/Panel_Base/CommonUI/Timer").gameObject.SetActive(false);
		m_transform.FindChild("Camera/Panel_Base/CommonUI/Btn_Chat").gameObject.SetActive(false);
		m_accelBtn.gameObject.SetActive(false);
		m_autoBtn.gameObject.SetActive(false);
		m_focusBtn.gameObject.SetActive(false);
		m_viewBtn.gameObject.SetActive(false);
		m_BtnPause.gameObject.SetActive(false);
	}

	public void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
	{
		m_dunManager.GoToMain(type);
	}

	public Vector3 GetDropBoxUIScreenPosition(int boxIndex)
	{
		return m_rewardBoxUI.GetDropBoxUIScreenPosition(boxIndex, m_uiCamera);
	}

	/// <summary>
	/// Creates the loading overlay once under the base panel. Init and then Close leave it hidden;
	/// later calls do nothing.
	/// </summary>
	public void LoadWaveLoadingUI()
	{
		if (null == m_waveLoadingUI)
		{
			m_waveLoadingUI = ResourcesLoader.InstantiateAndReAssignShader("UI/Lobby/LobbyDark").GetComponent<LobbyDark>();
			m_waveLoadingUI.transform.parent = m_basePanel.transform;
			m_waveLoadingUI.transform.localScale = Vector3.one;
			m_waveLoadingUI.transform.localPosition = Vector3.zero;

			m_waveLoadingUI.Init();
			m_waveLoadingUI.Close();

		}
	}

	public void StartLoadingUI(string text, string textureName)
	{
		m_waveLoadingUI.ShowShutter(text, textureName);
	}

	/// <summary>
	/// Needs the wave panel fields from Init's WAVE branch. The title reads "Bonus Time" while
	/// leftTime is above 0 and "No Bonus" at 0 or below. feverValue fills the gauge, and the touch
	/// prompt appears at 1 or more.
	/// </summary>
	public void UpdateWaveUI(int curWave, float leftTime, int score, float feverValue, bool isFever, float stoneRate)
	{
		m_leftWaveTime.text = Util.GetTimeStringSSCC(leftTime);
		m_timeTitleLabel.text = leftTime > 0 ? "Bonus Time" : "No Bonus";
		m_score.text = Util.CombineString(new string[]{Util.IntToStrBySpecificCulture(score)});

		m_feverGauge.fillAmount = feverValue;

		m_stoneGauge.fillAmount = stoneRate;

		m_feverTouch.gameObject.SetActive(feverValue >= 1f);

		if (isFever)
		{
			m_feverLabel.color = Color.yellow;
			m_score.color = Color.yellow;

			NGUITools.SetActive(m_feverBonusLabel.gameObject, true);
			m_feverEffect.SetActive(true);
			// The fever effect follows the gauge across a 210-unit span centered on 0. A
			// feverValue of 0 puts it at -105, 0.5 at 0 and 1 at 105.
			m_feverEffect.transform.localPosition = new Vector3((feverValue - 0.5f) * 210f, 0, 0);
		}
		else
		{
			m_feverLabel.color = Color.gray;
			m_score.color = Color.white;
			m_feverEffect.SetActive(false);
			NGUITools.SetActive(m_feverBonusLabel.gameObject, false);
		}
	}

	/// <summary>
	/// Starts the label at x 400 and slides it in. On completion OnDisappearTimeBonusLabel waits 2
	/// seconds, slides it back to 400, then calls HideTimeBonusLabel.
	/// </summary>
	public void ShowTimeBonusLabel(int score)
	{
		NGUITools.SetActive(m_timeBonusLabel.gameObject, true);
		m_timeBonusLabel.transform.localPosition = new Vector3(400f, -32f, 0f);
		string labelText = Util.CombineString(new string[]{"Time Bonus + ", Util.IntToStrBySpecificCulture(score)});
		m_timeBonusLabel.text = labelText;

		OnAppearTimeBonusLabel();
	}

	private void OnAppearTimeBonusLabel()
	{
		Hashtable items = new Hashtable();
		items.Add("position", new Vector3(100, -32, 0));
		items.Add("islocal", true);
		items.Add("time", 0.5f);
		items.Add("easetype", iTween.EaseType.easeOutExpo);
		items.Add("oncompletetarget", gameObject);
		items.Add("oncomplete", "OnDisappearTimeBonusLabel");
		iTween.MoveTo(m_timeBonusLabel.gameObject, items);
	}

	private void OnDisappearTimeBonusLabel()
	{
		Hashtable items = new Hashtable();
		items.Add("position", new Vector3(400, -32, 0));
		items.Add("islocal", true);
		items.Add("delay", 2f);
		items.Add("time", 0.5f);
		items.Add("easetype", iTween.EaseType.easeInExpo);
		items.Add("oncompletetarget", gameObject);
		items.Add("oncomplete", "HideTimeBonusLabel");
		iTween.MoveTo(m_timeBonusLabel.gameObject, items);
	}

	/// <summary>
	/// Only moves the label back to x 400; the label stays active.
	/// </summary>
	public void HideTimeBonusLabel()
	{
		m_timeBonusLabel.transform.localPosition = new Vector3(400f, -32f, 0f);
	}

	/// <summary>
	/// The cast throws InvalidCastException unless the manager is a DungeonManager_Wave. The fever
	/// button exists only in the wave panel.
	/// </summary>
	private void OnClickFeverButton()
	{
		((DungeonManager_Wave)m_dunManager).StartFever();
	}

	/// <summary>
	/// Each stone type maps to a gauge and text color and a description id. Any other type keeps
	/// white and the empty id.
	/// </summary>
	public void SetWaveStoneUI(WAVE_STONE_TYPE type)
	{
		Color color = Color.white;
		string textId = string.Empty;

		if (type.Equals(WAVE_STONE_TYPE.BLACK))
		{
			color = Color.gray;
			textId = "UiText_139";
		}
		else if (type.Equals(WAVE_STONE_TYPE.BLUE))
		{
			color = new Color(0, 0.6f, 1f);
			textId = "UiText_140";
		}
		else if (type.Equals(WAVE_STONE_TYPE.GREEN))
		{
			color = Color.green;
			textId = "UiText_141";
		}
		else if (type.Equals(WAVE_STONE_TYPE.RED))
		{
			color = Color.red;
			textId = "UiText_142";
		}
		else if (type.Equals(WAVE_STONE_TYPE.YELLOW))
		{
			color = Color.yellow;
			textId = "UiText_143";
		}
		
		m_stoneGauge.color = color;

		m_stoneDesc.color = color;
		m_stoneDesc.text = LanguageManager.GetText(textId);
	}

	/// <summary>
	/// Builds the VS header from both decks. Deck positions are visited as i+1, skipping enum value
	/// 0. Each deck entry is matched to the spawned CharacterBase with equal CharData, and the last
	/// match wins.
	/// </summary>
	private void LoadPVPCharacterSlots()
	{
		m_pvpVS.gameObject.SetActive(true);

		// 보낸 캐릭터리스트와 매칭에서 전투시작 하면서 받은 시트에 있는 캐릭터들이 다를 수 있다.
		// 너무 복잡하게 되므로 그냥 받은자료로 캐릭터 정보를 보여준다.
		PlayerData myData = Singleton<WorldData>.Instance.m_playerData;
		PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;

		DeckInfo myDeck = myData.GetCurDeck();
		DeckInfo enemyDeck = enemyData.GetDeck( NobDefine.DECK_NUM.DECK_MAIN );

		Transform uiCommonRoot = m_transform.FindChild("Camera/Panel_Base/CommonUI");
		GameObject pvpSlotPrefab = ResourcesLoader.Load("UI/Dungeon/PvpSlot") as GameObject;
		GameObject slotPrefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;

		// 유닛정보를 갖고와서 싱크를 맞춘다.		
		List<CharacterBase> myCharList = m_dunManager.GetMyCharList();
		List<CharacterBase> enemyCharList = m_dunManager.GetEnemyCharList();

		// My slots run leftwards from x -70 and enemy slots rightwards from 110, both in 75-unit
		// steps at y 305. The first positions are -70 and -145 for mine, and 110 and 185 for the
		// enemy's.
		float _width1 = -70;
		float _width2 = 110;
		const float _divi = 75;
		const float _height = 305;

		for( int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; ++i )
		{
			CharData charInfo = null;

			NobDefine.DECK_POS pos = (NobDefine.DECK_POS)(i+1);

			if( myDeck.CharacterList.ContainsKey(pos) )
			{
				charInfo = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(myDeck.CharacterList[pos]);
			}

			if( charInfo != null )
			{
				CharacterBase targetChar = null;

				for(int j=0; j < myCharList.Count; ++j )
				{
					if( myCharList[j].CharData.Equals( charInfo ) )
					{
						targetChar = myCharList[j];
					}
				}
			
				if( null != targetChar )
				{
					Vector3 pos1 = new Vector3( _width1, _height, 0 );

					GameObject obj1 = GameObject.Instantiate( pvpSlotPrefab ) as GameObject;
					obj1.transform.parent = uiCommonRoot;
					obj1.transform.localPosition = pos1;
					obj1.transform.localScale = Vector3.one;

					UIPvpSlot ups1 = obj1.GetComponent<UIPvpSlot>();
					ups1.Init( targetChar, slotPrefab, 0.7f, true );
				}
			}

			// The x offset advances even when a position has no character, so each slot stays at
			// its deck position's place.
			_width1 = _width1 - _divi;

			CharData charInfo2 = null;
			
			if( enemyDeck.CharacterList.ContainsKey(pos) )
			{
				charInfo2 = Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(enemyDeck.CharacterList[pos]);
			}
			
			if( charInfo2 != null )
			{
				CharacterBase targetChar = null;
				
				for(int j=0; j < enemyCharList.Count; ++j )
				{
					if( enemyCharList[j].CharData.Equals( charInfo2 ) )
					{
						targetChar = enemyCharList[j];
					}
				}

				if( null != targetChar )
				{
					Vector3 pos2 = new Vector3( _width2, _height, 0 );
					
					GameObject obj3 = GameObject.Instantiate( pvpSlotPrefab ) as GameObject;
					obj3.transform.parent = uiCommonRoot;
					obj3.transform.localPosition = pos2;
					obj3.transform.localScale = Vector3.one;
					
					UIPvpSlot slot = obj3.GetComponent<UIPvpSlot>() as UIPvpSlot;
					slot.Init( targetChar, slotPrefab, 0.7f, true );
				}
			}
			
			_width2 = _width2 + _divi;
		}
	}

	/// <summary>
	/// The score is truncated to a whole number before formatting, so 1234.9 shows as 1234.
	/// </summary>
	public void UpdateGuildRaidUI(double score)
	{
		m_score.text = Util.IntToStrBySpecificCulture((long)score);
	}

	/// <summary>
	/// Looked up by path on every call rather than cached.
	/// </summary>
	public Transform GetAccountBuffGrid()
	{
		return m_transform.FindChild("Camera/Panel_Base/CommonUI/AccountBuffGrid");
	}

	/// <summary>
	/// Both getters throw KeyNotFoundException unless Init created that mode's panel.
	/// </summary>
	public UIGuildPVP GetGuildPVPUI()
	{
		return m_modeUIList[noblesse.Define.DungeonMode.GUILD_PVP_MATCH].GetComponent<UIGuildPVP>();
	}

	public UIFierceBattle GetFierceBattleUI()
	{
		return m_modeUIList[noblesse.Define.DungeonMode.FIERCE_BATTLE].GetComponent<UIFierceBattle>();
	}

	/// <summary>
	/// Hidden in Init; callers decide when to show it.
	/// </summary>
	public NoblessButton GetTutorialSkipButton()
	{
		return m_tutorialSkipBtn;
	}
}
