/*
 * Gathers game-wide tuning values as static fields grouped by topic: limits, per-grade stat caps,
 * prices, tag strings and content levels. It also defines HotDealData, which turns a server
 * hot-deal purchase record into a client object with its shop data. Most values are static
 * readonly, so each is set once when its class initializes and cannot be reassigned. The few plain
 * static ones can be changed at runtime by any code.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using noblesse;
using static noblesse.Request;
using static noblesse.Response;



namespace NobDefine
{
	/// <summary>
	/// Limits, counts, costs and schedule times used across the game; APP_NAME and the two default
	/// screen sizes are the only writable fields here.
	/// </summary>
	public static class Constant
	{
		/// <summary>
		/// The values are given explicitly, so the stored numbers stay fixed if the members are
		/// reordered.
		/// </summary>
		public enum LOGIN_TYPE
		{
			Account = 0,
			SDK = 1,
		}
		public static string APP_NAME = "Noblesse";
		
		/// <summary>
		/// Vector3 is a struct and cannot be null, so this fixed vector, with 9999 on every axis,
		/// serves as the no-position value.
		/// </summary>
		public static readonly Vector3 NO_POS = new Vector3(9999f, 9999f, 9999f);

		public static readonly float GLOBAL_SKILL_COOLTIME = 1f;
		public static readonly int CHAR_SKILL_COUNT = 2;

		public static readonly float DOT_SKILL_DELAY = 1f;

		public static readonly float CHAR_ATTACK_DISTANCE_GAP = 0.3f;
		public static readonly float GAUGE_TRANSITION_SPEED = 0.3f;

		public static readonly float MAX_SKILL_SHOW_TIME = 10.0f;

        /// <summary>
        /// Held as a byte, range 0 to 255, rather than an int like its neighbours.
        /// </summary>
        public static readonly byte MAX_BUBBLE_COUNT = 5;

		public static readonly int SEASON_MAX = 6;  
		public static readonly int STAGE_MAX = 20;
		public static readonly int WAVE_MAX = 5;
		public static readonly int WAVE_MON_COUNT_MAX = 20;

        /// <summary>
        /// The reward cap is five times WAVEDUN_SCORE_REWARD_VALUE: 5000000 / 1000000 = 5.
        /// </summary>
        public static readonly int WAVEDUN_SCORE_REWARD_MAX = 5000000;
        public static readonly int WAVEDUN_SCORE_REWARD_VALUE = 1000000;
        public static readonly int WAVE_STONE_INDEX = 50000;

		/// <summary>
		/// USE_DECK_KIND (6) stays below MAX_DECK_KIND (13), and MY_DECK_COUNT (4) is half of
		/// MAX_DECK_COUNT (8).
		/// </summary>
		public static readonly int USE_DECK_KIND = 6;
		public static readonly int MAX_DECK_KIND = 13;
		public static readonly int MY_DECK_COUNT = 4;
		public static readonly int MAX_DECK_COUNT = 8;

		public static readonly int MAX_SKILLOPTION_COUNT = 3;

		/// <summary>
		/// 72 hours is three days.
		/// </summary>
		public static readonly int PRESENT_LIMIT_HOUR = 72;

		/// <summary>
		/// Together with the height below this gives 1280 × 720, a 16:9 ratio; both are plain
		/// static and can be reassigned.
		/// </summary>
		public static float DEFAULT_SCREEN_WIDTH = 1280f;
        public static float DEFAULT_SCREEN_HEIGHT = 720f;

		/// <summary>
		/// GradeStatMaxConstant defines one set of caps for each grade from 1 up to this value.
		/// </summary>
		public static readonly int MAX_CHARACTER_GRADE = 6;//캐릭터 최고 등급

		public static readonly int MAX_EVOLUTION_CHARACTER_COUNT = 3;//승급에 필요한 캐릭터 재료의 최대갯수;

		/// <summary>
		/// RecvHandler and SendHandler read and write exactly this many option ints in every chat
		/// packet, padding with 0. Changing it moves every later field, such as the mail info, on
		/// both sides.
		/// </summary>
		public static readonly int MAX_ITEM_OPTION_COUNT = 4; // 아이템 옵션 최대 갯수

		public static readonly int MAX_CHAR_ENCHANT = 5;	//캐릭터 인챈트
		public static readonly int MAX_ITEM_ENCHANT = 5;	//아이템 인챈트최대 인챈트 수


		public static readonly int MAX_ENCHANT_MATERIAL_COUNT = 7; //인챈트에 필요한 재료 

		public static readonly int MAX_EQUIP_ITEM_COUNT = 6;	//최대 장비슬롯 6개
		public static readonly int MAX_EQUIP_SUBITEM_COUNT = 1;	//최대 보조 장비슬롯 1개
		public static readonly int SUBITEM_SLOT_INDEX = 7;	 //보조 장비슬롯의 인덱스


		public static readonly int LEVEL_BY_TRANCENDENCE = 2;//초월당 보너스 레벨증가 갯수

		public static readonly int ADD_EXTEND_SLOT_COUNT = 4; //슬롯GRADE당 갯수

		/// <summary>
		/// Characters and items both start at 60 slots and top out at 260, a gap of 200.
		/// </summary>
		public static readonly int DEFAULT_CHARACTER_SLOT_COUNT = 60;
		public static readonly int DEFAULT_ITEM_SLOT_COUNT = 60;
		public static readonly int MAX_CHARACTER_SLOT_COUNT = 260;
		public static readonly int Extend_Slot_Price = 300;
		public static readonly int MAX_ITEM_SLOT_COUNT = 260;

		public static readonly int MAX_CHARACTER_SELL_COUNT = 10; //캐릭터 재료에 최대한개로 갖고 있을수있는 최대 갯수

		public static readonly int MAX_SELL_COUNT = 10; //개인상점에 올릴 수 있는 최대 아이템 갯수


		public static readonly int NICKNAME_CHANGE_RUBY = 1000; //닉네임 변경하는 비용


		public static readonly int MAX_FRIEND_COUNT = 50; //최대에 가질 수 있는 친구 갯수

		public static readonly int MAX_PRESENT_SHOW_COUNT = 100; //한번에 뿌려주는 메일 갯수
		public static readonly int PRESENT_REFRESH_TIME = 600; //메일 리프래시 시간
		public static readonly int EVENT_BUFF_ITEM_REFRESH_TIME = 900; //이벤트 버프 아이템 리프래시 시간
        
		public static readonly int MAX_REGISTER_MEMBER = 35;	//계승신청자 최대 갯수
		public static readonly int CREATE_GARMUN_PRICE = 300000; //가문 창설 비용

		public static readonly int MAX_MARK_BACKGROUND_COUNT = 10; //가문마크 배경 갯수
		public static readonly int MAX_MARK_SYMBOL_COUNT = 10;	//가문마크 상징 갯수

		public static readonly int LIMIT_SEARCH_GARMUN = 10;	// 가문 검색 최대 갯수
		public static readonly int LIMIT_JOIN_GARMUN_COUNT = 20; //최대에 동시에 신청 할 수 있는 가문 갯수

		public static readonly int MAX_GARMUN_MEMBER = 30;	//가문 최대 단원 수
		public static readonly int MAX_GARMUNLOG_LENGTHEN = 50;	//가문로그 최대 갯수
		public static readonly int MAX_GARMUN_RANKING = 100; //가문 랭킹 최대 갯수

		public static readonly int LIMIT_INTRODUCE_LENGTHEN = 20; //소개글 최대 길이

		public static readonly int MAX_TOWERDUNGEON_BACKGROUND = 10; //타워 던전 배경 이미지 최대 갯수
		public static readonly int MAX_TOWERDUNGEON_AREA_COUNT = 10; //타워 던전 최대 구역수

		public static readonly float CLEARED_TOWERMONSTER_STATRATE = 0.5f;

		public static readonly int MAX_RANK_REFRESH_TIME = 30;

		public static readonly int MAX_FIRST_REWARD_SLOT_COUNT = 5; //첫번째 보상아이템 최대 갯수

		/// <summary>
		/// The mileage caps fall from S to B (50000, 30000, 10000), and the class indices below
		/// pair with them by name: 1003, 1002, 1001.
		/// </summary>
		public static readonly int MileagePoint_S = 50000;	//마일리지 보유 최대 S등급
		public static readonly int MileagePoint_A = 30000;	//마일리지 보유 최대  A 등급
		public static readonly int MileagePoint_B = 10000;	//마일리지 보유 최대  B 등급
		public static readonly int S_ClassIndex  = 1003;
		public static readonly int  A_ClassIndex = 1002;
		public static readonly int  B_ClassIndex = 1001;
		
		
		public static readonly string strPrefixIconName = "actionPoint_";

		public static readonly int LIMIT_CHAT_CHANNEL = 100;
		public static readonly int LIMIT_SYSTEM_MESSAGE_GRADE = 4;

		public static readonly int MAX_CHAT_MESSAGE_COUNT = 100; //채팅창 메시지 리스트 최대 갯수

		public static readonly int DISTANCE_CHAT_MSG = 25; // 거리순 채팅창 메시지 이동 제한 값
		
		public static readonly int MAX_ACCOUNT_SKILL_COUNT = 20; //계정 스킬 강화 개수 

		/// <summary>
		/// The normal step limit is half of MAX_TRANSCEND_STEP (5 of 10).
		/// </summary>
		public static readonly int NORMAL_TRANSCEND_STEP = 5;	//초월 최대 단계 가정
		public static readonly int MAX_TRANSCEND_STEP = 10;		//초월 최대 단계 결과
		
		public static readonly int RESTART_COST_PVP = 30; //결투장 패배시 재도전
		public static readonly int RETAIN_COST_PVP_WIN = 50; //결투장 승리시 생존비
		
		public static readonly int RESTART_COST_WAVE = 100;
		public static readonly int RESTART_COST_CHAOS = 100;//혼돈 회랑 재시작 비용
		public static readonly int REFRESH_FIERCE_BATTLE_TARGET = 100; //맹렬한 파림 단계 변경 비용

		public static readonly string DEFAULT_LEADER_IMAGE = "10301_Hansinwoo";
		
		public static readonly int MAX_REWARD_ITEM = 4;
		public static readonly int Limit_League_NoblesseA_Count = 100;
		
		public static readonly int MAX_ATTEND_COUNT = 21;
		
		public static readonly int Default_Raizel_Index = 10693;
		public static readonly DayOfWeek Examine_Day = DayOfWeek.Thursday;
		/// <summary>
		/// Only the hour and minute of these DateTime values are chosen here. Year, month and day
		/// come from the local clock once, when Constant's static fields are initialized.
		/// </summary>
		public static readonly DateTime Examine_Time = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
		
		public static readonly DayOfWeek RaidFinish_Day = DayOfWeek.Monday;
		public static readonly DateTime RaidFinish_Time = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
		/// <summary>
		/// Six hours after RaidFinish_Time on the same date: 00:00 versus 06:00.
		/// </summary>
		public static readonly DateTime RaidStart_Time = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 6, 0, 0);
		public static readonly int MAX_RAID_RANK_PAGE = 10;
		public static readonly int MAX_COLLECT_GROUP_COUNT = 5;
		
		public static readonly int MAX_WAVE_DUNGEON_TICKET = 5;
		public static readonly int MAX_DAILY_DUNGEON_TICKET = 2;
		public static readonly int MAX_RAID_DUNGEON_TICKET = 2;
		public static readonly int MAX_CHAOS_DUNGEON_TICKET = 10;
		public static readonly int MAX_GARMUN_BATTLE_TICKET = 2;
		public static readonly int MAX_POWER_WARFARE_TICKET = 10;
		
		public static readonly int EventGuideIndex = 10000;
		public static readonly int EventAchieveIndex = 20000;
		public static readonly int EventFinishIndex = 100000;
		public static readonly int ReturnAttendIndex = 1000;
		
		public static readonly int MAX_GARMUNBATTLE_LIFE = 5;
		public static readonly int MAX_IMPROVE_COUNT = 6;
		public static readonly int AWAKEN_CHANGE_STONE_COUNT = 300;
		public static readonly int MAX_STEP = 8;
		
		public static readonly int MAX_BUFF_CHAR_COUNT = 4;

		public static readonly int MAX_POWERWARFARE_AREA_COUNT = 42;
		public static readonly DayOfWeek PowerWarfareFinish_Day = DayOfWeek.Monday;//연맹전 월요일 AM 00시
		public static readonly DateTime PowerWarfareFinish_Time = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
		public static readonly int Change_PowerWarfare_NeedRuby = 2000;

		/// <summary>
		/// On the same date these fall 30 and 55 minutes after PowerWarfareFinish_Time, which is
		/// 00:00.
		/// </summary>
		public static readonly DateTime PowerWarfare_Truce_Time = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 30, 0);
		public static readonly DateTime PowerWarfare_Calculate_Time = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 55, 0);
		
		
	}

	/// <summary>
	/// Caps rise with grade. Attack doubles from grade 1 to 3 (600, 1200, 2400). Health grows from
	/// 6 times attack at grade 1 (3600 / 600) to 12.5 times at grade 6 (200000 / 16000).
	/// </summary>
	public static class GradeStatMaxConstant
	{
		public static readonly int MAX_ATTACK_GRADE_1 = 600;
		public static readonly int MAX_DEFENCE_GRADE_1 = 200;
		public static readonly int MAX_HEALTH_GRADE_1 = 3600;
		
		public static readonly int MAX_ATTACK_GRADE_2 = 1200;
		public static readonly int MAX_DEFENCE_GRADE_2 = 400;
		public static readonly int MAX_HEALTH_GRADE_2 = 7000;
		
		public static readonly int MAX_ATTACK_GRADE_3 = 2400;
		public static readonly int MAX_DEFENCE_GRADE_3 = 1000;
		public static readonly int MAX_HEALTH_GRADE_3 = 16100;
		
		public static readonly int MAX_ATTACK_GRADE_4 = 4700;
		public static readonly int MAX_DEFENCE_GRADE_4 = 2100;
		public static readonly int MAX_HEALTH_GRADE_4 = 36800;
		
		public static readonly int MAX_ATTACK_GRADE_5 = 8500;
		public static readonly int MAX_DEFENCE_GRADE_5 = 4300;
		public static readonly int MAX_HEALTH_GRADE_5 = 75600;
		
		public static readonly int MAX_ATTACK_GRADE_6 = 16000;
		public static readonly int MAX_DEFENCE_GRADE_6 = 12000;
		public static readonly int MAX_HEALTH_GRADE_6 = 200000;
		
	}
	
	/// <summary>
	/// Enchant and clean prices run from grade D to SS, while evolution stops at S; enchant rises
	/// from 50 to 500.
	/// </summary>
	public static class PriceConstant //금액 정리
	{
		//인챈트
		public static readonly int ITEM_ENCHANT_GRADE_D = 50;
		public static readonly int ITEM_ENCHANT_GRADE_C = 80;
		public static readonly int ITEM_ENCHANT_GRADE_B = 180;
		public static readonly int ITEM_ENCHANT_GRADE_A = 300;
		public static readonly int ITEM_ENCHANT_GRADE_S = 400;
		public static readonly int ITEM_ENCHANT_GRADE_SS = 500;
		//승급(재료 가격)
		public static readonly int ITEM_EVOLUTION_GRADE_D = 500;
		public static readonly int ITEM_EVOLUTION_GRADE_C = 800;
		public static readonly int ITEM_EVOLUTION_GRADE_B = 1800;
		public static readonly int ITEM_EVOLUTION_GRADE_A = 3000;
		public static readonly int ITEM_EVOLUTION_GRADE_S = 5000;
		//분해(타이틀, 밸류)
		public static readonly int ITEM_OPTION_TITLE_CRAFT = 200000;
		public static readonly int ITEM_OPTION_VALUE_CRAFT = 2000;
		//정제
		public static readonly int ITEM_CLEAN_GRADE_D = 1000;
		public static readonly int ITEM_CLEAN_GRADE_C = 3000;
		public static readonly int ITEM_CLEAN_GRADE_B = 5000;
		public static readonly int ITEM_CLEAN_GRADE_A = 10000;
		public static readonly int ITEM_CLEAN_GRADE_S = 15000;
		public static readonly int ITEM_CLEAN_GRADE_SS = 30000;
		
		public static readonly int GARMUN_NAME_CHANGE = 1000;
		public static readonly int GARMUN_MARK_CHANGE = 1000;
	}
	
	/// <summary>
	/// Plain static fields that any code can reassign. Stone amounts go 10, 30, 60, 100 and gold
	/// amounts 100000 to 800000 across grades 3 to 6; grades below 3 have no entry.
	/// </summary>
	public static class CharacterConvertPrice //캐릭터 등급별 환급 비용
	{
		public static int GRADE_3_STONE = 10;
		public static int GRADE_4_STONE = 30;
		public static int GRADE_5_STONE = 60;
		public static int GRADE_6_STONE = 100;
		
		public static int GARDE_3_GOLD = 100000;
		public static int GARDE_4_GOLD = 300000;
		public static int GARDE_5_GOLD = 500000;
		public static int GARDE_6_GOLD = 800000;
	}
	
	/// <summary>
	/// The PvP team tags reuse existing strings: PVP_MY_TEAM equals TAG_PET and PVP_ENEMY_TEAM
	/// equals TAG_MONSTER, so the player's side carries the pet tag. The const strings can serve as
	/// switch case labels and are compiled into callers. BOSS and GUI are static readonly and are
	/// read at runtime.
	/// </summary>
	public class TAG
	{
	    public const string PVP_MY_TEAM = "Pet";
		public const string PVP_ENEMY_TEAM = "Monster";
 	
		public const string TAG_PLAYER = "Player";
		public const string TAG_MONSTER = "Monster";
		public const string TAG_PET = "Pet";
		public const string TAG_GROUND = "Ground";
		public const string TAG_MAP = "Map";

		public static readonly string BOSS = "BOSS";
		public static readonly string GUI = "GUI";
	}
	
	public class CONTENT_SPRITE_NAME
	{
		public static readonly string EMBLEM_NAME_PREFIX = "pvp_emblem_";
	}
	
	/// <summary>
	/// DUNGEON_WAVE at 50 is the highest value here, followed by DUNGEON_PVP at 40; several entries
	/// are 1.
	/// </summary>
	public class CONTENT_LEVEL
	{
		public static readonly int DUNGEON_DAILY = 8;
		public static readonly int DUNGEON_PVP = 40;
		public static readonly int DUNGEON_TOWER = 5;
		public static readonly int DUNGEON_SECRET = 1;
		public static readonly int DUNGEON_WAVE = 50;
		public static readonly int DUNGEON_CHAOS = 1;
		public static readonly int GARMUN_REGISTER = 1;
		public static readonly int DUNGEON_POWERWARFARE = 1;
		
		
		//모험 결과창에서 패키지 등장 레벨 값
		public static readonly int package_pop_1_min = 45;
		/// <summary>
		/// The ranges leave a gap between 80 and 85, and pop_6_max and pop_9_min share the value
		/// 200. The beginner range, 45 to 100, covers all of pop_1 and the start of pop_2.
		/// </summary>
		public static readonly int package_pop_1_max = 80;
		public static readonly int package_pop_2_min = 85;
		public static readonly int package_pop_2_max = 120;
		public static readonly int package_pop_6_min = 160;
		public static readonly int package_pop_6_max = 200;
		public static readonly int package_pop_9_min = 200;
		public static readonly int package_pop_9_max = 240;
		public static readonly int package_beginner_min = 45;
		public static readonly int package_beginner_max = 100;

	}

	/// <summary>
	/// Pairs a shop table index and a bought count with the ShopData built for that index.
	/// </summary>
	public class HotDealData
	{
		public int shopTableIdx = 0;
		public int buyCnt = 0;

		public ShopData shopData = null;

		/// <summary>
		/// Builds a new object from a server buy record. shop_id fills both shopTableIdx and the
		/// ShopData constructor, so each call creates its own ShopData.
		/// </summary>
		public static HotDealData Convert(MyHotDealBuyList.BuyInfo info)
		{
			HotDealData hotDealData = new HotDealData() {
				shopTableIdx = info.shop_id, 
				buyCnt = info.buy_cnt, 
				shopData = new ShopData(info.shop_id)
			};
			return hotDealData;
		}
	}
}
