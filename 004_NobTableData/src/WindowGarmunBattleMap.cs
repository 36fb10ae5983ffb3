/*
 * Runs the guild battle map window: it shows the player's guild and the enemy guild side by side
 * on one map, and the battle record panel. UiInit caches every widget once and binds button
 * handlers by method name. Draw then fills the header labels from WorldData and picks one of two
 * modes. In battle mode the map shows the enemy side, and a view button swaps between the two
 * sides. In position mode it shows the player's editable lineup, which can be auto-filled and sent
 * to the server. The 30 member slots and the record list rows are reused across redraws, and more
 * rows are cloned only when more are needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetWork;
using UnityEngine;

public class windowGarmunBattleMap : WindowBase
{
	// Static
	public static windowGarmunBattleMap instance;
	
	public bool isBattleAbleState = true;
	/// <summary>
	/// Set by the record toggles and read again in ResponseGarmunBattleRecord, so a response is
	/// laid out by the flag's value when it arrives, not when it was requested.
	/// </summary>
	private bool isRecordDefence = false;
	private Transform m_transform;

	private bool isEnemyArea = true;

	private UITexture m_mapTexture;
	public GameObject m_objRotation;
	public GameObject m_linePrefab;

	/// <summary>
	/// The fixed pool of 30 map slots found in UiInit. The same slot objects show my members, enemy
	/// members or the position lineup, depending on the last draw.
	/// </summary>
	private List<BattleMemberInfoRender> m_battleMemberList;

	private Transform m_trBattleReady;
	private Transform m_trBattlePosition;
	public GarmunBattlePosition m_garmunBattlePosition;
	/// <summary>
	/// Set to false by OnBattleAutoSave and back to true after a save response or
	/// BattlePositionClose. It marks whether the lineup in WorldData has been sent to the server.
	/// </summary>
	public bool		isGarmunBattlePositionSave = true;

	private UIScrollView m_scrollView;

	// nglContent ==================================================================
	private UILabel m_lbMyGarmunName;
	private UILabel m_lbMyDefeatCount;
	private UILabel m_lbMyScore;
	private UILabel m_lbMyGarmunLevel;
	private UILabel m_lbEnemyGarmunName;
	private UILabel m_lbEnemyDefeayCount;
	private UILabel m_lbEnemyScore;
	private UILabel m_lbEnemyGarmunLevel;

	private NoblessButton m_btnMapScaleControl;
	private NoblessButton m_btnChangeView;
	private NoblessButton m_btnBattleRecord;
	private NoblessButton m_btnBattleRecordClose;

	private UISprite m_spMyGarmunMarkBack;
	private UISprite m_spMyGarmunMarkSymbol;
	private UISprite m_spEnemyGarmunMarkBack;
	private UISprite m_spEnemyGarmunMarkSymbol;

	// BattleMapContent ==============================================================
	private GameObject m_objBattleRecord;

	private NoblessToggle m_toggle_1;
	private NoblessToggle m_toggle_2;

	private UIScrollView		 scroll_battleLog;
	private UIGrid				 m_BattleGrid;
	private InGarmunBattleChildRender m_childBattlePrefab;

	private UIScrollView		 scroll_defenceLog;
	private UIGrid				 m_DefenceGrid;
	private InGarmunDefenceChildRender m_childDefencePrefab;

	/// <summary>
	/// Row pools for the record lists. Each starts with its grid's template child as element 0 and
	/// only grows, through AddSlot and AddDefenceSlot.
	/// </summary>
	private List<InGarmunBattleChildRender>		list_garmunBattle;
	private List<InGarmunDefenceChildRender>	list_garmunDefence;

	public OnOurDefenceDeck	m_objOurDefenceDeck;
	
	private NoblessButton m_btnPositionHelp;
	private NoblessButton m_btnPositionSave;
	private NoblessButton m_btnPositionAuto;
	
	private UISprite m_spMarkBack;
	private UISprite m_spMarkSymbol;

	public List<BattleMemberInfoRender> BattleMemberList				{ get{ return m_battleMemberList; } }
	
	public GameObject ObjBattleRecord	{ get{ return m_objBattleRecord; } }

	/// <summary>
	/// Must run before Draw or any handler, because every cached widget and list used later is
	/// assigned here. It also publishes this window through the static instance.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();
		instance = this;

		m_transform	= transform;

		// BattleReady & BattlePosition =========================================================
		m_trBattleReady		= m_transform.FindChild("UnderMenu/trBattleReady").transform;
		m_trBattlePosition	= m_transform.FindChild("UnderMenu/trBattlePosition").transform;
		m_garmunBattlePosition = m_transform.FindChild("UnderMenu/trBattlePosition/tr_positionInfo").GetComponent<GarmunBattlePosition>();


		m_scrollView		= m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		m_mapTexture		= m_transform.FindChild("ScrollView/BattleMap").GetComponent<UITexture>();
		m_objRotation		= m_transform.FindChild("ScrollView/BattleMap/Obj_Rotation").gameObject;
		m_linePrefab		= m_transform.FindChild("ScrollView/BattleMap/sp_Line").gameObject;
		m_linePrefab.SetActive(false);

		// 길문 편성
		m_battleMemberList	= new List<BattleMemberInfoRender>();
		// Expects children named Target_0 to Target_29 under Obj_Rotation; the slot count is fixed
		// at 30 regardless of guild size.
		for(int i = 0; i < 30; i++)
		{
			BattleMemberInfoRender renderInfo	= m_objRotation.transform.FindChild("Target_" + i).GetComponent<BattleMemberInfoRender>();
			renderInfo.Init();
			m_battleMemberList.Add(renderInfo);
		}
		// BattleReady =================================================================
		m_lbMyGarmunName		= m_transform.FindChild("UnderMenu/trBattleReady/lb_myName").GetComponent<UILabel>();
		m_lbMyDefeatCount		= m_transform.FindChild("UnderMenu/trBattleReady/lb_myDefeatCount").GetComponent<UILabel>();
		m_lbMyScore				= m_transform.FindChild("UnderMenu/trBattleReady/lb_myScore").GetComponent<UILabel>();
		m_lbMyGarmunLevel		= m_transform.FindChild("UnderMenu/trBattleReady/lb_myLevel").GetComponent<UILabel>();
		m_lbEnemyGarmunName		= m_transform.FindChild("UnderMenu/trBattleReady/lb_enemyName").GetComponent<UILabel>();
		m_lbEnemyDefeayCount	= m_transform.FindChild("UnderMenu/trBattleReady/lb_enemyDefeatCount").GetComponent<UILabel>();
		m_lbEnemyScore			= m_transform.FindChild("UnderMenu/trBattleReady/lb_enemyScore").GetComponent<UILabel>();
		m_lbEnemyGarmunLevel	= m_transform.FindChild("UnderMenu/trBattleReady/lb_enemyLevel").GetComponent<UILabel>();

		m_spMyGarmunMarkBack	= m_transform.FindChild("UnderMenu/trBattleReady/myMarkBack").GetComponent<UISprite>();
		m_spMyGarmunMarkSymbol	= m_transform.FindChild("UnderMenu/trBattleReady/mySymbol").GetComponent<UISprite>();
		m_spEnemyGarmunMarkBack	= m_transform.FindChild("UnderMenu/trBattleReady/enemyMarkBack").GetComponent<UISprite>();
		m_spEnemyGarmunMarkSymbol	= m_transform.FindChild("UnderMenu/trBattleReady/enemySymbol").GetComponent<UISprite>();

		m_btnMapScaleControl		= m_transform.FindChild("UnderMenu/btn_MapScaleControl").GetComponent<NoblessButton>();
		// Handlers are bound by method name on this gameObject, so renaming these private methods
		// breaks the buttons without a compile error. The scale and view buttons rebind themselves
		// later to toggle.
		m_btnMapScaleControl.setMethod(gameObject, "IncreaseBattleMap");
		m_btnChangeView				= m_transform.FindChild("UnderMenu/trBattleReady/btn_changeView").GetComponent<NoblessButton>();
		m_btnChangeView.setMethod(gameObject, "MyAreaShow");
		m_btnBattleRecord			= m_transform.FindChild("UnderMenu/trBattleReady/btn_battleRecord").GetComponent<NoblessButton>();
		m_btnBattleRecord.setMethod(gameObject, "OpenBattleRecord");

		// 전투기록
		m_objBattleRecord				= m_transform.FindChild("UnderMenu/BattleRecord").gameObject;
		m_btnBattleRecordClose			= m_transform.FindChild("UnderMenu/BattleRecord/btnClose").GetComponent<NoblessButton>();
		m_btnBattleRecordClose.setMethod(gameObject, "CloseBattleRecord");

		list_garmunBattle				= new List<InGarmunBattleChildRender>();
		scroll_battleLog				= m_transform.FindChild("UnderMenu/BattleRecord/ScrollView_Battle").GetComponent<UIScrollView>();
		m_BattleGrid					= m_transform.FindChild("UnderMenu/BattleRecord/ScrollView_Battle/Grid").GetComponent<UIGrid>();
		// The template row is also the first usable row, so AddSlot clones it and counts it toward
		// the requested total.
		m_childBattlePrefab				= m_transform.FindChild("UnderMenu/BattleRecord/ScrollView_Battle/Grid/child").GetComponent<InGarmunBattleChildRender>();
		m_childBattlePrefab.Init();
		list_garmunBattle.Add( m_childBattlePrefab );
		
		list_garmunDefence				= new List<InGarmunDefenceChildRender>();
		scroll_defenceLog				= m_transform.FindChild("UnderMenu/BattleRecord/ScrollView_Defence").GetComponent<UIScrollView>();
		m_DefenceGrid					= m_transform.FindChild("UnderMenu/BattleRecord/ScrollView_Defence/Grid").GetComponent<UIGrid>();
		m_childDefencePrefab			= m_transform.FindChild("UnderMenu/BattleRecord/ScrollView_Defence/Grid/child").GetComponent<InGarmunDefenceChildRender>();
		m_childDefencePrefab.Init();
		list_garmunDefence.Add( m_childDefencePrefab ); 

		m_toggle_1 = m_transform.FindChild("UnderMenu/BattleRecord/Sprite/Toggle_1").GetComponent<NoblessToggle>();
		// Each toggle's onChange re-requests the log for its tab, through SetOffenceRecord or
		// SetDefenceRecord.
		EventDelegate toggle_delegate = new EventDelegate(this, "SetOffenceRecord");
		EventDelegate.Add( m_toggle_1.onChange, toggle_delegate );
		m_toggle_2 = m_transform.FindChild("UnderMenu/BattleRecord/Sprite/Toggle_2").GetComponent<NoblessToggle>();
		toggle_delegate = new EventDelegate(this, "SetDefenceRecord");
		EventDelegate.Add( m_toggle_2.onChange, toggle_delegate );

		// 수비 멤버 세팅
		m_objOurDefenceDeck = m_transform.FindChild("OurDefenceDeck").GetComponent<OnOurDefenceDeck>();
		m_objOurDefenceDeck.Init();
		
		m_btnPositionHelp = m_trBattlePosition.FindChild("sp_back/btn_help").GetComponent<NoblessButton>();
		m_btnPositionHelp.setMethod(gameObject, "OnHelp");
		m_btnPositionSave = m_trBattlePosition.FindChild("sp_back/btn_positionSave").GetComponent<NoblessButton>();
		m_btnPositionSave.setMethod(gameObject, "SendSaveGuildBattlePosition");
		m_btnPositionAuto = m_trBattlePosition.FindChild("sp_back/btn_positionAuto").GetComponent<NoblessButton>();
		m_btnPositionAuto.setMethod(gameObject, "OnClickAutoPosition");
		
		m_spMarkBack = m_trBattlePosition.FindChild("sp_back/sp_markBack").GetComponent<UISprite>();
		m_spMarkSymbol = m_trBattlePosition.FindChild("sp_back/sp_markSymbol").GetComponent<UISprite>();

		// Init
		m_objBattleRecord.gameObject.SetActive(false);
	}

	/// <summary>
	/// Every redraw closes the record panel and the defence deck, refills both guild headers and
	/// resets the map zoom. It then chooses battle view or position view from the lobby's
	/// isBattleMap flag.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();

		m_objBattleRecord.gameObject.SetActive(false);
		m_objOurDefenceDeck.OnClose();

		m_lbMyGarmunName.text		= WorldData.Instance.m_playerData.m_guildData.GetGarmunData().garmunName;
		m_lbMyGarmunLevel.text		= "Lv." + WorldData.Instance.m_tableLoader.GetGuildLevel( WorldData.Instance.m_playerData.m_guildData.GetGarmunData().exp); 

		// 내 길문의 패배수
		int clearCount				= 0;
		// Counts members whose userHP is exactly 0, once for my guild and once for the enemy's.
		for (int i = 0; i < WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Count; i++)
		{
			if(WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember[i].userHP == 0)
			{
				clearCount++;
			}
		}
		// 적 길문의 패배수
		int enemyClearCount = 0;
		for (int i = 0; i < WorldData.Instance.m_enemyData.m_guildData.GarmunBattleMember.Count; i++)
		{
			if(WorldData.Instance.m_enemyData.m_guildData.GarmunBattleMember[i].userHP == 0)
			{
				enemyClearCount++;
			}
		}

		// The "my" defeat label shows the enemy guild's zero-HP count and the "enemy" label shows
		// mine. For example, with 3 enemy members at 0 HP, the my-side label is formatted with 3.
		m_lbMyDefeatCount.text		= string.Format(LanguageManager.GetText("UiText_578"), enemyClearCount);
		m_lbMyScore.text			= Util.NumToCommaStr(WorldData.Instance.m_playerData.m_guildData.GarmunBattleRecord.guild_daily_point); 

		m_spMyGarmunMarkBack.spriteName		= "Background_" + WorldData.Instance.m_playerData.m_guildData.GetGarmunData().markBackground;
		m_spMyGarmunMarkSymbol.spriteName	= "Symbol_" + WorldData.Instance.m_playerData.m_guildData.GetGarmunData().markSymbol;

		m_lbEnemyGarmunName.text	= WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_name; 
		m_lbEnemyGarmunLevel.text	= "Lv." + WorldData.Instance.m_tableLoader.GetGuildLevel( WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_exp); 
		
		m_lbEnemyDefeayCount.text	= string.Format(LanguageManager.GetText("UiText_578"), clearCount);
		m_lbEnemyScore.text			= Util.NumToCommaStr(WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_daily_point);

		m_spEnemyGarmunMarkBack.spriteName		= "Background_" + WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord.mark_id;
		m_spEnemyGarmunMarkSymbol.spriteName	= "Symbol_" + WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord.symbol_id;

		// Puts the map at 0.75 scale and binds the scale button to IncreaseBattleMap, so each Draw
		// starts from the same zoom state.
		DecreaseBattleMap();

		// Battle mode opens on the enemy side with the ready panel. Otherwise the position panel
		// and the player's own lineup are shown.
		if (EventLobbyGarmun.instance.m_garmunBattleUI.m_battleInfo.isBattleMap) {
			EnemyAreaShow();
			m_trBattlePosition.gameObject.SetActive(false);
			m_trBattleReady.gameObject.SetActive(true);
		} else {
			// 준비 상태
			DrawMemberAreaPosition();			
			m_trBattleReady.gameObject.SetActive(false);
			m_trBattlePosition.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Re-initialises the position info panel and activates all 30 slots before drawing the lineup.
	/// It then resets the map to the same unflipped-rotation layout that MyAreaShow uses.
	/// </summary>
	private void DrawMemberAreaPosition() {
		m_garmunBattlePosition.Init();
		m_garmunBattlePosition.OnClose();
		for (int i = 0; i < m_battleMemberList.Count; i++)
		{
			m_battleMemberList[i].gameObject.SetActive(true);
		}
		
		DrawBattlePosition();
		
		m_mapTexture.flip							= UITexture.Flip.Horizontally;
		m_objRotation.transform.localRotation		= Quaternion.Euler(0, 0, 0);
		m_objRotation.transform.localPosition		= Vector3.zero;
	}

	/// <summary>
	/// Does nothing if the position list is null. It fills slot i from entry i, so it relies on the
	/// list holding no more entries than the 30 slots.
	/// </summary>
	public void DrawBattlePosition() {
		if(WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList == null)
		{
			return;
		}
		
		for (int i = 0; i < WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList.Count; i++)
		{
			// Entry i gets display number i + 1. For example, the first list entry, often the
			// master after auto-positioning, gets 1.
			m_battleMemberList[i].SetData( WorldData.Instance.m_playerData.m_guildData.GetGarmunBattlePositionData( WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList[i]), i + 1);
			m_battleMemberList[i].transform.localRotation		= Quaternion.Euler(0, 0, 0);
		}
	}
	
	public override void Show()
	{
		base.Show();
	}

	private void OnDestroy() {
		m_battleMemberList = null;

		list_garmunBattle = null;
		list_garmunDefence = null;
	}
	
	#region UI Event
	
	/// <summary>
	/// Sets the map scale to 0.5, scrolls to drag amount (0, 0) and rebinds this same button to
	/// DecreaseBattleMap, so one button alternates between the two zoom states.
	/// </summary>
	private void IncreaseBattleMap()
	{
		m_mapTexture.transform.localScale			= Vector3.one * 0.5f;
		m_scrollView.SetDragAmount(0, 0, false);

		m_btnMapScaleControl.GetComponent<UISprite>().spriteName = "IC_Increase";
		m_btnMapScaleControl.setMethod(gameObject, "DecreaseBattleMap");
	}
	
	/// <summary>
	/// Sets the map scale to 0.75, scrolls to vertical drag amount 1, and rebinds the button back
	/// to IncreaseBattleMap.
	/// </summary>
	private void DecreaseBattleMap()
	{
		m_mapTexture.transform.localScale			= Vector3.one * 0.75f;
		m_scrollView.SetDragAmount(0, 1, false);

		m_btnMapScaleControl.GetComponent<UISprite>().spriteName = "IC_Dncrease";
		m_btnMapScaleControl.setMethod(gameObject, "IncreaseBattleMap");
	}

	/// <summary>
	/// Shows my guild's battle members with the map texture flipped horizontally and no rotation.
	/// The view button is then relabelled and rebound to EnemyAreaShow.
	/// </summary>
	private void MyAreaShow() {
		isEnemyArea = false;

		m_mapTexture.flip							= UITexture.Flip.Horizontally;
		m_objRotation.transform.localRotation		= Quaternion.Euler(0, 0, 0);
		m_objRotation.transform.localPosition		= Vector3.zero;

		for (int i = 0; i < m_battleMemberList.Count; i++)
		{
			// Slots beyond the member count are hidden; only their rotation is reset.
			m_battleMemberList[i].gameObject.SetActive(i < WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Count);
			if(i < WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Count)
			{
				m_battleMemberList[i].SetData(WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember[i], false);
			}

			m_battleMemberList[i].transform.localRotation		= Quaternion.Euler(0, 0, 0);
		}

		m_btnChangeView.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_579");
		m_btnChangeView.setMethod(gameObject, "EnemyAreaShow");
	}

	/// <summary>
	/// Mirrors the layout for the enemy side: it turns the slot container 180° around Y, moves it
	/// to x = 2560 and unflips the texture. It then fills the slots from the enemy's members.
	/// </summary>
	private void EnemyAreaShow() {
		isEnemyArea = true;

		m_mapTexture.flip							= UITexture.Flip.Nothing;
		m_objRotation.transform.localRotation		= Quaternion.Euler(0, 180, 0);
		m_objRotation.transform.localPosition		= new Vector3(2560, 0, 0);

		for (int i = 0; i < m_battleMemberList.Count; i++)
		{
			m_battleMemberList[i].gameObject.SetActive(i < WorldData.Instance.m_enemyData.m_guildData.GarmunBattleMember.Count);
			if(i < WorldData.Instance.m_enemyData.m_guildData.GarmunBattleMember.Count)
			{
				m_battleMemberList[i].SetData(WorldData.Instance.m_enemyData.m_guildData.GarmunBattleMember[i], true);
			}
			
			// Each slot's own 180° Y turn combines with the parent's 180° to a full 360°, so the
			// slot contents are not shown mirrored.
			m_battleMemberList[i].transform.localRotation		= Quaternion.Euler(0, 180, 0);
		}

		m_btnChangeView.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_580");
		m_btnChangeView.setMethod(gameObject, "MyAreaShow");
	}

	/// <summary>
	/// Always opens on the offence tab by setting the toggles and requesting that log directly.
	/// </summary>
	private void OpenBattleRecord() {
		m_toggle_1.Set( true );
		m_toggle_2.Set( false );
		SetOffenceRecord();
	}
	
	private void SetOffenceRecord() {
		isRecordDefence			= false;
		RequestGarmunBattleRecord();
	}

	private void SetDefenceRecord() {
		isRecordDefence			= true;
		RequestGarmunBattleRecord();
	}

	/// <summary>
	/// The defence tab requests the log for the enemy guild's guild_uid. The offence tab uses my
	/// guild's dbIndex.
	/// </summary>
	private void RequestGarmunBattleRecord() {
		noblesse.Request req		= new noblesse.Request();

		req.command	 				= noblesse.Request.Command.GUILD_BATTLE_DAILY_LOG;
		req.guild_battle_daily_log	= new noblesse.Request.GuildBattleDailyLog();

		int guild_uid				= 0;
		if(isRecordDefence)
		{
			guild_uid				= WorldData.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_uid;
		} 
		else
		{
			guild_uid				= WorldData.Instance.m_playerData.m_guildData.GetGarmunData().dbIndex;
		}

		req.guild_battle_daily_log.guild_uid	= guild_uid;
		// The same handler is passed for both callbacks, so failures also go through the result
		// check in ResponseGarmunBattleRecord.
		NetworkManager.Instance.Send(req, ResponseGarmunBattleRecord, ResponseGarmunBattleRecord);
	}

	/// <summary>
	/// On success it lays out either the per-member offence rows or one row per defence log entry,
	/// resets both scroll views and opens the panel. On failure it shows the result name as a
	/// toast.
	/// </summary>
	private void ResponseGarmunBattleRecord(noblesse.Response res) {
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			List<noblesse.Common.GuildBattleCombatLog> battle_log;
			battle_log				= res.guild_battle_daily_log.battle_log;
			// Reverses the received list in place, so the matching below and the defence rows see
			// the entries in the opposite of the server's order.
			battle_log.Reverse();

			if(isRecordDefence == false)
			{	// 내 공격 기록
				// Ensures one row per member of my guild; the template row counts as one.
				AddSlot( WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Count );

				for(int i = 0; i < list_garmunBattle.Count; i++)
				{
					list_garmunBattle[i].gameObject.SetActive(false);
				}
				// Sorts the shared WorldData member list in place by AreaPosition, so other
				// readers of GarmunBattleMember see this order afterwards.
				WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Sort((m1, m2) => m1.AreaPosition.CompareTo(m2.AreaPosition));
				for(int i = 0; i < WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember.Count; i++) {
					noblesse.Common.GuildBattleCombatLog log1				= null;
					noblesse.Common.GuildBattleCombatLog log2				= null;

					list_garmunBattle[i].SetUserData( WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember[i] );
					// For each member, the first log entry whose member_name matches becomes log1.
					// Every later match overwrites log2, so with matches A, B, C the row gets A
					// and C. A member with no match gets two nulls.
					for(int j = 0; j < battle_log.Count; j++)
					{
						if(WorldData.Instance.m_playerData.m_guildData.GarmunBattleMember[i].name == battle_log[j].member_name)
						{
							if(log1 == null)
							{
								log1	= battle_log[j];
							}
							else
							{
								log2	= battle_log[j];
							}
						}
					}
					list_garmunBattle[i].SetBattleData(log1, log2);
				}
				scroll_battleLog.gameObject.SetActive(true);
				scroll_defenceLog.gameObject.SetActive(false);
			}
			else
			{	// 내 수비 기록
				// Defence mode creates one row per log entry, so an empty log leaves every row
				// hidden.
				int battle_num		= battle_log.Count;
				AddDefenceSlot(battle_num);

				for(int i = 0; i < list_garmunDefence.Count; i++)
				{
					list_garmunDefence[i].gameObject.SetActive(false);
				}
				for(int i = 0; i < battle_num; i++) {
					list_garmunDefence[i].SetData(battle_log[i]);
				}
				scroll_battleLog.gameObject.SetActive(false);
				scroll_defenceLog.gameObject.SetActive(true);
			}
			
			// Both lists are scrolled back to the top whichever tab is shown.
			scroll_battleLog.SetDragAmount(0f, 0f, false);
			scroll_defenceLog.SetDragAmount(0f, 0f, false);
			m_objBattleRecord.gameObject.SetActive(true);
		}
		else 
		{
			// The toast text is the enum name of the result, not a localised message.
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	/// <summary>
	/// Grows the pool to count rows without ever shrinking it. With 1 row and count 20, it clones
	/// 19. With count at or below the pool size, it only repositions the grid.
	/// </summary>
	void AddSlot(int count)
	{
		// 이미 있으면 갯수만
		Transform childPrefab	= m_childBattlePrefab.transform;
		for (int i = list_garmunBattle.Count; i < count; i++) 
		{
			// Clones the template row, including its current state; each clone gets its own Init
			// call.
			Transform t			= (Transform)Instantiate(childPrefab);
			InGarmunBattleChildRender render			= t.GetComponent<InGarmunBattleChildRender>();
			render.Init();
			list_garmunBattle.Add( render );
			
			// 위치 설정.
			t.parent			= m_BattleGrid.transform;
			// Assigning parent keeps the world transform, so the local scale and position are
			// reset to sit properly in the grid.
			t.localScale		= Vector3.one;
			t.localPosition		= Vector3.zero;
			t.gameObject.SetActive(false);
		}

		// Lays the grid out again after any additions so the new rows are placed.
		m_BattleGrid.Reposition();
	}

	/// <summary>
	/// Same growth rule as AddSlot, for the defence grid and its template.
	/// </summary>
	void AddDefenceSlot(int count)
	{
		// 이미 있으면 갯수만
		Transform childPrefab	= m_childDefencePrefab.transform;
		for (int i = list_garmunDefence.Count; i < count; i++) 
		{
			Transform t			= (Transform)Instantiate(childPrefab);
			InGarmunDefenceChildRender render			= t.GetComponent<InGarmunDefenceChildRender>();
			render.Init();
			list_garmunDefence.Add( render );
			
			// 위치 설정.
			t.parent			= m_DefenceGrid.transform;
			t.localScale		= Vector3.one;
			t.localPosition		= Vector3.zero;
			t.gameObject.SetActive(false);
		}
		
		m_DefenceGrid.Reposition();
	}
	
	public void CloseBattleRecord() {
		m_objBattleRecord.gameObject.SetActive(false);
	}
	
	private void OnHelp()
	{
		Util.CafeLinkHelp( (int)NobDefine.CAFE_LINK_TAP_MENU.GUILD, 3 );
	}
	
	/// <summary>
	/// Asks for confirmation first; the confirm button calls OnBattleAutoSave and the other calls
	/// CloseWindow.
	/// </summary>
	private void OnClickAutoPosition()
	{
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("GuildMsg.014"), (int)GLOBALCONST_Msg_ID.APPROVE_INFO, gameObject, "OnBattleAutoSave", null, "CloseWindow");
	}

	/// <summary>
	/// Rebuilds the lineup with the guild master first and every other position entry after it, by
	/// descending battleTeamPower. It then pads the lineup with zeros and redraws. For example,
	/// with master 9 and entries 5 at power 100 and 7 at power 300, the list becomes [9, 7, 5].
	/// Member 7 gets member_position 2 and member 5 gets 3.
	/// </summary>
	void OnBattleAutoSave()	{
		CommonMsgBox.close();

		List<int> candidateList	= new List<int>();
		candidateList.Clear();
		
		// The master's key is skipped in the loop below, so the master appears only once and its
		// member_position is not changed here.
		var orderedPairs = from t in WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic orderby t.Value.battleTeamPower descending select t;
		
		int sortIndex		= 2;
		candidateList.Add( WorldData.Instance.m_playerData.m_guildData.GetGarmunMasterData().dbIndex );
		foreach(KeyValuePair<int, GarmunBattlePositionData> pair in orderedPairs)
		{
			if(pair.Key != WorldData.Instance.m_playerData.m_guildData.GetGarmunMasterData().dbIndex)
			{
				candidateList.Add(pair.Key);
				WorldData.Instance.m_playerData.m_guildData.GetGarmunBattlePositionData(pair.Key).member_position	= sortIndex;
				sortIndex++;
			}
		}

		// The new lineup exists only in WorldData until SendSaveGuildBattlePosition succeeds.
		isGarmunBattlePositionSave					= false;
		WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList 	= candidateList;
		
		// Pads with 0 entries up to NobDefine.Constant.MAX_GARMUN_MEMBER; with three candidates,
		// the remaining places hold 0.
		for(int i = WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList.Count; i < NobDefine.Constant.MAX_GARMUN_MEMBER; i++)
		{
			WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList.Add(0);
		}

		DrawBattlePosition();
	}

	/// <summary>
	/// Sends the current WorldData position list as is, including any 0 padding.
	/// </summary>
	private void SendSaveGuildBattlePosition() {
		noblesse.Request	req							= new noblesse.Request();
		req.command										= noblesse.Request.Command.SAVE_GUILD_BATTLE_POSITION;
		req.save_guild_battle_position					= new noblesse.Request.SaveGuildBattlePosition();
		req.save_guild_battle_position.position_list.AddRange(WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList);
		
		NetworkManager.Instance.Send( req, ReceiveSaveGuildBattlePosition);
	}

	/// <summary>
	/// Shows the saved message and marks the lineup as saved when the response arrives; res.result
	/// is not read here.
	/// </summary>
	private void ReceiveSaveGuildBattlePosition(noblesse.Response res) {
		CommonMsgBox.ShowMsgBox(LanguageManager.GetText("GuildMsg.016"), null, "CloseWindow");

		isGarmunBattlePositionSave					= true;
	}

	/// <summary>
	/// Closes the message box and the window, and marks the lineup as saved without sending it.
	/// </summary>
	void BattlePositionClose()
	{
		CommonMsgBox.close();

		isGarmunBattlePositionSave					= true;
		LobbyUIManager.Instance.CloseWindow();
	}
	#endregion
}
