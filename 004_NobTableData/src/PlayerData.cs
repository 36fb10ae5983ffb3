/*
 * Holds the local player's account state, or an opponent's roster when it is filled from a PvP,
 * friendly fight, fierce battle or guild battle response. Most queries are forwarded to owned
 * sub-stores for characters, decks, items, mail, stages, currency and action points. Init must run
 * first, because it creates those stores and the raid friend dictionary, and the forwarding
 * methods dereference them. SetPlayerData then copies a GetUserInfo response into the stores,
 * turning server remaining-times into absolute Time.realtimeSinceStartup deadlines. Account buffs,
 * hot deals, packages and attendance are kept in collections here, and expired buffs are pruned
 * whenever they are queried.
 */
using UnityEngine;
using System.Collections.Generic;

//------------------------------------------------------------------------------------
// Global
//------------------------------------------------------------------------------------

[System.Serializable()]
public class PlayerData
{
	private string	m_nickName	= string.Empty;				// 닉네임
	private int		m_level		= 0;						// 레벨
	private int		m_exp		= 0;						// Exp
	/// <summary>
	/// Stays -1 until SetPlayerData sees a free gacha entry of type 11. It then holds an absolute
	/// deadline in whole seconds of Time.realtimeSinceStartup; for example, realtime 250.8 plus
	/// remain_time 600 gives 850. High_NextChargeTime follows the same rule for type 12.
	/// </summary>
	public int Normal_NextChargeTime = -1;						// Normal Gacha FreeTime
	public int High_NextChargeTime = -1;						// High Gacha FreeTime.
    public bool IsPresentRefresh = true;                      //Present Refresh (HomeScene show check)
    public int PresentRefreshTime = -1;                      //Present Refresh (HomeScene show check)

	private TUTORIAL_STEP m_tutorialStep = TUTORIAL_STEP.None;	// 튜토리얼 진행도
	private int m_maxCharCount			= 0;					// 캐릭터 최대 보유 개수
	private int m_maxItemCount			= 0;					// 아이템 최대 보유 개수
    private int m_maxSubItemCount = 0;					// SubItem 최대 보유 개수
    public int EventBuffItem_NextChargeTime = -1;             //EventBuffItem 사용 가능 시간

	private NobDefine.Buff_Flag m_BuffFlag = NobDefine.Buff_Flag.None;
    private int m_BuffCost = 0;

    /// <summary>
    /// Stays null until AddAccountBuff or AddAccountBuffByItem first runs. Keys are buff ids, and
    /// UpdateAccountBuffList removes entries whose endTime has passed. Readers of AccountBuffList
    /// must allow for null.
    /// </summary>
    private Dictionary<int, AccountBuffData> m_accountBuffList;
    
	/// <summary>
	/// Set by SetDungeonFriend from a server ItemInfo, or cleared to null by it and by Init.
	/// </summary>
	private CharData m_dungeonFriend = null;
	private int m_dungeonFriendUID = 0;
	/// <summary>
	/// Replaced with a fresh object on each SetPlayerData call; only cur_info's wave score and
	/// stage are filled there.
	/// </summary>
	public MyWaveDungeonInfo nowWaveDungeonData;
	
	/// <summary>
	/// Init seeds the auto and accel types from BetterPlayerPrefs. The property setters below
	/// change only memory and write nothing back.
	/// </summary>
	private AUTO_TYPE m_dungeonAutoType = AUTO_TYPE.NONE;
	private ACCEL_TYPE m_dungeonAccelType = ACCEL_TYPE.FIRST;
	private DUNGEON_CAM_TARGET_TYPE m_dungeonViewType = DUNGEON_CAM_TARGET_TYPE.NEAR;

    //기본 정보
	private string m_Introduce = string.Empty;
	/// <summary>
	/// Null until SetPlayerData assigns the server's free_info list. GetFreeShopItem and
	/// GetFreeGachaInfo iterate it, so they expect SetPlayerData to have run.
	/// </summary>
	private List<noblesse.Common.FreeGachaInfo> m_freeGachaList = null;

	public CurrencyData		m_CurrencyData		= null;		// 화재 정보
	public ActionPointData	m_ActionPointData	= null;		// 행동력 정보
	private CharInvenData	m_charInvenData		= null;		// 캐릭터 저장 정보
	private DeckData		m_deckData			= null;		// 팀 저장 정보
	private ItemInvenData	m_itemInvenData		= null;		// 아이템 저장 정보
	private ItemInvenData	m_SubItemInvenData	= null;		// 보조무기 저장 정보
	public StageData		m_StageData			= null;		// 스테이지 정보(일반 스테이지)
	public FriendData		m_FriendData		= null;		// 친구 정보
	public PostData			m_postData			= null;		// 우편함 정보
    public GuildData		m_guildData			= null;		// GUILD 정보
    public PVPInfo			m_pvpInfo			= null;		// PVP 정보
    public FierceBattleData m_fierceBattleData		= null;		// 격전 정보
	public PowerWarfareData m_powerWarfareData		= null;		// 마력 정보
    private bool isRegisterGarmun=false;		// 가름이 등록요청여부

	/// <summary>
	/// SetPlayerSkill fills both sets from the server lists, and the PVE set may take a locally
	/// saved variant instead. The opponent loaders refill only the PVP set.
	/// </summary>
	public PlayerSkillData	m_playerSkillData_PVP	= null;		// PVP스킬 설정 정보
	public PlayerSkillData	m_playerSkillData_PVE	= null;		// PVE스킬 설정 정보

	private noblesse.Response.CheckUpdate m_checkUpdate = null;
    /// <summary>
    /// Replaced wholesale by SetPlayerData with the server's attend_list; SetAttendInfo edits its
    /// entries in place.
    /// </summary>
    public List<noblesse.Common.AttendInfo> AttendInfoList = new List<noblesse.Common.AttendInfo>();
    //추가 3월 13일
    public int secret_dungeon_id = 0;
    public int adventure_map_id = 0;

    //패키지 세일 정보
    private Dictionary<int, WindowSpecialPackage.PackageInfo> m_packageinfo = new Dictionary<int, WindowSpecialPackage.PackageInfo>();
    public List<int> m_TodayHotDealList = new List<int>();
    public WindowSpecialPackage.type m_SpecialPackageType = WindowSpecialPackage.type.None;

    /// <summary>
    /// Backing field for m_questData, created and initialised on first read.
    /// </summary>
    private QuestData _questData = null;
    public CollectionData m_collectionData = null;

    /// <summary>
    /// Set by Init. It is false for instances that hold another player's roster, which keeps their
    /// Level changes from calling NaviManager.CheckContentsLevel.
    /// </summary>
    private bool m_isMyData = true;
    
    private List<CostumeShopData> m_OwnCostumeList = new List<CostumeShopData>();
    //------------------------------------------------------------------------------------
    //Encapsulation
    //------------------------------------------------------------------------------------
    public string NickName
	{
        get { return this.m_nickName; }
		set { this.m_nickName = value; }
	}
	
	public int Level
	{
        get { return this.m_level; }
		set 
		{
			// Calls the navigation check only when a level was already loaded, the new value is
			// higher, and this is the player's own data. Example: 0 to 5 during the first load is
			// silent, 5 to 6 passes 6 to CheckContentsLevel, and 6 to 6 or 6 to 4 does nothing.
			if(!m_level.Equals(0) && this.m_level < value && m_isMyData)
			{
				Singleton<NaviManager>.Instance.CheckContentsLevel(value);
			}
			this.m_level = value; 
		}
	}
	
	public int Exp
	{
        get { return this.m_exp; }
		set { this.m_exp = value; }
	}
	
	public TUTORIAL_STEP TutorialStep
	{
        get { return this.m_tutorialStep; }
		set { this.m_tutorialStep = value; }
	}
	
	public int MaxCharCount
	{
        get { return this.m_maxCharCount; }
		set { this.m_maxCharCount = value; }
	}
	
	public int MaxItemCount
	{
        get { return this.m_maxItemCount; }
		set { this.m_maxItemCount = value; }
	}

    public int MaxSubItemCount
    {
        get { return this.m_maxSubItemCount; }
        set { this.m_maxSubItemCount = value; }
    }

	public NobDefine.Buff_Flag BuffFlag
    {
        get { return this.m_BuffFlag; }
        set { this.m_BuffFlag = value; }
    }

    public int BuffCost
    {
        get { return this.m_BuffCost; }
        set { this.m_BuffCost = value; }
    }

    public Dictionary<int, AccountBuffData> AccountBuffList
    {
        get { return this.m_accountBuffList; }
    }

    //------------------------------------------------------------------------------------ 
	public CharData DungeonFriend
    {
        get { return this.m_dungeonFriend; }
        set { this.m_dungeonFriend = value; }
    }
	
	//------------------------------------------------------------------------------------
	public int DungeonFriendUID
    {
        get { return this.m_dungeonFriendUID; }
        set { this.m_dungeonFriendUID = value; }
    }

    public AUTO_TYPE DungeonAutoType
    {
        get { return this.m_dungeonAutoType; }
        set { this.m_dungeonAutoType = value; }
    }

    //------------------------------------------------------------------------------------
    public ACCEL_TYPE DungeonAccelType
    {
        get { return this.m_dungeonAccelType; }
        set { this.m_dungeonAccelType = value; }
    }

    //------------------------------------------------------------------------------------
    public DUNGEON_CAM_TARGET_TYPE DungeonViewType
    {
        get { return this.m_dungeonViewType; }
        set { this.m_dungeonViewType = value; }
    }

	//------------------------------------------------------------------------------------
	public string Introduce
    {
        get { return this.m_Introduce; }
        set { this.m_Introduce = value; }
    }

	//------------------------------------------------------------------------------------
	public List<noblesse.Common.FreeGachaInfo> FreeGachaList
    {
        get { return this.m_freeGachaList; }
        set { this.m_freeGachaList = value; }
    }

	//------------------------------------------------------------------------------------
	public bool IsRegisterGarmun
	{
		get { return this.isRegisterGarmun; }
		set { this.isRegisterGarmun = value; }
	}

	//------------------------------------------------------------------------------------
	public noblesse.Response.CheckUpdate CheckUpdate
    {
        get { return this.m_checkUpdate; }
        set { this.m_checkUpdate = value; }
    }

    //퀘스트 정보
    public QuestData m_questData
    {
        // Created and given Init on the first read, so this property never returns null even
        // though its name looks like a field's.
        get 
        {
            if (_questData == null)
            {
                _questData = new QuestData();
                _questData.Init();
            }

            return _questData; 
        }
    }

    /// <summary>
    /// Holds a default DateTime until LoginTime is set. CheckGetableAttendReward compares only its
    /// Day field with the current clock.
    /// </summary>
    private System.DateTime m_loginTime;
    //로그인 시간
    public System.DateTime LoginTime
    {
        get { return m_loginTime; }
        set { m_loginTime = value; }
    }

    //------------------------------------------------------------------------------------
    // 플레이중인 이벤트 정보
    PlayingGameInfo m_playingInfo = null;
    public PlayingGameInfo PlayingInfo
    {
        get { return this.m_playingInfo; }
        set { this.m_playingInfo = value; }
    }

    //출석
    AchieveEventInfo m_achieveInfo;
    public AchieveEventInfo AchieveInfo
    {
        get
        {
            // Built on first read from NobDefine.Constant.EventAchieveIndex. Assigning null
            // through the setter makes the next read rebuild it; GuideInfo below does the same
            // with EventGuideIndex.
            if (m_achieveInfo == null)
            {
                m_achieveInfo = new AchieveEventInfo();
                m_achieveInfo.SetData(NobDefine.Constant.EventAchieveIndex);
            }
            return m_achieveInfo;
        }
        set { m_achieveInfo = value; }
    }

    //가이드
    GuideEventInfo m_guideInfo;
    public GuideEventInfo GuideInfo
    {
        get
        {
            if (m_guideInfo == null)
            {
                m_guideInfo = new GuideEventInfo();
                m_guideInfo.SetData(NobDefine.Constant.EventGuideIndex);
            }
            return m_guideInfo;
        }
        set { m_guideInfo = value; }
    }

    public bool isEventAttend = true;

    /// <summary>
    /// Created empty by Init and replaced by reference through SetStoryRewardList.
    /// </summary>
    private List<int> m_storyRewardList = null;

    public List<CostumeShopData> OwnCostumeList
    {
        get
        {
            return m_OwnCostumeList;
        }
        set
        {
            m_OwnCostumeList = value;
        }
    }

    //------------------------------------------------------------------------------------
    // Function
    //------------------------------------------------------------------------------------
    public void Init(bool isMyData)
    {
		// Init must run before any member that reaches the sub-stores. It creates the character,
		// deck, item, sub-item, action point, currency, stage, friend, post, guild, PVP,
		// collection, playing, fierce battle, power warfare and both skill stores, plus the raid
		// friend dictionary. Calling it again replaces all of them with new empty ones.
		this.NickName = string.Empty;
		
        // Stored before anything else so the Level setter can tell whether this is the player's
        // own data.
        this.m_isMyData = isMyData;
        this.DungeonAutoType	= (AUTO_TYPE)BetterPlayerPrefs.GetInt("DungeonAuto", (int)AUTO_TYPE.NONE);
		this.DungeonAccelType	= (ACCEL_TYPE)BetterPlayerPrefs.GetInt("DungeonAccel", (int)ACCEL_TYPE.FIRST);
		// The camera view type is not read from prefs; every Init resets it to NEAR.
		this.DungeonViewType	= DUNGEON_CAM_TARGET_TYPE.NEAR;

		m_charInvenData = new CharInvenData();
		m_charInvenData.Init();

		m_deckData = new DeckData();
		// The deck store receives this PlayerData instance.
		m_deckData.Init(this);
		
		m_itemInvenData = new ItemInvenData();
		m_itemInvenData.Init();		
		
		m_SubItemInvenData = new ItemInvenData();
        m_SubItemInvenData.Init();

		m_ActionPointData = new ActionPointData();
		m_ActionPointData.Init();

		m_CurrencyData = new CurrencyData();
		m_CurrencyData.Init();

		m_StageData = new StageData();
        m_StageData.Init();

        // The friend, PVP and playing-info objects are created without an Init call.
        m_FriendData = new FriendData();

        m_postData = new PostData();
        m_postData.Init();

		m_guildData = new GuildData();
		m_guildData.Init();

        m_pvpInfo = new PVPInfo();

        m_collectionData = new CollectionData();
        m_collectionData.Init();

        m_playingInfo = new PlayingGameInfo();

		m_fierceBattleData = new FierceBattleData();
		m_fierceBattleData.Init();

		m_powerWarfareData = new PowerWarfareData();
		m_powerWarfareData.Init();

		m_checkUpdate = new noblesse.Response.CheckUpdate();
		m_checkUpdate.friend_update = true;
		m_checkUpdate.post_update = true;

		m_playerSkillData_PVP = new PlayerSkillData();
		m_playerSkillData_PVP.Init();

		m_playerSkillData_PVE = new PlayerSkillData();
		m_playerSkillData_PVE.Init();

		m_dungeonFriend = null;

		m_storyRewardList = new List<int>();
		
		// The raid friend methods below index this dictionary directly, so they need Init to have
		// run.
		m_raidFriendDic = new Dictionary<int, CharData>();
    }

	//------------------------------------------------------------------------------------
	public void SetPlayerData(noblesse.Response.GetUserInfo userInfo)
	{
		if(userInfo == null)
		{
			Debuger.Log(Singleton<WorldData>.Instance.m_playerData.LoginTime + " : " + Singleton<WorldData>.Instance.m_playerData.NickName);
			Debuger.LogError("userinfo is null");
		}
		// Copies a GetUserInfo response into the sub-stores in this order: guild and power warfare
		// state, level and limits, stage progress, currencies, ticket and story stamina, free
		// gacha timers, attendance, and player skills. It then loads a pending rematch opponent.
		// Init must have run.
		m_guildData.GuildRetryTime = userInfo.guild_retry_time;
		m_guildData.RegisterGuild = userInfo.guild_uid;
		m_guildData.WaitGuild = userInfo.wait_guild;

		m_powerWarfareData.m_powerWarfareType = (noblesse.Define.PowerWarfareType)userInfo.power_warfare_uid;
		
		// Level is set through the property, so a rise over an already loaded nonzero level
		// triggers the navigation check.
		Level = userInfo.level;
		Exp = userInfo.exp;
		
		TutorialStep = (TUTORIAL_STEP)userInfo.toutorial_lv;

		MaxCharCount = userInfo.hero_max;
		MaxItemCount = userInfo.equip_max;
		MaxSubItemCount = userInfo.soul_weapon_max;
		
		m_StageData.SetLastInfo(noblesse.Define.DungeonMode.STORY, userInfo.profile_info.last_stage_id);
        // If the remembered story stage is beyond the server's last cleared stage, recent is
        // pulled back to last and an error is logged. For example, recent 15 with last 12 becomes
        // 12.
        if (m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY).RecentIdx > userInfo.profile_info.last_stage_id)
		{
			m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.STORY, userInfo.profile_info.last_stage_id);
			Debuger.LogError("last stage id miss match");
		}
		m_StageData.SetLastInfo(noblesse.Define.DungeonMode.TOWER, userInfo.profile_info.last_tower_id);
		
		nowWaveDungeonData = new MyWaveDungeonInfo();
		nowWaveDungeonData.cur_info = new noblesse.Common.WaveInfo();
		nowWaveDungeonData.cur_info.wave_score = userInfo.profile_info.wave_info.wave_score;
		nowWaveDungeonData.cur_info.wave_stage = userInfo.profile_info.wave_info.wave_stage;
		
		// The recent story and daily choices come from local prefs, and the story one defaults to
		// 0.
		m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.STORY, BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefNamePlayStoryDunIndex,0));
		m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.DAILY, BetterPlayerPrefs.GetInt(PlayerPrefsDefine.recentDailyDifficult));
		
		// The story act page follows the recent map's group when that map resolves. Otherwise it
		// is group 1, or the last cleared stage's group once last_stage_id is not 0.
		if(m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY).RecentInfo != null)
			m_StageData.CurStoryActPage = m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY).RecentInfo.groupIndex;
		else
		{
			int groupIndex = 1;
			if (userInfo.profile_info.last_stage_id != 0)
				groupIndex = m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY).LastInfo.groupIndex;
			
			m_StageData.CurStoryActPage = groupIndex;
		}
		
		// 화폐
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Gold,					userInfo.money);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Ruby,					userInfo.cash);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Point_Social,			userInfo.friend_point);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Mileage,					userInfo.mileage);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Point_PVP,				userInfo.honor_point);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Point_Guild,				userInfo.guild_coin);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Special_Event_Coin,		userInfo.event_coin);		// 특수 이벤트 재화
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Special_Event_Mileage,	userInfo.event_point);		// 특수 이벤트 재화
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_Skill,				userInfo.skill_scroll);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_Arousal,			userInfo.wake_stone);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_EvolveATK,			userInfo.attack_stone);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_EvolveDEF,			userInfo.defense_stone);
		m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Item_EvolveSUP,			userInfo.support_stone);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.SoulFragment, userInfo.soul_fragment);
        m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.HighSoulFragment, userInfo.high_soul_fragment);

		// 스테미나
		foreach(noblesse.Common.TicketInfo data in userInfo.ticket_list)
		{
			ActionPointInfo actionPointInfo = new ActionPointInfo();
			actionPointInfo.curCount = data.ticket_cnt;
			actionPointInfo.leftTime = -1;
			actionPointInfo.nextChargeTime = -1;
			actionPointInfo.chargeDelayTime = -1;
			NobDefine.ITEM_TYPE type = NobDefine.ITEM_TYPE.NONE;
			
			switch(data.ticket_type)
			{
			case (int)NobDefine.Dungeon_Ticket_Type.DAILY:
				type = NobDefine.ITEM_TYPE.Stamina_Daily;
				actionPointInfo.maxCount = NobDefine.Constant.MAX_DAILY_DUNGEON_TICKET;
				break;
				
			case (int)NobDefine.Dungeon_Ticket_Type.PVP:
				type = NobDefine.ITEM_TYPE.Stamina_PVP;								
				// The server ticket_time is a remaining time, turned into an absolute deadline on
				// the local clock. For example, realtime 120.9 truncates to 120, and adding
				// ticket_time 300 gives 420. leftTime and nextChargeTime get the same value.
				actionPointInfo.leftTime =  (int)Time.realtimeSinceStartup + data.ticket_time;
				actionPointInfo.nextChargeTime = (int)Time.realtimeSinceStartup + data.ticket_time;
				actionPointInfo.chargeDelayTime = 1800;
				actionPointInfo.maxCount = 5;
				break;

			case (int)NobDefine.Dungeon_Ticket_Type.RAID:
				type = NobDefine.ITEM_TYPE.Stamina_Raid;
				// The raid count is forced to 0 when the account has no guild (guild_uid 0);
				// GARMUN below follows the same rule.
				actionPointInfo.curCount = (userInfo.guild_uid == 0 ? 0 : data.ticket_cnt);
				actionPointInfo.maxCount = NobDefine.Constant.MAX_RAID_DUNGEON_TICKET;
				break;

			case (int)NobDefine.Dungeon_Ticket_Type.SECRET:
				type = NobDefine.ITEM_TYPE.Stamina_Secret;
				// Secret tickets are stored with a max of 0.
				actionPointInfo.maxCount = 0;
				break;
				
			case (int)NobDefine.Dungeon_Ticket_Type.WAVE:
				type = NobDefine.ITEM_TYPE.Stamina_Wave;
				actionPointInfo.maxCount = NobDefine.Constant.MAX_WAVE_DUNGEON_TICKET;
				break;

			case (int)NobDefine.Dungeon_Ticket_Type.TOWER:
				type = NobDefine.ITEM_TYPE.Stamina_Tower;				
				actionPointInfo.leftTime = (int)Time.realtimeSinceStartup + data.ticket_time;
				actionPointInfo.nextChargeTime = (int)Time.realtimeSinceStartup + data.ticket_time;
				actionPointInfo.chargeDelayTime = 1800;
				actionPointInfo.maxCount = 5;
				break;

			case (int)NobDefine.Dungeon_Ticket_Type.CHAOS:
				type = NobDefine.ITEM_TYPE.Stamina_Chaos;
				actionPointInfo.curCount = data.ticket_cnt;
				actionPointInfo.maxCount = NobDefine.Constant.MAX_CHAOS_DUNGEON_TICKET;
				break;
			case (int)NobDefine.Dungeon_Ticket_Type.GARMUN:
				type = NobDefine.ITEM_TYPE.Stamina_Garmun;
				actionPointInfo.curCount = (userInfo.guild_uid == 0 ? 0 : data.ticket_cnt);
				actionPointInfo.maxCount = NobDefine.Constant.MAX_GARMUN_BATTLE_TICKET;
				break;

			case (int)NobDefine.Dungeon_Ticket_Type.POWER_WARFARE:
				type = NobDefine.ITEM_TYPE.Stamina_PowerWarfare;
				actionPointInfo.curCount = data.ticket_cnt;
				actionPointInfo.maxCount = NobDefine.Constant.MAX_POWER_WARFARE_TICKET;
				break;
					
			// Unknown ticket types are logged and skipped by continue, so nothing is stored for
			// them.
			default:
				Debuger.LogError("undefined type : " + (NobDefine.ITEM_TYPE)data.ticket_type);
				continue;
			}
			
			m_ActionPointData.SetActionPointData(type, actionPointInfo);
		}

		// Story stamina comes from the top-level energy fields, not the ticket list. Its leftTime
		// stays 0, and its next charge is realtime plus energy_time (for example 120 + 90 = 210),
		// with capacity energy_max.
		ActionPointInfo actionPointStoryInfo = new ActionPointInfo();
		actionPointStoryInfo.curCount = userInfo.energy;
		actionPointStoryInfo.nextChargeTime = (int)Time.realtimeSinceStartup + userInfo.energy_time;
		actionPointStoryInfo.maxCount = userInfo.energy_max;
		actionPointStoryInfo.chargeDelayTime = 480;
		m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story, actionPointStoryInfo);

		// A saved selection wins. Without one, the stage after the last cleared one is chosen; for
		// example, last 12 gives 13.
		m_StageData.m_storySelctedIndex = BetterPlayerPrefs.GetInt("storySelctedIndex", userInfo.profile_info.last_stage_id+1);
		
		Introduce = userInfo.profile_info.memo;
		m_freeGachaList = userInfo.free_info;
		
		// Only gacha types 11 and 12 set timers. If the list lacks one of them, its NextChargeTime
		// keeps its earlier value, and a later entry of the same type overwrites an earlier one.
		for(int i=0; i<m_freeGachaList.Count; i++)
		{
			if(m_freeGachaList[i].gacha_type == 11) // 일반뽑기
			{
				Normal_NextChargeTime = (int)Time.realtimeSinceStartup + m_freeGachaList[i].remain_time;
			}
			else if(m_freeGachaList[i].gacha_type == 12) // 상급뽑기
			{
				High_NextChargeTime = (int)Time.realtimeSinceStartup + m_freeGachaList[i].remain_time;
			}
		}
		
		AttendInfoList = userInfo.attend_list;
		
		// Both skill sets are cleared before SetPlayerSkill repopulates them, so entries from a
		// previous load do not linger.
		m_playerSkillData_PVP.Clear();
		m_playerSkillData_PVE.Clear();
		
		SetPlayerSkill(NobDefine.PlayerSkillType.PlayerSkillAttack,  userInfo.attack_skill);
		SetPlayerSkill(NobDefine.PlayerSkillType.PlayerSkillDefence, userInfo.defense_skill);
		SetPlayerSkill(NobDefine.PlayerSkillType.PlayerSkillUtil,    userInfo.util_skill);

		// A pending rematch marks the PVP info and loads the opponent into WorldData's enemy data
		// with collection sending turned off.
		if (userInfo.rematch_mode.Equals(true))
		{
			m_pvpInfo.isContainRematching = true;
			Singleton<WorldData>.Instance.m_enemyData.SetPlayerPvpData(userInfo.rematch_data, false);
			
		}
	}
	
	//------------------------------------------------------------------------------------
	private void SetPlayerSkill(NobDefine.PlayerSkillType type, List<int> l)
	{
		// Adds each nonzero server skill to the PVP set and a matching entry to the PVE set. For
		// attack and defence skills, the PVE entry can be a locally saved skill stored under path
		// plus the 1-based slot number. That saved skill is used when it resolves and shares
		// PreSkill1 with the server skill; otherwise the pref is overwritten with the server
		// skill. Util skills skip the pref check and keep the attack prefix only as the default
		// path.
		string path = PlayerPrefsDefine.prefixAttackSkill;
		switch (type)
		{
		case NobDefine.PlayerSkillType.PlayerSkillDefence: 
			path = PlayerPrefsDefine.prefixDefenceSkill; 
			break;
		}

		for (int i = 0; i < l.Count; i++)
		{
			int skillIndex = l[i];
			// Zero ids are skipped, but i still advances, so pref slot numbers keep matching list
			// positions. For [0, 2001], skill 2001 uses slot 2.
			if (skillIndex == 0)
				continue;

			SkillData data = new SkillData(skillIndex, 0);		
			m_playerSkillData_PVP.Add(data);

			if (type != NobDefine.PlayerSkillType.PlayerSkillUtil)
			{
				NobTableData.PlayerSkillTableData skillTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(skillIndex);
				// If the server skill has no table row, no pref is read or written, and the PVE
				// set gets the server skill.
				if (skillTableData != null)
				{
					string tag1 = (i+1).ToString();					
					int prefIndex = BetterPlayerPrefs.GetInt(Util.CombineString(path, tag1));
					NobTableData.PlayerSkillTableData prefTableData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(prefIndex);
					if (prefTableData != null && prefTableData.PreSkill1 == skillTableData.PreSkill1)
					{
						m_playerSkillData_PVE.Add(new SkillData(prefIndex, 0));
						continue;
					}
					
					BetterPlayerPrefs.SetInt(Util.CombineString(path, tag1), skillIndex);
				}
			}

			m_playerSkillData_PVE.Add(data);
		}
	}

	//------------------------------------------------------------------------------------
    public void SetPlayerPvpData(noblesse.Response.StartPVP info, bool sendCollection = true)
    {
		// Loads a PVP opponent into this instance. It clears the character list and main deck,
		// then places each hero with a positive uid at DECK_POS i+1 and marks the one matching
		// reader_uid as leader. Empty entries leave a gap, so [A, empty, C] fills positions 1 and
		// 3. Level goes through the property, so the navigation check can fire only if this
		// instance was given Init(true).
		NickName = info.target_nick;
		Level = info.level;

		m_pvpInfo.score = (uint)info.target_score;
		m_pvpInfo.allRank = info.target_rank;

		m_charInvenData.GetList().Clear();
		m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_MAIN);

        for (int i = 0; i < info.target_info.hero_info.Count; i++)
        {
			noblesse.Common.ItemInfo itemInfo = info.target_info.hero_info[i];

			if(itemInfo.item_uid > 0)
			{
				CharData data = new CharData(itemInfo);
				AddCharData(data.dbIndex, data, sendCollection);

				bool isLeader = info.target_info.reader_uid.Equals(data.dbIndex);
				SetDeckData(NobDefine.DECK_NUM.DECK_MAIN, (NobDefine.DECK_POS)(i+1), data.dbIndex, isLeader, false);
        	}
		}

		m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_MAIN;
		m_playerSkillData_PVP.SetPlayerSkillData(info.target_skill);
    }

	//------------------------------------------------------------------------------------
	public void SetPlayerPvpData(noblesse.Response.GetUserInfo.RematchPvp info, bool sendCollection = true)
	{
		// Loads the opponent the same way as the StartPVP overload, but from the rematch block of
		// GetUserInfo. SetPlayerData calls it on WorldData's enemy data with sendCollection false.
		NickName = info.target_nick;
		Level = info.level;
		
		m_pvpInfo.score = (uint)info.target_score;
		m_pvpInfo.allRank = info.target_rank;
		
		m_charInvenData.GetList().Clear();
		m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_MAIN);
		
		for (int i = 0; i < info.target_info.hero_info.Count; i++)
		{
			noblesse.Common.ItemInfo itemInfo = info.target_info.hero_info[i];
			
			if(itemInfo.item_uid > 0)
			{
				CharData data = new CharData(itemInfo);
				AddCharData(data.dbIndex, data, sendCollection);
				
				bool isLeader = info.target_info.reader_uid.Equals(data.dbIndex);
				SetDeckData(NobDefine.DECK_NUM.DECK_MAIN, (NobDefine.DECK_POS)(i+1), data.dbIndex, isLeader, false);
			}
		}
		
		m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_MAIN;
		m_playerSkillData_PVP.SetPlayerSkillData(info.target_skill);
	}

	//------------------------------------------------------------------------------------
    public void SetPlayerPvpData(FriendInfo friendInfo, noblesse.Response.FriendShipFight battleInfo, bool sendCollection)
    {
        // Loads a friendly match opponent with score 0 and rank -1, since no PVP standing is
        // given. In this overload sendCollection has no default.
        NickName = friendInfo.nick_name;

        Level = friendInfo.lv;

        m_pvpInfo.score = 0;
        m_pvpInfo.allRank = -1;

        m_charInvenData.GetList().Clear();
        m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_MAIN);

       for (int i = 0; i < battleInfo.target_info.hero_info.Count; i++)
       {
            noblesse.Common.ItemInfo itemInfo = battleInfo.target_info.hero_info[i];

            if(itemInfo.item_uid > 0)
            {
                CharData data = new CharData(itemInfo);
                AddCharData(data.dbIndex, data, sendCollection);

                bool isLeader = battleInfo.target_info.reader_uid.Equals(data.dbIndex);
                SetDeckData(NobDefine.DECK_NUM.DECK_MAIN, (NobDefine.DECK_POS)(i+1), data.dbIndex, isLeader, false);
            }
        }
        m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_MAIN;
		m_playerSkillData_PVP.SetPlayerSkillData(battleInfo.target_skill);
	}
	
	//------------------------------------------------------------------------------------
	public void SetPlayerFierceBattleData(noblesse.Response.StaminaBattleInfo info, bool sendCollection = true)
	{
		// Loads up to three teams. Team i goes to DECK_FIERCEBATTLE_1 + i, and teams past the
		// third are skipped, so a fourth team is ignored. Heroes with a positive item_id are
		// placed at position j+1, the reader_uid match becomes leader, and the first fierce battle
		// deck becomes current.
		NickName = info.target_nick_name;
		Level = info.target_level;
		
		m_charInvenData.GetList().Clear();
		m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1);
		m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2);
		m_deckData.ClearDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3);
		
		for (int i = 0; i < info.target_team.guild_battle_hero_list.Count; i++)
		{
			NobDefine.DECK_NUM num = NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 + i;
			if (num > NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3)
				continue;

			for (int j = 0; j < info.target_team.guild_battle_hero_list[i].hero_info.Count; j++)
			{
				noblesse.Common.ItemInfo itemInfo = info.target_team.guild_battle_hero_list[i].hero_info[j];
				
				if(itemInfo.item_id > 0)
				{
					CharData data = new CharData(itemInfo);
					AddCharData(data.dbIndex, data, sendCollection);
					
					bool isLeader = info.target_team.guild_battle_hero_list[i].reader_uid.Equals(data.dbIndex);
					SetDeckData(num, (NobDefine.DECK_POS)(j+1), data.dbIndex, isLeader, false);
				}
			}
		}
		
		m_deckData.CurDeckNum = NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1;
		m_playerSkillData_PVP.SetPlayerSkillData(info.target_skill);
	}

	//------------------------------------------------------------------------------------
	public void SetPlayerGarmunBattleData(GarmunBattleMemberComBatInfo info, bool sendCollection = true)
	{
		// Loads a guild member's decks. The first deck list goes to GARMUN_DECK_1 and every later
		// list to GARMUN_DECK_2; for example, lists 0, 1 and 2 go to decks 1, 2 and 2. Level is
		// not set here, and the player skills come from targetPlayerSkill.
		NickName = info.memberInfo.name;
		
		m_charInvenData.GetList().Clear();
		m_deckData.ClearDeck(NobDefine.DECK_NUM.GARMUN_DECK_1);
		m_deckData.ClearDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);
		
		for (int i = 0; i < info.targetDeckList.Count; i++)
		{
			for (int j = 0; j < info.targetDeckList[i].hero_info.Count; j++)
			{
				noblesse.Common.ItemInfo itemInfo = info.targetDeckList[i].hero_info[j];
				
				if(itemInfo.item_uid > 0)
				{
					CharData data = new CharData(itemInfo);
					AddCharData(data.dbIndex, data, sendCollection);
					
					bool isLeader = info.targetDeckList[i].reader_uid.Equals(data.dbIndex);
					NobDefine.DECK_NUM curdeck = i == 0 ? NobDefine.DECK_NUM.GARMUN_DECK_1 : NobDefine.DECK_NUM.GARMUN_DECK_2;
					SetDeckData(curdeck, (NobDefine.DECK_POS)(j+1), data.dbIndex, isLeader, false);
				}
			}
		}
		
		m_deckData.CurDeckNum = NobDefine.DECK_NUM.GARMUN_DECK_1;
		m_playerSkillData_PVP.SetPlayerSkillData(info.targetPlayerSkill);
	}

	//------------------------------------------------------------------------------------
	// 캐릭터 인벤토리
	//------------------------------------------------------------------------------------
	public CharData GetCharByDataIndex(int dataIndex)
	{
		return m_charInvenData.GetByDataIndex(dataIndex);
	}
	
	public void SetCharacterLockData(int dataIndex, bool IsLock)
	{
		m_charInvenData.SetCharacterLockData(dataIndex, IsLock);
	}
	
	public void SetCharacterStrengthenData(int dataIndex, int str, int strExp)
	{
		m_charInvenData.SetCharacterStrengthenData(dataIndex, str, strExp);
	}

	//------------------------------------------------------------------------------------
	public void AddCharData(int dbIndex, CharData data, bool sendCollection = true)
	{
        m_charInvenData.AddItem(dbIndex, data, sendCollection);
	}
	
	public void RemoveCharData(int dbIndex)
	{
		m_charInvenData.RemoveItem(dbIndex);
	}
	
	public int GetCharCount()
	{
		return m_charInvenData.GetCount();
	}
	
	//------------------------------------------------------------------------------------
	public Dictionary<int, CharData> GetCharList()
	{
		return m_charInvenData.GetList();
	}

    public int GetEqualGroupIndexCount(int dataIndex,int groupIndex)
    {
        return m_charInvenData.GetEqualGroupIndexCount(dataIndex, groupIndex);
    }

    public int GetImproveAbleCharCount()
    {
        return m_charInvenData.GetImproveAbleCharCount();
    }
	
    public bool isNewCharacter()
    {
        return m_charInvenData.isNewCharacter();
    }

	public CharData GetWearCostumeCharacter(int costumeIndex)
	{
		return m_charInvenData.GetWearCostumeCharacter(costumeIndex);
	}

	public void AddBloodStone(int charDbIndex, ItemData itemData)
	{
		m_charInvenData.AddBloodStone(charDbIndex,itemData);
	}
	
	public void RemoveBloodStone(int charDbIndex, int slotNum)
	{
		m_charInvenData.RemoveBloodStone(charDbIndex,slotNum);
	}

	public void RemoveAllBloodStone(int charDbIndex)
	{
		m_charInvenData.RemoveAllBloodStone(charDbIndex);
	}

    public void SetCharacterNewFlag() 
    {
        m_charInvenData.SetCharacterNewFlag();
    }

	
	//------------------------------------------------------------------------------------
	// 인벤토리
	//------------------------------------------------------------------------------------
	private ItemInvenData GetInven(NobDefine.INVENTORY_TYPE invenType)
	{
		// Only Item and SubItem map to a store. Any other type logs an error and returns null, and
		// the callers below dereference the result directly, so they must pass one of those two
		// types.
		switch(invenType)
		{
		case NobDefine.INVENTORY_TYPE.Item:			return m_itemInvenData;
		case NobDefine.INVENTORY_TYPE.SubItem:		return m_SubItemInvenData;
		}
		
		Debuger.LogError("undefined type : " + invenType);
		return null;
	}

	//------------------------------------------------------------------------------------
	public int GetInvenCount(NobDefine.INVENTORY_TYPE t)
	{
		ItemInvenData invenData = GetInven(t);
		
		return invenData.GetCount();
	}

	//------------------------------------------------------------------------------------
	public ItemData GetItemByDataIndex(NobDefine.INVENTORY_TYPE t, int dataIndex)
	{
		ItemInvenData invenData = GetInven(t);
		
		return invenData.GetByDbIndex(dataIndex);
	}
	
	//------------------------------------------------------------------------------------
	public ItemData GetItemByTableIndex(NobDefine.INVENTORY_TYPE t, int tableIndex)
	{
		ItemInvenData invenData = GetInven(t);
		
		return invenData.GetByTableIndex(tableIndex);
	}

	//------------------------------------------------------------------------------------
	public void AddItemData(ItemData data)
	{
		// Routes by the item's own table row, so data.tableData must be set, as the ItemData
		// constructors do.
		GetInven(data.tableData.inventoryType).Add(data);
	}

	//------------------------------------------------------------------------------------
	public void SubtractItemData(NobDefine.INVENTORY_TYPE t, int dataIndex)
	{
		GetInven(t).Subtract(dataIndex);
	}

	//------------------------------------------------------------------------------------
	public Dictionary<int, ItemData> GetItemList(NobDefine.INVENTORY_TYPE t)
	{
		return GetInven(t).GetList();
	}

	//------------------------------------------------------------------------------------
    public void SetItemLockData(NobDefine.INVENTORY_TYPE t, int dataIndex, bool isLock)
    {
		GetInven(t).SetItemLockData(dataIndex, isLock);
	}

    public void SetItemNewFlag(NobDefine.INVENTORY_TYPE t)
    {
		GetInven(t).SetItemNewFlag();
	}

	public bool isNewItem(NobDefine.INVENTORY_TYPE t)
	{
		return GetInven(t).isNewItem();
	}

	//------------------------------------------------------------------------------------
	// 팀
	//------------------------------------------------------------------------------------
	public NobDefine.DECK_NUM CurDeckNum()
	{
		return m_deckData.CurDeckNum;
	}
	
	public NobDefine.DECK_NUM SetDeckNum(NobDefine.DECK_NUM deckNum, bool useSave = true)
	{
		// When useSave is true, the choice is also written to prefs under prefNameCurDeck; the
		// assigned value is returned.
		if (useSave)
			BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefNameCurDeck, (int)deckNum);
		
		return m_deckData.CurDeckNum = deckNum;
	}
	
	public void SetSavedDeckForced()
	{
		m_deckData.SetSavedDeckForced();
	}
	
	public NobDefine.DECK_POS GetSendDeckPos()
	{
		return m_deckData.SendDeckPos;
	}
	
	public NobDefine.DECK_POS SetSendDeckPos(NobDefine.DECK_POS posNum)
	{
		return m_deckData.SendDeckPos = posNum;
	}
	
	public int GetCurDeckCharacter(NobDefine.DECK_POS posNum)
	{
		return m_deckData.GetDeckCharacter(m_deckData.CurDeckNum, posNum);
	}
	
	public int GetDeckCharacter(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
	{
		return m_deckData.GetDeckCharacter(deckNum, posNum);
	}

	public void SetCurDeckData(NobDefine.DECK_POS posNum, int dataIndex)
	{
		m_deckData.SetCurDeckData(posNum, dataIndex);
	}

	public void ResetLeaderInfo()
	{
		m_deckData.ResetLeaderInfo();
	}

	public void SetDeckData(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int dataIndex, bool leader, bool checkLeader)
	{
		m_deckData.SetDeckData(deckNum, posNum, dataIndex, leader, checkLeader);
	}

	public DeckInfo GetCurDeck()
	{
		return m_deckData.GetCurDeck();
	}

	public DeckInfo GetDeck(NobDefine.DECK_NUM num)
	{
		return m_deckData.GetDeck(num);
	}

	public bool GetCurDeckEmpty()
	{
		return m_deckData.GetCurDeckEmpty();
	}
	
	public bool GetDeckEmpty(NobDefine.DECK_NUM deckNum)
	{
		return m_deckData.GetDeckEmpty(deckNum);
	}

	public void SetDeckEmpty(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, bool isChange)
	{
		m_deckData.SetDeckEmpty(deckNum, posNum, isChange);
	}

	public void SetDeckAllEmpty(int dataIndex)
	{
		m_deckData.SetDeckAllEmpty(dataIndex);
	}

	public void SwitchDeckPos(NobDefine.DECK_NUM deckNum, int oldPos, int newPos)
	{
		m_deckData.SwitchDeckPos(deckNum, oldPos, newPos);
	}

	public bool IsInDeck(int dataIndex)
	{
		return m_deckData.IsInDeck(dataIndex);
	}

	public bool IsInCurDeck(int dataIndex)
	{
		return m_deckData.IsInCurDeck(dataIndex);
	}

    public bool IsInSelectDeck(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        return m_deckData.IsInSelectDeck(deckNum, dataIndex);
    }
	
	public NobDefine.DECK_POS IsInCurDeckPos(int dataIndex)
	{
		return m_deckData.IsInCurDeckPos(dataIndex);
	}
	
	public NobDefine.DECK_POS IsInDeckPos(NobDefine.DECK_NUM deckNum,int dataIndex)
	{
		return m_deckData.IsInDeckPos(deckNum,dataIndex);
	}

    public List<NobDefine.DECK_NUM> IsInDeckNum(int dataIndex)
    {
        return m_deckData.IsInDeckNum(dataIndex);
    }
	
	public bool IsInDeckLeader(NobDefine.DECK_NUM deckNum, int dataIndex)
	{
		return m_deckData.IsInDeckLeader(deckNum, dataIndex);
	}

	public bool IsInCurDeckLeader(int dataIndex)
	{
		return m_deckData.IsInCurDeckLeader(dataIndex);
	}
	
	public bool IsInEqualGroup(int groupIndex)
    {
        return m_deckData.IsInEqualGroup(groupIndex);
    }
	
	public void SetCurDeckLeader(NobDefine.DECK_POS posNum)
	{
		m_deckData.SetCurDeckLeader(posNum);
	}

	public void SetDeckLeader(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
	{
		m_deckData.SetDeckLeader(deckNum, posNum);
	}
	
	public int GetMainLeader()
	{
		return m_deckData.GetMainLeader();
	}

	public int GetLeader(NobDefine.DECK_NUM deckNum)
	{
		return m_deckData.GetLeader(deckNum);
	}
	
	public SkillData GetCurDeckLeaderSkill()
	{
		return m_deckData.GetCurDeckLeaderSkill();
	}
	
	public void ClearDeck(NobDefine.DECK_NUM deckNum)
	{
		m_deckData.ClearDeck(deckNum);
	}

    public bool IsPartyRegister()
    {
        return m_deckData.IsPartyRegister;
    }

    public void SetPartyRegister(bool b_isRegister)
    {
        m_deckData.IsPartyRegister = b_isRegister;
    }
	
	public bool IsValidDeckLeder(NobDefine.DECK_NUM deckNum)
	{
		return m_deckData.IsValidDeckLeder(deckNum);
	}

	public void SwapFierceBattleDeck(int order1, int order2)
	{
		m_deckData.SwapFierceBattleDeck(order1, order2);
	}
	
	public NobDefine.DECK_NUM GetFierceBattleDeck(int idx)
	{
		return m_deckData.GetFierceBattleDeck(idx);
	}

	public int GetPostCount()
	{
		return m_postData.GetCount();
	}

	public Dictionary<int, PresentData> GetPostList()
	{
		return m_postData.GetList();
	}
	
	public void ClearPostData()
	{
		m_postData.Clear();
	}

	public PresentData GetPostByDataIndex(int dataIndex)
	{
		return m_postData.GetByDataIndex(dataIndex);
	}
	
	public List<PresentData> GetPostByType(NobDefine.PRESENT_TYPE type)
	{
		return m_postData.GetPostByType(type);
	}

	public void AddPostData(PresentData data)
	{
		m_postData.Add(data);
	}

	public void RemovePostData(int dataIndex)
	{
		m_postData.Remove(dataIndex);
	}

	//--------------------------------------------------------------------------------
    //-- Packet(Action Point, Gacha, Shop ...)
    //--------------------------------------------------------------------------------
	public void UpdateCharLevelAndExp(int dataIndex, int exp, int level)
	{
		// Unknown data indices are ignored.
		CharData targetData = m_charInvenData.GetByDataIndex(dataIndex);
		if(targetData != null)
		{
			targetData.level = level;
			targetData.exp = exp;
		}
	}

	public void AddItem(noblesse.Common.ItemInfo itemInfo)
	{
		// Routes a received item by kind. Characters go to the character inventory and add one to
		// the hero quest count on WorldData's player data. Other items are sorted by table
		// category into currency (Goods, Consume), action points (Stamina, Ticket), or the item
		// inventories (Equip, SubItem). An item whose table row is missing has no effect.
		if(itemInfo.is_character)
		{
			CharData charData = new CharData(itemInfo);
			m_charInvenData.AddItem(charData.dbIndex, charData);
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET, 1);
        }
		else
		{
            NobTableData.ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemInfo.item_id);
            if (itemTableData != null)
            {
                if(itemTableData.category.Equals(NobDefine.ITEM_CATEGORY.Goods)||
                    itemTableData.category.Equals(NobDefine.ITEM_CATEGORY.Consume))
                {
                    m_CurrencyData.UpdateCurrency(itemTableData.type, itemInfo.item_cnt);
                } 
                else if (itemTableData.category.Equals(NobDefine.ITEM_CATEGORY.Stamina) ||
                    itemTableData.category.Equals(NobDefine.ITEM_CATEGORY.Ticket))
                {
                    m_ActionPointData.UpdateActionPointData(itemTableData.type, itemInfo.item_cnt);
                }
                else if (itemTableData.category.Equals(NobDefine.ITEM_CATEGORY.Equip))
                {
                    //여기에서 퀘스트가 아이템을 가졌는지 확인을 합니다.
                    ItemData itemData = new ItemData(itemInfo);
                    AddItemData(itemData);

                    // The equip quest count rises only when the item lands in the main Item
                    // inventory; the SubItem branch below applies the same rule to the SubItem
                    // inventory.
                    if(itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET, 1);
                }
                else if (itemTableData.category == NobDefine.ITEM_CATEGORY.SubItem)
                {
                    ItemData itemData = new ItemData(itemInfo);
                    AddItemData(itemData);

                    if (itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.SubItem)
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_GET, 1);
                }
                else if (itemTableData.category.Equals(NobDefine.ITEM_CATEGORY.Consume))
                {
                    m_CurrencyData.UpdateCurrency(itemTableData.type, itemInfo.item_cnt);
                }
            }
		}
	}
	
	public bool GetFreeShopItem()
	{
        // Returns true as soon as a free gacha has no remaining time and still has uses left:
        // normal hero draws below 5 uses, high hero draws below 1. Example: a normal entry with
        // remain_time 0 and current_cnt 4 gives true; with current_cnt 5 it is passed over.
        CheckGetableAttendReward();

        for (int i = 0; i < FreeGachaList.Count; i++)
        {
            if (FreeGachaList[i].remain_time == 0)
            {
                if (FreeGachaList[i].gacha_type == (int)NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO && FreeGachaList[i].current_cnt < 5)
                {
                    return true;
                }
                else if (FreeGachaList[i].gacha_type == (int)NobDefine.SHOP_TYPE.GACHA_HIGH_HERO && FreeGachaList[i].current_cnt < 1)
                {
                    return true;
                }
            }
        }
		return false;
	}
	
	public noblesse.Common.FreeGachaInfo GetFreeGachaInfo(NobDefine.SHOP_TYPE type)
	{
		// Searches the free gacha list of WorldData's player data, not this instance's own field.
		// It returns the first entry whose gacha_type equals the shop type, or null.
		for(int i=0; i<Singleton<WorldData>.Instance.m_playerData.FreeGachaList.Count; i++)
		{
			if(Singleton<WorldData>.Instance.m_playerData.FreeGachaList[i].gacha_type == (int)type)
				return Singleton<WorldData>.Instance.m_playerData.FreeGachaList[i];
		}
		return null;
	}
	
	public bool CheckGetableAttendReward()
	{
        // True when the login time's Day field differs from today's; only the Day field is
        // compared.
        return !m_loginTime.Day.Equals(System.DateTime.Now.Day);
    }

	//--------------------------------------------------------------------------------
    //-- Single Info.
    //--------------------------------------------------------------------------------
	public void SetDungeonFriend(noblesse.Common.ItemInfo info)
	{
		// A null info clears the dungeon friend; otherwise a new CharData is built from it.
		if(info == null)
		{
			DungeonFriend = null;
			return;
		}
		
		DungeonFriend = new CharData(info);
	}

	public List<NobTableData.SkillOptionTableData> GetPlayerSkillOptions(bool isPVP)
	{
		// Collects the non-null option rows of every skill in the PVP or PVE set, in the set's
		// enumeration order.
		List<NobTableData.SkillOptionTableData> l = new List<NobTableData.SkillOptionTableData>();

		PlayerSkillData skillData = isPVP ? m_playerSkillData_PVP : m_playerSkillData_PVE;
		foreach (KeyValuePair<int, SkillData> w in skillData.GetList())
		{
			for (int i = 0; i < w.Value.tableData.options.Length; i++)
			{
				if (w.Value.tableData.options[i] != null)
					l.Add(w.Value.tableData.options[i]);
			}
		}
		
		return l;
	}

	public void SetCharSkillEnchant(int dataindex, NobDefine.SKILL_TYPE type, int enchant)
	{
		m_charInvenData.SetCharSkillEnchant(dataindex, type, enchant);
    }
    public void SetStoryRewardList(List<int> list)
    {
        m_storyRewardList = list;
    }

    public List<int> GetStoryRewardList()
    {
        return m_storyRewardList;
    }

    //--------------------------------------------------------------------------------
    //-- Buff (Account)
    //--------------------------------------------------------------------------------
    public void SetAccountBuffList(List<noblesse.Common.EventList> eventList)
    {
        // Null events are skipped; each other event is added, or refreshed by its id.
        for (int i = 0; i < eventList.Count; i++)
        {
            if (eventList[i] == null)
                continue;

            AddAccountBuff(eventList[i]);
        }
    }

	//------------------------------------------------------------------------------------
    public void AddAccountBuff(noblesse.Common.EventList eventData)
    {
        // The server remain_time and value are converted to float before the shared overload runs.
        AddAccountBuff(eventData.event_id, (float)eventData.remain_time, (float)eventData.value, eventData.event_item);
	}

	//------------------------------------------------------------------------------------
    public void AddAccountBuff(int buffID, float remainTime, float rate, List<int> itemList)
    {
        // The dictionary is created on first use.
        if (m_accountBuffList == null)
        {
            m_accountBuffList = new Dictionary<int, AccountBuffData>();
        }

        // An existing buff is refreshed, not extended. Its endTime becomes now plus remainTime
        // (for example, realtime 1000 with 600 remaining gives 1600), its rate is replaced, and
        // itemList is ignored for it.
        if (m_accountBuffList.ContainsKey(buffID))
        {
            m_accountBuffList[buffID].endTime = Time.realtimeSinceStartup + remainTime;
			m_accountBuffList[buffID].rate = rate;
        }
        else
        {
            AccountBuffData buffData = new AccountBuffData(buffID, remainTime, rate, itemList);
			// A new buff is stored when it has a table row, or when its id is 9901 whether or not
			// a row exists.
			if(buffID.Equals(9901) || buffData.tableData != null)
				m_accountBuffList.Add(buffID, buffData);
        }
    }

	//------------------------------------------------------------------------------------
    public bool HasAccountBuff(NobDefine.AccountBuffIndex index)
    {
        // Expired buffs are pruned before the lookup, so a buff whose endTime has passed reads as
        // absent; GetAccountBuff below does the same.
        UpdateAccountBuffList();

        if (m_accountBuffList == null)
            return false;

        return m_accountBuffList.ContainsKey((int)index);
    }

	//------------------------------------------------------------------------------------
    public AccountBuffData GetAccountBuff(NobDefine.AccountBuffIndex index)
    {
        UpdateAccountBuffList();

        if (AccountBuffList == null || !AccountBuffList.ContainsKey((int)index))
            return null;

        return AccountBuffList[(int)index];
    }

    //--------------------------------------------------------------------------------
    public void AddAccountBuffByItem(int itemTableIndex)
    {
        // Grants the buff linked to an item. The item type picks a duration of 3600, 10800 or
        // 86400 seconds (one, three or twenty-four hours). Any other type leaves the duration at
        // 0, so nothing is granted.
        NobTableData.ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemTableIndex);

        int buffIndex = itemTableData.buffIndex;
        int buffTime = 0;
        // The item's table index is read directly as an ITEM_TYPE value.
        NobDefine.ITEM_TYPE type = (NobDefine.ITEM_TYPE)itemTableData.tableIndex;

        if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Exp1) ||
            type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Gold1) ||
            type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Honor1))
        {
            buffTime = 60*60;
        }
        else if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Exp3) ||
            type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Gold3) ||
            type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Honor3))
        {
            buffTime = 3*60*60;
        }
        else if (type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Exp24) ||
            type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Gold24) ||
            type.Equals(NobDefine.ITEM_TYPE.Item_Buff_Honor24))
        {
            buffTime = 24*60*60;
        }


        if (buffIndex > 0 && buffTime > 0)
        {
            NobTableData.AccountBuffTableData buffTable = Singleton<WorldData>.Instance.m_tableLoader.GetAccountBuffTableData(buffIndex);
            if (m_accountBuffList == null)
            {
                m_accountBuffList = new Dictionary<int, AccountBuffData>();
            }

            // Unlike AddAccountBuff, this extends an existing buff: endTime 5000 plus a three-hour
            // item gives 15800. The rate is reset to the table value either way.
            if (m_accountBuffList.ContainsKey(buffIndex))
            {
                m_accountBuffList[buffIndex].endTime += buffTime;
                m_accountBuffList[buffIndex].rate = buffTable.value;
            }
            else
            {
                // A new buff takes the item duration as its remaining time and is stored only when
                // its table row resolves.
                AccountBuffData buffData = new AccountBuffData(buffIndex, buffTime, buffTable.value, null);
                if(buffData.tableData != null)
                    m_accountBuffList.Add(buffIndex, buffData);
            }
        }
    }

	//------------------------------------------------------------------------------------
    public Dictionary<int, AccountBuffData> UpdateAccountBuffList()
    {
        // Removes every buff whose endTime is at or before the current realtime, then returns the
        // same dictionary, or null when none exists yet. Keys are gathered first and removed
        // afterwards because a Dictionary cannot be modified while it is being enumerated.
        if (AccountBuffList == null)
            return null;

        Dictionary<int, AccountBuffData>.Enumerator enumerator = AccountBuffList.GetEnumerator();
        List<int> removeList = new List<int>();

        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.endTime <= Time.realtimeSinceStartup)
            {
                removeList.Add(enumerator.Current.Key);
            }
        }

        for (int i = 0; i < removeList.Count; i++)
        {
            AccountBuffList.Remove(removeList[i]);
        }
        return AccountBuffList;
    }

	//------------------------------------------------------------------------------------
    public void RemoveAccountBuff(NobDefine.AccountBuffIndex index)
    {
        // A missing dictionary or id makes this a no-op.
        if (AccountBuffList == null || !AccountBuffList.ContainsKey((int)index))
            return;

        AccountBuffList.Remove((int)index);
    }

    //------------------------------------------------------------------------------------
    // 패키지 정보
    //------------------------------------------------------------------------------------
    public void SetPackageInfo(WindowSpecialPackage.PackageInfo info)
    {
        // Upserts by package_item, so a later info for the same package replaces the earlier one.
        int index = info.package_item;

        if (m_packageinfo.ContainsKey(index))
        {
        	m_packageinfo[index] = info;
        }
        else
        {
        	m_packageinfo.Add(index,info);
 		}
    }

    /// <summary>
    /// Returns null for an unknown package index.
    /// </summary>
    public WindowSpecialPackage.PackageInfo GetPackageInfo(int packageIdx)
    {
		if(m_packageinfo.ContainsKey(packageIdx))
			return m_packageinfo[packageIdx];
		else
			return null;
    }

    //----------------------------------------------
    // HotDealData
    //-------------------------------------------------
    private Dictionary<int, NobDefine.HotDealData> m_hotdealData = null;
    /// <summary>
    /// The dictionary is created on the first call even when data is null, so isRecivedHotDealData
    /// reports true from then on. Non-null data is upserted by shopTableIdx.
    /// </summary>
    public void SetHotDealData(NobDefine.HotDealData data)
    {
        if (m_hotdealData == null)
            m_hotdealData = new Dictionary<int, NobDefine.HotDealData>();

        if (data != null)
            if (m_hotdealData.ContainsKey(data.shopTableIdx))
                m_hotdealData[data.shopTableIdx] = data;
            else
                m_hotdealData.Add(data.shopTableIdx, data);
    }

    /// <summary>
    /// Returns null before any SetHotDealData call or for an unknown shop index.
    /// </summary>
    public NobDefine.HotDealData GetHotDealData(int tableIndex)
    {
        if (m_hotdealData == null)
            return null;

        if (m_hotdealData.ContainsKey(tableIndex))
            return m_hotdealData[tableIndex];
        else
            return null;
    }

    /// <summary>
    /// Reports only whether SetHotDealData has been called, not whether any deal is stored.
    /// </summary>
    public bool isRecivedHotDealData()
    {
        if (m_hotdealData == null)
            return false;

        return true;
    }

    ///--- attend
    public noblesse.Common.AttendInfo GetAttendInfo(noblesse.Define.AttendType type)
    {
        // Returns the first entry with the matching type, or null.
        for (int i = 0; i < AttendInfoList.Count; i++)
        {
            if (AttendInfoList[i].attend_type == type)
                return AttendInfoList[i];
        }

        return null;
    }

    /// <summary>
    /// Updates only the first entry of that type; when none exists, nothing is added.
    /// </summary>
    public void SetAttendInfo(noblesse.Define.AttendType type,int cnt,bool isReward)
    {
        for (int i = 0; i < AttendInfoList.Count; i++)
        {
            if (AttendInfoList[i].attend_type == type)
            {
                AttendInfoList[i].attend_cnt = cnt;
                AttendInfoList[i].attend_reward = isReward;
                return;
            }


        }
    }

    /// <summary>
    /// Created by Init; the methods below use it directly.
    /// </summary>
    public Dictionary<int, CharData> m_raidFriendDic = null;
    /// <summary>
    /// A duplicate friend id keeps the first character.
    /// </summary>
    public void AddRaidFriendCharacter(int friendUID, CharData charData) 
    {
        if (!m_raidFriendDic.ContainsKey(friendUID))
        {
            m_raidFriendDic.Add(friendUID, charData);
        }
    }

    /// <summary>
    /// Removing an absent id does nothing.
    /// </summary>
    public void RemoveRaidFriendCharacter(int friendUID) 
    {
        if ( m_raidFriendDic.ContainsKey(friendUID))
        {
            m_raidFriendDic.Remove(friendUID);
        }
    }

    public CharData GetRaidFriendCharacter(int friendUID) 
    {
        // Walks the entries to find the key and returns null when it is absent.
        Dictionary<int, CharData>.Enumerator enumerator = m_raidFriendDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Key == friendUID)
                return enumerator.Current.Value;
        }

        return null;
    }

    public void SetCostumePurchaseList(List<noblesse.Common.CostumeData> resCostumeList)
    {
        // Rebuilds the owned list from scratch. Every entry is marked not buyable, and its index,
        // grade, uid and period type are copied from the server record over the fields set by the
        // constructor.
        m_OwnCostumeList.Clear();

        for (int i = 0; i < resCostumeList.Count; ++i)
        {
            CostumeShopData data = new CostumeShopData(0);
            data.costumeIdx = resCostumeList[i].index;
            data.isBuyAble = false;

            data.grade = resCostumeList[i].grade;
            data.uID = resCostumeList[i].uid;
            data.periodType = (NobDefine.COSTUMESHOP_PERIOD_TYPE)resCostumeList[i].type;

            m_OwnCostumeList.Add(data);
        }
    }

    public bool IsOwnCostume(int costumeIndex)
    {
        // Linear scan by costume index.
        for (int i = 0; i < m_OwnCostumeList.Count; ++i)
        {
            if (m_OwnCostumeList[i].costumeIdx == costumeIndex)
            {
                return true;
            }
        }
        return false;
    }
}
