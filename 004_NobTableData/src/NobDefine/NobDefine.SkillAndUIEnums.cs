using System;
using SimpleJSON;

namespace NobDefine
{
    /// <summary>
    /// Values are explicit so they can be stored and exchanged as integers; None and
    /// Garmun_Grade_Master both equal 1 after the explicit assignment, so None is 0 only by
    /// position.
    /// </summary>
    public enum MemberGrade
    {
        None,

        /// <summary>
        /// Grades 1 to 4 run from highest rank to lowest, so a smaller number means a higher grade.
        /// </summary>
        Garmun_Grade_Master = 1,
        Garmun_Grade_SubMaster,
        Garmun_Grade_Elite,
        Garmun_Grade_Normal,

        /// <summary>
        /// Wait sits at 10, apart from the ranked grades, so adding a new rank between Normal and
        /// Wait does not shift it.
        /// </summary>
        Garmun_Grade_Wait = 10,
    }

    /// <summary>
    /// Numbering matters: Leader through Awaken take 0 to 6 by position, so inserting an entry
    /// above PlayerSkill shifts every later implicit value.
    /// </summary>
    public enum SKILL_TYPE
    {
        Leader, //리더
        Passive1,           //패시브
        Passive2,
        
        Active1, // (몹) 액티브
        Active2,

        Extreme,    //궁극기
        Awaken,     // 비밀던전 혹은 세개의 속성 중 하나 사용. 진화 시킬 때 확인
        
        /// <summary>
        /// Explicit 10 keeps account-level skills apart from hero skills; GarmunSkill is 11 and
        /// SubItemSkill is 12.
        /// </summary>
        PlayerSkill = 10,// 플레이어스킬(게르만계약)
        GarmunSkill,    //게르만 스킬
        SubItemSkill,   //보조무기

        //Raid Boss
        RaidBossActive1 =101,
        RaidBossActive2,
        RaidBossActive3,
        RaidBossActive4,
        RaidBossExtreme =110,
    }
    
    public enum TargetServer
    {
        DEV = 0,
        QA = 1,
        iOSQA = 2,      //유실물센터
        REAL = 3,       //DP-설치
        
    }

    /// <summary>
    /// Lower value means a higher league, from Noblesse_A at 1 down to Bronzen_C at 15; League_MAX
    /// is one past the last grade and can serve as a count or bound.
    /// </summary>
    public enum PVP_League_Grade
    {
        Noblesse_A = 1,
        Noblesse_B = 2,
        Noblesse_C = 3,
        Diamond_A = 4,
        Diamond_B = 5,
        Diamond_C = 6,
        Gold_A = 7,
        Gold_B = 8,
        Gold_C = 9,
        Sliver_A = 10,
        Sliver_B = 11,
        Sliver_C = 12,
        Bronzen_A = 13,
        Bronzen_B = 14,
        Bronzen_C = 15,
        League_MAX = 16,
    }

    /// <summary>
    /// Categories are grouped by hundreds or thousands (quests 101 to 107, packages 201 to 203,
    /// step events 301 to 310), so new entries belong inside their block with explicit values.
    /// </summary>
    public enum PRESENT_CATEGORY
    {
        None = 0,
        
        Normal_AttendCheck = 1,
        Comeback_AttendCheck = 2,
        Regular_Push_Reward = 3,
        Regular_Examine_Reward = 4,
        Burning_Examine_Reward = 5,
        Event_Reward = 6,
        Present_Category_Etc = 7,// 버그보상품 이외의 모든것(상점 ..등)
        Garmun_Attend_Reward = 8,// 출석 보상으로 얻어진 게르만
        Cupon_Reward = 9,
        /// <summary>
        /// Value 10 is skipped here; keep explicit numbers rather than relying on position.
        /// </summary>
        Tower_Dungeon_Reward = 11, // 외부비활성화 기획팀요청
        PVP_Weekly_Reward = 12,
        PVP_Grade_Reward = 13,
        Wave_Dungeon_Weekly_Reward = 14,
        PVP_Gugage_Reward = 15,
        WAVE_Gugage_Reward = 16,
        EVENT_Attend_Reward = 17,
        LevelUp_Energy_Reward = 18,
        Wave_Stage_Reward = 19,
        PlayingGame_Reward = 20,
        HotDeal_Reward = 21,
        SecretBox_Open = 22,
        SecretBox_Reward = 23,
        PowerWarfare_Reward = 24,
        PowerWarfare_BattleReward = 25,

        Daily_Quest_Reward = 101,
        Week_Quest_Reward = 102,
        Monthly_Quest_Reward = 103,
        Achievement_Quest_Reward = 104,
        Guild_Quest_Reward = 105,
        Event_Quest_Reward = 106,
        Tutorial_Quest_Reward = 107,

        PackageItem = 201,
        OpenPackage = 202,
        MileageItem = 203,

        //이벤트
        StepEvent_Reward1 = 301,
        StepEvent_Reward2 = 302,
        StepEvent_Reward3 = 303,
        StepEvent_Reward4 = 304,
        StepEvent_Reward5 = 305,
        StepEvent_Reward6 = 306,
        StepEvent_Reward7 = 307,
        StepEvent_Reward8 = 308,
        StepEvent_Reward9 = 309,
        StepEvent_Reward10 = 310,
        SPECIAL_EVENT_COIN = 401,
        SPECIAL_EVENT_MILEAGE = 402,

        Social_Point = 1001,
        
        Story_Star_Reward = 2001,

        Grade1_MaxLv_Reward = 4001,
        Grade2_MaxLv_Reward = 4002,
        Grade3_MaxLv_Reward = 4003,
        Grade4_MaxLv_Reward = 4004,
        Grade5_MaxLv_Reward = 4005,
        Grade6_MaxLv_Reward = 4006,

        Raid_Ranking_Reward = 7001,
        Raid_Damage_Reward = 7002,
        Raid_HelpChar_Reward = 7003,

        Garmun_Shop_Purchase = 7004,
        Garmun_Battle_Daily_Reward = 7005,
        Garmun_Battle_Season_Reward = 7006,

        Chaos_Ranking_Reward = 8001,

        Combination_Reward = 9001,

        Operation_Reward_Chat = 8888,

        Operation_Reward = 9999,

        Adventure_Reward = 10001,
        Adventure_Success_Reward = 10002,
    }


    public enum PRESENT_TYPE
    {
        NONE = 0,

        FriendPoint = 1,
        GoodsPoint = 2,
        ActionPoint = 3,
        Item = 4,
        BuffItem = 5,

    }



    /// <summary>
    /// Value 9 is unused and SPICALSHOP jumps to 101; every value is explicit, so reordering does
    /// not change them.
    /// </summary>
    public enum SHOP_TYPE
    {
        NONE = 0,

        CONTRACT = 1,// 계약했다
        Ruby = 2,
        GOLD = 3,
        ACTIONPOINT = 4,                    

        FRIENDPOINT = 5,   
        PACKAGE = 6,
        GUILD_RAID_POINT = 7,
        SPECIAL_EVENT_COIN = 8,
        MILEAGE = 10,
        GACHA_NORMAL_HERO = 11,
        GACHA_HIGH_HERO = 12,
        GACHA_NORMAL_ITEM = 13,
        GACHA_HIGH_ITEM = 14,
        SPICAL_PACKAGE = 15,
        HOTDEAL = 16,
        COSTUMESHOP = 17,
        COSTUMESHOP_PACKAGE = 18,
        SPICALSHOP = 101,                   //라우드샾
    }

    public enum MileageGoodsIndex
    {
        NONE = 0,

        Mileage_B = 1001,
        Mileage_A = 1002,
        Mileage_S = 1003,
    }

    /// <summary>
    /// Depths are sort values: a higher number draws above a lower one. Normal screens stay in 0 to
    /// 99 below Common at 100.
    /// </summary>
    public enum UI_Depth
    {
        
        Normal_Start = 0,
        Normal_BattleMap = 10,
        Normal_Collection = 30,

        Normal_Shop = 50,
        /// <summary>
        /// Shop-relative entries work out as Quest 60, QuestScrollView 61, AccountSkill 70,
        /// Learn_AccountSkill 73, Present 72, TowerDungeon 85, Setting 88, Guild 90, GuildLog 91,
        /// Help 98; moving Normal_Shop moves them all and can push Help past Normal_End.
        /// </summary>
        Normal_Quest = Normal_Shop + 10,
        Normal_QuestScrollView = Normal_Quest + 1,
        Normal_AccountSkill = Normal_Quest + 10,
        Normal_Learn_AccountSkill = Normal_AccountSkill +3,
        Normal_Present = Normal_Quest + 12,
        Normal_TowerDungeon = Normal_Quest + 25,
        Normal_TowerDungeonScrollView = Normal_TowerDungeon + 1,
        Normal_TowerDungeonInViewPort = Normal_TowerDungeonScrollView + 1,
        Normal_Setting = Normal_Quest + 28,
        Normal_Setting_LinkAccount = Normal_Setting + 1,
        /// <summary>
        /// Chat takes the same depth as Setting_LinkAccount, 89, so the two overlap by design of
        /// this value.
        /// </summary>
        Normal_Chat = Normal_Setting_LinkAccount,
        Normal_Guild = Normal_Quest + 30,
        Normal_GuildLog = Normal_Quest + 31,

        Normal_Help = Normal_Quest + 38,
        Normal_End = 99,

        Common = 100,
        Lobby_TopMenu = 101,
        Lobby_TopMenu_AP = 102,
        Lobby_TopMenu_Currency = 103,
        /// <summary>
        /// Effect popup works out to 104 and Function popup to 120, both still below Dialogue at
        /// 200.
        /// </summary>
        Lobby_Effect_popup = Lobby_TopMenu_AP + 2,
        Lobby_Function_Popup = Lobby_TopMenu_AP + 18,
        /// <summary>
        /// infoPopup is 210, which puts it above Dialogue at 200 even though it is listed first;
        /// position in the list does not decide stacking.
        /// </summary>
        infoPopup = 210,
        
        
        Dialogue = 200,

        LobbyDark = 250,
        MsgBox = 300,
        InGamePopup = 350,

        GameExit = 400,

        Tutorial = 500,

        Indicator = 600,
    }

    public enum MAP_MOVE_TYPE
    {
        NONE = 0,
        RUN,
        FLY,
    }

    /// <summary>
    /// Implicit numbering from None = 0: appending at the end is the only change that keeps
    /// existing values.
    /// </summary>
    public enum UI_Type
    {
        None,

        SelectAct,
        Codex,
        Character,
        Item,
        Shop,

        Quest,
        Present,
        Guild,
        Guide,
        Friend,
        Setting,
        MsgBox,
        Profile,
        Chatting,

        SelectStage,
        StageInfo,
        DeckAndFriend,

        ActRewardPopup,
        SelectExtraMode,
        EffectedAlert,

        WaveStageInfo,
        RequestPopup,
        WaveDungeonAddInfo,

        FriendVisit,

        InfoPopup,
        PVP,
        TowerDungeonInfo,
        PVP_AddInfo,
        AccountSkill,
        StoryStageInfo,

        Gacha,
        Collection,
        EventUI,
        GarmunRaid,
        FierceBattle,
        FierceBattleParty,
        Combination,
        GarmunBattleParty,
        GarmunBattleMap,
        GarmunBattlePlay,
        SpecialEvent,
        Improve,
        SecretReady,
        SecretRewardOpen,
        HallOfFame,
        StepEvent,
        FierceBattleReward,
        FierceBattleMatching,
        FierceBattleRank,
        AdventureMap,
        AdventureDeck,
        PowerWarfareInfo,
        PowerWarfareRank,           
        PowerWarfareReward,      
        PowerWarfareDeck,      
        PowerWarfarePlay,      
        SubWeaponEquip,
        Costume,
    }

    public enum Slider_Type
    {
        NONE = 0,
        STRENGTHEN = 1,
        EXP = 2,
        Numeric = 3,
    }

    public enum Slot_Type
    {
        None = -1,

        Character = 0,
        Item = 1,
        Skill = 2,
    }

    public enum UI_TweenerType
    {
        None,

        Left,
        Right,
        Top,
        Bottom,
        Center,
    }

    /// <summary>
    /// Groups after Option_Menu use explicit restarts at 11, 20, 30, 35, 41 and 51; Help_Category
    /// becomes 36 and Wave_AddInfo_Tab 42. MAX is 52, so it is not a count of the entries.
    /// </summary>
    public enum UI_TOGGLE_GROUP
    {
        None,

        Option_System_Graphics,     // 그래픽 품질
        Option_System_Frame,        // 그래픽 프레임
        Option_System_SkillCamera,  // 스킬 연출
        Option_System_Shadow,       // 그림자
        Option_System_AutoDisplayOff,// 자동 상시 어둡게

        Option_System_HUD,          // ui on/off
        Option_System_BGM,          // 배경 음악 on/off
        Option_System_SE,           // 효과 음악 on/off

        Option_Menu,

        Daily_Type = 11,
        Daily_Difficult,

        Secret_List,

        FriendList_Tab, // FriendPoint, RequestList, SearchList

        Guild_Tab,

        Character_Tab,
        Character_Awaken,

        Codex_Season = 20,
        Codex_ListItem,

        PVP_Info_Tab_Top = 30,
        PVP_Info_Tab_Reward,
        PVP_Tab = 35,

        Help_Category,
        Help_Menu,

        Wave_Rank_Tab = 41,
        Wave_AddInfo_Tab,
        HallOfFame = 51,
        MAX,
    }

    /// <summary>
    /// Step entries take 1 to 8 by position; Quest_Daily to Quest_Achievement are 101 to 104 and
    /// match the quest reward categories in PRESENT_CATEGORY.
    /// </summary>
    public enum Quest_Type
    {
        None,
        Quest_Step_1,
        Quest_Step_2,
        Quest_Step_3,
        Quest_Step_4,
        Quest_Step_5,
        Quest_Step_6,
        Quest_Step_7,
        Quest_Step_Clear,
        Quest_Daily = 101,  //Start Number
        Quest_Weekly,// 102
        Quest_Monthly,// 103
        Quest_Achievement, //104
        Quest_Event = 110,
    }

    /// <summary>
    /// Codes are grouped by tens: 1 to 8 entering, 11 to 18 clearing, 21 to 26 failing, 31 to 39
    /// hero actions, 41 to 47 equipment, 71 to 76 sub-weapons, 101 and up target-based checks.
    /// </summary>
    public enum Quest_ActionType
    {
        None = 0,
        
        //Progress Value 증가 행동
        QUEST_TYPE_STORY_STAGE_IN               = 1,//스토리 던전 입장
        QUEST_TYPE_PVP_IN                       = 2,//PVP던전 입장
        QUEST_TYPE_DAILY_DUNGEON_IN             = 3,//데일리 던전 입장
        QUEST_TYPE_INFINITE_TOP_IN              = 4,//무한의 탑 입장
        QUEST_TYPE_WAVE_DUNGEON_IN              = 5,//웨이브 던전 입장
        QUEST_TYPE_SECRET_DUNGEON_IN            = 6,//비밀 상점 입장
        QUEST_TYPE_GUILD_RAID_IN                = 7,//길드 레이드 입장
        QUEST_TYPE_CHAOS_DUNGEON_IN             = 8,//혼돈의 싸움 입장
        
        QUEST_TYPE_STORY_STAGE_CLEAR            = 11,//스토리 클리어

        QUEST_TYPE_PVP_WIN                      = 12,//PVP 승리
        
        QUEST_TYPE_DAILY_DUNGEON_CLEAR          = 13,//데일리 클리어
        
        QUEST_TYPE_INFINITE_TOP_CLEAR           = 14,//무한의 탑 클리어
        
        QUEST_TYPE_WAVE_DUNGEON_CLEAR           = 15,//웨이브 던전 클리어
        
        QUEST_TYPE_SECRET_DUNGEON_CLEAR         = 16,//비밀 상점 클리어

        QUEST_TYPE_CHAOS_WIN                    = 18,//혼돈의 싸움 승리
        
        QUEST_TYPE_STORY_STAGE_FAIL             = 21,//스토리 실패

        QUEST_TYPE_PVP_LOSE                     = 22,//PVP 패배
        
        QUEST_TYPE_DAILY_DUNGEON_FAIL           = 23,//데일리 실패
        
        QUEST_TYPE_INFINITE_TOP_FAIL            = 24,//무한의 탑 실패
        
        QUEST_TYPE_WAVE_DUNGEON_FAIL            = 25,//웨이브 던전 실패
        
        QUEST_TYPE_SECRET_DUNGEON_FAIL          = 26,//비밀 상점 실패

        
        QUEST_TYPE_HERO_GACHA                   = 31,//영웅 뽑기
        
        QUEST_TYPE_HERO_GET                     = 32,//영웅 획득
        
        QUEST_TYPE_HERO_DECOMPOSITION           = 33,//영웅 분해
        
        QUEST_TYPE_HERO_ENCHANT                 = 34,//영웅 강화
        
        QUEST_TYPE_HERO_COMPOSE                 = 35,//영웅 합성
        
        QUEST_TYPE_HERO_TRANSCEND               = 36,//영웅 초월
        
        QUEST_TYPE_HERO_WAKE                    = 37,//영웅 각성
        
        QUEST_TYPE_HERO_EVOLUTION               = 38,//영웅 진화

        QUEST_TYPE_HERO_SKILL_ENCHANT           = 39,//영웅 스킬 강화
        

        QUEST_TYPE_EQUIP_GACHA                  = 41,//장비 뽑기
        
        QUEST_TYPE_EQUIP_GET                    = 42,//장비 획득
        
        QUEST_TYPE_EQUIP_SELL                   = 43,//장비 판매
        
        QUEST_TYPE_EQUIP_ENCHANT                = 44,//장비 강화
        
        QUEST_TYPE_EQUIP_EVOLUTION              = 45,//장비 진화
        
        QUEST_TYPE_EQUIP_CHANGE_OPTION          = 46,//장비 옵션 교체

        QUEST_TYPE_EQUIP_CHANGE_NUMBER         = 47,//장비 옵션 수치 변경


        QUEST_TYPE_HERO_CONVERT                 = 61,//체인지

        QUEST_TYPE_HERO_IMPROVE                 = 62,//영웅 발전소


        QUEST_TYPE_SUBITEM_GACHA                = 71,//보조무기 뽑기
        
        QUEST_TYPE_SUBITEM_GET                  = 72,//보조무기 획득
        
        QUEST_TYPE_SUBITEM_SELL                 = 73,//보조무기 판매
        
        QUEST_TYPE_SUBITEM_ENCHANT              = 74,//보조무기 강화
        
        QUEST_TYPE_SUBITEM_EVOLUTION            = 75,//보조무기 승급

        QUEST_TYPE_SUBITEM_MIX                  = 76,//보조무기 합성
        
        
        QUEST_TYPE_DAILY_QUEST_CLEAR            = 101,//일일 미션 클리어

        QUEST_TYPE_WEEK_QUEST_CLEAR             = 102,//주간 미션 클리어

        QUEST_TYPE_WAVE_DUNGEON_STAGE           = 103,//웨이브던전 스테이지 진입(Target+1)

        QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER      = 104,//특정 스토리 던전 클리어(Target값과 현재 던전 넘버를 비교해서 Clear / 계정당 1회)

        QUEST_TYPE_MONSTER_KILL                  = 105,//몬스터 사살(Target값-프리팹 넘버로 Check)

        QUEST_TYPE_ACCOUNT_LV_UP                 = 106,//계정경험치 레벨달성(Target값 - 계정 레벨)

        QUEST_TYPE_SEND_FRIEND_POINT             = 107,//친구포인트 전송 증가(Target값 : 1회)

        QUEST_TYPE_FRIEND_ACCEPT_COUNT           = 108,//친구 수락 갱신(Target값-수락 횟수 Check)

        QUEST_TYPE_FRIEND_SUMMON           = 109,//친구 소환(Target값-소환 횟수 Check)

        QUEST_TYPE_TUTORIAL_CLEAR           = 110,//튜토리얼 클리어 시

        QUEST_TYPE_ACCESS_EVENT             = 111,//이벤트 접속(Target값 : 1회, 1일 1회)

        QUEST_TYPE_USE_STORY_ACTIONPOINT    = 121,//스토리 스테이지 진입 시 액션포인트 차감 – 하루에 1회

        QUEST_TYPE_GUILD_ATTEND             = 132,//길드 가입 후 출석

        QUEST_TYPE_GUILD_WAR                = 133,//길드와(Target = 1)

        QUEST_TYPE_STEP_CLEAR               = 143,//스탭 진행 중 스탭 클리어
    }


    /// <summary>
    /// Max is one past the last real type and can serve as a bound.
    /// </summary>
    public enum WAVE_TYPE
    {
        None = 0,
        KillCount = 1,
        Timer = 2,
        Max = 3,
    }

    public enum LeftMenuType
    {
        None = 0,
        Notice = 1,
        Event = 2,
        Attend = 3,
        Cafe = 4,
        Cupon = 5,
        Help = 6,
        Achievement = 7,
        MoreGames = 8,
        DailyShop = 9,
    }

    public enum SKILL_SCOPE_TYPE
    {
        NONE    = 0,
        CIRCLE  = 1,
        RADIAL  = 2,
        LINEAR  = 3,
        RECT    = 4,
    }

    public enum SKILL_TARGET_TYPE
    {
        NONE            = 0,
        PLAYER_SINGLE   = 1,    // 플레이어 자기자신
        MYTEAM_ALL      = 2,
        MYTEAM_LOWESTHP = 3,
        MYTEAM_RANDOM   = 4,
        ENEMY_SINGLE    = 5,
        ENEMY_ALL       = 6,
        ENEMY_LOWESTHP  = 7,
        ENEMY_RANDOM    = 8,
        ENEMY_DEFENCE   = 9,
        ENEMY_OFFENSE   = 10,
        ENEMY_SUPPORT   = 11,
        MYTEAM_DEFENCE  = 12,
        MYTEAM_OFFENSE  = 13,
        MYTEAM_SUPPORT  = 14,

        MYTEAM_PVP = 15,
        ENEMY_PVP  = 16,
    }

    public enum SKILL_APPLY_TYPE
    {
        None = 0,   //스탯을 증감시키지 않는 스킬
        ApplyTime = 1,
        ApplyProb = 2,
        ApplyValue = 3,

        /// <summary>
        /// AddOption shares its handling with ApplyValue; keep the two in step.
        /// </summary>
        AddOption = 4,// ==  3 게르만 강화 및 (변하게 하지 마시오 ,ApplyValue)
    }


    public enum SKILL_DURATION_TYPE
    {
        ONCE    = 0,    // 한번에 적용됨
        BUFF_TIME   = 1,    // 모든 효과는 시간이 지나면 이라는 조건이 붙는다.
        BUFF_DOT    = 2,    // 모든 효과는 매 초 / 비례하는 조건이다.
        BUFF_INFINITE   = 3,    // 효고가 무한히 적용되고 까지의 조건은 붙지 않는다
    }

    public enum SKILL_GROW_TYPE // 스킬 성장 - 강화타입
    {
        None = 0,
        Value = 1,
        Time = 2,
        Probability = 3,

    }

    public enum SKILL_EXCEPTION_TYPE
    {
        None = 0,
        Dash = 1,
        DashAndPush = 2,
        Pull = 3,
        BackJump = 4,
    }

    public enum RankRewardType
    {
        None = 0,

        PVP_Rank_Reward = 1,
        PVP_League_Reward = 2,
    }

    public enum Main_Menu_Type
    {
        None = 0,
        Lobby = 1,
        Adventure = 2,
        Secret = 3,
        Wave = 4,
        Raid = 5,
    }
    
    //===============================================================================Message Box
    public enum MSGBOX_TYPE
    {
        NONE = 0,
        TEXTMSGBOX = 1,
        IMAGEMSGBOX = 2,
        TOOLTIPBOX = 3,
        TOASTMESSAGE = 4,
        CharInfo = 5,
        ItemInfo = 6,
        SendPresent = 7,
        SHOPBOX = 8,
        ChatItemInfo = 9,
    }

    public enum RequestBox_Type
    {
        Sell = 0,
        Extend = 1,
    }
    

    /// <summary>
    /// Values are explicit and must match wherever the type is stored as an integer.
    /// </summary>
    public enum NavigationType
    {
        None = 0,
        Account_Level_Up      = 1,
        Quest_Complete        = 2,
        Meet_Challenge_Mode   = 3,
        Meet_Account_Skill    = 4,
        Nobless_Event         = 5,
        Special_Event_Quest   = 6,
    }

    public enum TRAP_TYPE
    {
        None            = 0,
        Dron            = 1,
        Razer           = 2,
        Fire            = 3,
        Missile_Big     = 4,
        Missile_Small   = 5,
        Satellite       = 6,
        Spear           = 7,
        Stone           = 8,
    }

    /// <summary>
    /// Values are grouped in tens: shops in the 10s, character and friend at 20 and 21, dungeon
    /// lists at 30 to 35, dungeon stages from 36, other screens from 50.
    /// </summary>
    public enum LOBBY_RESERVATION_UI_TYPE
    {
        NONE = 0,
        SHOP_RUBY = 10,
        SHOP_GOLD = 11,
        SHOP_ACTIONPOINT = 12,

        CHARACTER_INFO = 20,
        
        FRIEND_LIST = 21,
        
        DUNGEON_STORY = 30,

        DUNGEON_DAILY = 31,

        DUNGEON_PVP = 32,
        DUNGEON_SECRET = 33,
        DUNGEON_TOWER = 34,
        DUNGEON_WAVE = 35,

        DUNGEON_WAVE_STAGE = 36,
        DUNGEON_STORY_STAGE = 37,
        DUNGEON_SECRET_STAGE = 38,
        DUNGEON_TOWER_STAGE = 39,
        DUNGEON_PVP_STAGE = 40,
        DUNGEON_DAILY_STAGE = 41,
        DUNGEON_GUILDRAID_STAGE = 42,
        DUNGEON_CHAOS_STAGE = 43,
        DUNGEON_GUILD_BATTLE_STAGE = 44,
        DUNGEON_POWER_WARFARE = 45,
        SelectExtraMode = 50,
        Quest = 51,
        AccountSkill = 52,
        Event = 53,
        SpecialEvent = 54,
    }

    public enum PlayerSkillType
    {
        None = 0,
        PlayerSkillAttack = 1,
        PlayerSkillDefence = 2,
        PlayerSkillUtil = 3,
    }
    

    /// <summary>
    /// Account buff table indexes. Only 9901 shows in the code (kept without a table row, it lights
    /// the shop ruby mark); the others are numbered after it.
    /// </summary>
    public enum AccountBuffIndex
    {
        Daily_RubyBonus = 9901,
        Shop_RubyBonus,
        Shop_GoldBonus,
        Shop_GachaBuff,
        FreeActionPoint_Story,
    }

    /// <summary>
    /// Event quest kinds as sent in event_type: 1 the guide steps, 2 the cumulative achievements.
    /// </summary>
    public enum EventType
    {
        EVENTTYPE_STEP = 1,
        EVENTTYPE_CUMULATIVE = 2,
    }

    public enum AchieveEventType
    {
        Guide_Type = 1,
        Achieve_Type = 2,
    }

    /// <summary>
    /// Index into ItemData.optionList, where 0 holds the stone's own stat.
    /// </summary>
    public enum StatOptionType
    {
        Option1 = 1,
        Option2 = 2,
        HiddenOption = 3,
    }

    /// <summary>
    /// ticket_type of the server's ticket list, which uses the codes of the stamina items.
    /// </summary>
    public enum Dungeon_Ticket_Type
    {
        PVP = (int)ITEM_TYPE.Stamina_PVP,
        DAILY = (int)ITEM_TYPE.Stamina_Daily,
        SECRET = (int)ITEM_TYPE.Stamina_Secret,
        RAID = (int)ITEM_TYPE.Stamina_Raid,
        WAVE = (int)ITEM_TYPE.Stamina_Wave,
        TOWER = (int)ITEM_TYPE.Stamina_Tower,
        CHAOS = (int)ITEM_TYPE.Stamina_Chaos,
        GARMUN = (int)ITEM_TYPE.Stamina_Garmun,
        POWER_WARFARE = (int)ITEM_TYPE.Stamina_PowerWarfare,
    }

    /// <summary>
    /// Guild log kinds, in the order of their texts UiText_443 to UiText_447.
    /// </summary>
    public enum NoticeType
    {
        REGULAR_ITEM_BUY = 1,
        CHAT_LEVEL_UP,
        SPECIAL_ITEM_BUY,
        GUILD_GRADE_APPOINT,
        GUILD_GRADE_TRANSFER,
    }

    /// <summary>
    /// FriendInfo.state: 1 is an accepted friend (2, a waiting request, is compared as a number).
    /// </summary>
    public enum FriendState
    {
        Good = 1,
    }

    /// <summary>
    /// Help page categories of Util.CafeLinkHelp; the other calls pass plain numbers (3 with 2
    /// strengthen, 5 transcend, 8 awaken, 10 improve; 6 with 1 to 3 for the guild pages). 4 is the
    /// one category no call names, left between the character and dungeon pages for bloodstones.
    /// </summary>
    public enum CAFE_LINK_TAP_MENU
    {
        GAME_INFO = 3,
        BLOODSTONE = 4,
        GUILD = 6,
    }

    public enum CAFE_LINK_GAME_INFO_TAP_MENU
    {
        CHAR_COMBINE = 3,
        CHAR_EVOLUTION = 4,
        CHAR_CONVERT = 6,
        CHAR_COMBINATION = 9,
    }

    /// <summary>
    /// Its callers pass it as the message box's font size; 26 is the size the other calls use.
    /// </summary>
    public enum COMMONMSG_TITLE_TEXT
    {
        WARNING = 26,
    }
}
