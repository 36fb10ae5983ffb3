namespace NobDefine
{
	/// <summary>
	/// Stat codes run one apart from 101 to 120, and None is 0. The values are explicit, so keep
	/// them when adding stats.
	/// </summary>
	public enum CHAR_STAT_TYPE		///< 스탯종류
	{
		None = 0,
		HealthPoint = 101,
		Attack = 102,
		Defence = 103,
		Dodge = 104,
		Hit = 105,
		Critical = 106,
		IncreaseCriticalDamage = 107,
		AttackSpeed = 108,
		Penetarte = 109,
		MoveSpeed = 110,
		AttackRange = 111,
		CoolTimeRate = 112,
		IncreaseHP = 113,
		IncreaseAtk = 114,
		IncreaseDef = 115,
		IncreaseSkillDamage = 116,
		DecreaseSkillDamage = 117,
		DecreaseCritical = 118,
		DecreaseCriticalDamage = 119,
		DecreasePenetarte = 120,
	};
	public enum CHAR_TYPE
	{
		NONE,
		OFFENSE,
		DEFENSE,
		SUPPORT
	}

	public enum CHAR_SUB_TYPE
	{
		STAMINA = 1,
		DEFENCE,
		DODGE,
		BLOODSUCKING,
		ATTACKSPEED,
		CRITICAL,
		PENETARTE,
		PERFACT,
		WEAKEN,
		HEALTH,
		STRENGTHEN,
	};
	public enum CHAR_IMPROVE_TYPE
	{
		STAT = 0,
		SKILL,
	};

	/// <summary>
	/// Max is 3, the count of contribution kinds, and can size an array indexed 0 to 2.
	/// </summary>
	public enum CHAR_CONTRIBUTION
	{
		AttackDamage = 0,	// 때린 대미지
		HitDamage = 1,	// 맞은 데미지
		SendHeal = 2,
		Max = 3	
	};


	/// <summary>
	/// Codes are grouped by range: 150 to 160 ignore an immunity, 201 to 285 are buffs, and 301 to
	/// 353 are debuffs.
	/// </summary>
	public enum CHAR_CONDITION_TYPE	///< 버프/디버프
	{
		None = 0,
		// ImmuneConditionType
		IgnoreImmuneConfusiton = 150,	///< 혼란면역무시
		/// <summary>
		/// Numbered on from 150: this is 151, and IgnoreImmuneReleaseBuff is 160.
		/// </summary>
		IgnoreImmunePoisoning,			///< 중독면역무시
		IgnoreImmuneBleeding,			///< 출혈면역무시
		IgnoreImmuneElectricShock,		///< 감전면역무시
		IgnoreImmuneStun,				///< 기절면역무시
		IgnoreImmuneRestrict,			///< 구속면역무시
		IgnoreImmuneSilence,			///< 침묵면역무시
		IgnoreImmuneKnockDown,			///< 넉다운면역무시
		IgnoreImmuneDecrease,			///< 패시브 디버프면역무시
		IgnoreImmuneProvocation,		///< 도발면역무시
		IgnoreImmuneReleaseBuff,		///< 버프해제해버리는 디버프 면역무시

		// DefenseConditionType
		Unbeatable = 201,	///< 무적 
		Shield = 202,	///< 보호막 
		Reflect = 203,	///< 반사 
		DecreaseCoolTime = 204,	///< 쿨타임감소 
		ReleaseDebuff1 = 205,	///< 디버프해제(공용) 
		TeamRevive = 208,	///< 팀끼리 서로 되살림
		BloodSucking = 209,	///< 흡혈
		AddDamage = 210,	///< 공격시 데미지
		IgnoreDef = 211,
		Absorb = 212,	///< 흡혈
		Berserk2 = 213,	///< 광폭화
		AddDamage_Boss = 214,	///< 보스
		AddDamage_Defence = 215,	///< 방어형
		AddDamage_Offense = 216,	///< 공격형
		AddDamage_Support = 217,	///< 서포터
		IncreaseAtk = 218,	///< 공격력 증가
		IncreaseCri = 219,	///< 치명타 증가
		IncreaseDod = 220,	///< 회피 증가
		IncreaseHit = 221,	///< 명중 증가
		IncreasePen = 222,	///< 관통 증가
		IncreaseAsp = 223,	///< 공속 증가
		IncreaseDef = 224,	///< 방어력 증가
		IncreaseMoveSpeed = 225,	///< 이속 증가
		OwnRevive = 226,	///< 자체부활
		RecoveryDot = 227,	///< 지속회복
		IncreaseMaxHP = 228,	///< 체력 스텟 증가
		IncreaseCriDamage = 229,	///< 치명타 데미지 증가
		AddDamage_Crack = 230,	///< 균열 공격시 데미지
		AddDamage_Normal = 231,	///< 일반 몬스터 공격시 데미지
		Splash_Attacker = 232,	///< 공격자 스플래쉬
		Splash_Hitter = 233,	///< 힛  스플래쉬
		RecoveryImmediately = 234,	///< 즉시회복
		OwnImmortal = 235,	//자체 불사
		Berserk1 = 236,	///< 광폭화 
		IncreaseSp = 237,	///< Sp 회복력 증가
		TeamImmortal = 238,	///< 팀 불사
		IncreaseSkillDamage = 239,	///< 스킬 대미지 증가
		ChargeBubble = 240,	///< 우이칸 보호막
		Pvp_IncreaseAttack = 241,	///< PVP 공격 버프
		Pvp_IncreaseDefence = 242,	///< PVP 방어 버프
		Pvp_IncreaseHP = 243,	///< PVP 체력 버프
		Pve_IncreaseAttack = 244,	///< PVE 공격 버프
		Pve_IncreaseDefence = 245,	///< PVE 방어 버프
		Pve_IncreaseHP = 246,	///< PVE 체력 버프
		/// <summary>
		/// ImmunStart 247 and ImmunEnd 263 bound the immunity codes 249 to 262. New immunities
		/// belong between these markers.
		/// </summary>
		ImmunStart = 247,	///< 면역스타트
		ImmunReleaseBuff = 249, ///< 버프해제 면역
		ImmunConfusion = 250,	///< 혼란면역
		ImmunPoisoinig = 251,	///< 중독면역
		ImmunBleeding = 252,	///< 출혈면역
		ImmunElectricShock = 253,	///< 감전면역
		ImmunStun = 254,	///< 기절면역
		ImmunRestrict = 255,	///< 구속면역
		ImmunSilence = 256,	///< 침묵면역
		ImmunKnockDown = 257,	///< 넉다운면역
		ImmunDecrease = 258,	///< 패시브디버프면역
		ImmunCombine1 = 259,	///< 공속,캘타임,마속 면역
		ImmunCombine2 = 260,	///< 상태이상2개 면역
		ImmunCombine3 = 261,	///< 상태이상3개 면역
		ImmunProvocation = 262,	///< 도발면역
		ImmunEnd = 263,	///< 면역엔드
		Pvp_IncreaseDodge = 271,	///< 회피버프PVP
		Pve_IncreaseDodge = 272,	///< 회피버프PVE
		Sacrifice = 280,	///< 희생
		Anger1 = 281,	///< 화남1
		Anger2 = 282,	///< 화남2
		Rage1 = 283,	///< 분노1
		Rage2 = 284,	///< 분노2
		/// <summary>
		/// BuffEndIndex 285 sits above every buff code here, so a new buff needs a value below it
		/// to stay inside the marker.
		/// </summary>
		BuffEndIndex = 285,	///< 버프엔드
		// DebuffConditionType
		IncreaseCoolTime = 301,	///< 쿨타임증가 
		ReleaseBuff1 = 302,		///< 버프해제(공용) 
		Pulling = 303,	///< 끌어당김 
		UnableRecovery = 305,	///< 회복불가 
		Restrict = 306,	///< 구속 
		Stun = 307,	///< 기절 
		Paralysis = 308,	///< 마비 
		Sleep = 309,	///< 수면 
		Freeze = 310,	///< 동결 
		Fear = 311,	///< 공포 
		Silent = 312,	///< 침묵 
		Provocation = 313,	///< 도발 
		Confusion = 314,	///< 혼란 
		Knockback = 315,	///< 넉백 
		KnockDown = 316,	///< 넉다운 
		Poisoning = 317,	///< 중독 
		Bleeding = 318,	///< 출혈 
		ElectricShock = 319,	///< 감전 
		DecreaseAtk = 320,	///< 공격력 감소 
		DecreaseCri = 321,	///< 치명 감소 
		DecreaseDod = 322,	///< 회피 감소 
		DecreaseHit = 323,	///< 명중 감소 
		DecreasePen = 324,	///< 관통 감소 
		DecreaseAsp = 325,	///< 공속 감소 
		DecreaseDef = 326,	///< 방어력감소 
		DecreaseMoveSpeed = 327,	///< 이속 감소 
		DecreaseCriDamage = 328,	///< 치명타 대미지 감소 
		DecreaseSkillDamage = 329,	///< 스킬 대미지 감소 

		/// <summary>
		/// 350 to 353 form a separate debuff group after the plain debuffs ending at 329.
		/// </summary>
		ReleaseBuffAndDamage = 350,	///< 버프풀고대미지
		StealBuff = 351,	///< 버프훔치기
		DecreaseSP = 352,	///< SP감소
		StealSP = 353,	///< SP흡수
	};

	public enum ITEM_GRADE
	{
		/// <summary>
		/// Grades rise with value, from NONE 0 and D 1 up to SS 6, so grades compare with &lt; and
		/// &gt;.
		/// </summary>
		NONE,
		D,
		C,
		B,
		A,
		S,
		SS,
	};
	public enum ITEM_CATEGORY
	{
		/// <summary>
		/// NONE is 0. Category codes are explicit and spaced, e.g. Character 101, Goods 111, Gacha
		/// 201.
		/// </summary>
		NONE,
		Character = 101,
		Goods = 111,
		Consume = 121,
		Equip = 131,
		Stamina = 141,
		Ticket = 151,
		SubItem = 161,
		Gacha = 201,
		Item_Package = 202,
		ChoiceItem = 203,
		BuffItem = 301,
		ImproveItem = 401,
		CostumeItem = 501,
	};

	public enum ITEM_TYPE
	{
		/// <summary>
		/// Codes fall in bands by kind: goods 1 to 10, stamina and fragments 11 to 22, equipment
		/// 1201 to 1601, gacha 2011 to 2014, packages and selections 2021 to 2041, buffs 3001 to
		/// 3009, improve items 4001 to 4002.
		/// </summary>
		NONE,
		// Goods
		Ruby = 1,
		Gold = 2,
		Point_PVP = 3,
		Point_Social = 4,
		Point_Guild = 5,

		Special_Event_Mileage = 7,
		Special_Event_Coin = 8,
		Mileage = 9,
		RealMoney = 10,

		// Stamina, Count
		Stamina_Story = 11,
		Stamina_PVP = 12,
		Stamina_Daily = 13,
		Stamina_Secret = 14,
		Stamina_Raid = 15,
		Stamina_Wave = 16,
		Stamina_Tower = 17,
		Stamina_Chaos = 18,
		Stamina_Garmun = 19,
		Stamina_PowerWarfare = 20,
		SoulFragment = 21,
		HighSoulFragment = 22,

		// Equip
		Item_Skill = 1201,
		Item_EvolveATK = 1202,
		Item_EvolveDEF = 1203,
		Item_EvolveSUP = 1204,
		Item_Arousal = 1205,
		Item_Equip1 = 1301,
		Item_Equip2 = 1302,
		Item_Equip3 = 1303,
		Item_Equip4 = 1304,
		Item_Equip5 = 1305,
		Item_Equip6 = 1306,

        Item_SubEquipItem = 1601,       

		// Gacha
		Chacter_Gacha = 2011,
		Item_Gacha = 2012,
		SubItem_Gacha = 2014,	///< 액세서리 뽑기

		// Contract Bomb
		Item_Package = 2021,
		SecretDungeonRandomBox = 2022,
		Character_Select = 2031,
		Item_Select = 2032,
        SubItem_Select = 2033,
		Item_RandomBox = 2041,

		/// <summary>
		/// Suffixes give hours: 1, 3 and 24. The 24-hour codes come after both 3-hour codes, so
		/// codes do not sort by duration.
		/// </summary>
		Item_Buff_Gold1 = 3001,
		Item_Buff_Gold3 = 3002,
		Item_Buff_Exp1 = 3003,
		Item_Buff_Exp3 = 3004,
		Item_Buff_Gold24 = 3005,
		Item_Buff_Exp24 = 3006,
		Item_Buff_Honor1 = 3007,	///< 호내이띠 획득량 증가 버프1시간
		Item_Buff_Honor3 = 3008,	///< 호내이띠 획득량 증가 버프3시간
		Item_Buff_Honor24 = 3009,	///< 호내이띠 획득량 증가 버프24시간

		Normal_ImproveItem = 4001,	///< 일반 강화석
		Special_ImproveItem = 4002,	///< 특별 강화석(확률 100%) 
	};

	public enum INVENTORY_TYPE
	{
		None = 0,
		Character = 1,
		Item = 2,
		SubItem = 3,
	}	///< 창을 가지고 있는 캐릭터 슬롯에서 "어떤 창에서 이런 짓을 했는지"대한 약속

	public enum CharInven_Type
	{
		/// <summary>
		/// Implicit values from Character_Info 1 to SubWeapon 18. Blank lines do not affect
		/// numbering.
		/// </summary>
		None = 0,

		Character_Info, ///< 캐릭터정보
		Character_Enchant, ///< 캐릭터 강화
		Character_SkillEnchant,	///< 캐릭터 스킬강화
		Character_Combine, ///< 조합
		Character_Evolution, ///< 진화
		Character_Transcend,	///< 초월
		Character_Awaken,	///< 각성
		Character_AwakenChange,	///< 각성체인지
		Character_Decomposition, ///< 분해
		BloodStone_Info, ///< 블러드스톤정보
		BloodStone_Enchant,	///< 블러드스톤강화
		BloodStone_Evolution, ///< 블러드스톤진화
		BloodStone_Sell, ///< 판매
		PartyManager, ///< 출정덱관련
		Character_Convert,	///< 보유효과변경
		Character_Select,	///< 캐릭터 선택 상품

		Character_Combination,	///< 이종합성
		SubWeapon,	///< 액세서리관리
	};

	public enum CharSlot_ActionType
	{
		/// <summary>
		/// Numbering differs from CharInven_Type: Combine is 2 here and Character_Combine is 4
		/// there, so do not cast between them.
		/// </summary>
		None = 0,

		Enchant, ///강화
		Combine, ///합성
		Evolution, ///진화
		Transcend, ///초월
		Awaken, ///각성
		AwakenChange, ///각성체인지
		Party, ///출전덱관련
		Decomposition, ///분해
		SkillEnchant,	///< 스킬강화
		Convert,	///< 보유효과 변경
		Select,	///< 캐릭터 선택상품 선택
		Combination,	///< 이종합성
		LimitTranscend,	///< 한정초월
	};

	public enum COMB_INGRE_TYPE
	{
		/// <summary>
		/// Starts at 1, so an unset field holds 0, which has no name.
		/// </summary>
		FixedCharacter = 1,
		AnyCharacter,
	}

	public enum COSTUMESHOP_PERIOD_TYPE
	{
		NORMAL = 0,
		LIMIT = 1,
	};

	public enum DECK_NUM
	{
		None = 0,
		/// <summary>
		/// DECK_MAIN takes 1, so DECK_1 to DECK_5 are 2 to 6, and DECK_POWERWARFARE is 13.
		/// </summary>
		DECK_MAIN,
		DECK_1,
		DECK_2,
		DECK_3,
		DECK_4,
		DECK_5,
		GARMUN_DECK_1,                  //< 가문전 방어덱1
		GARMUN_DECK_2,                  //< 가문전 방어덱2
		DECK_FIERCEBATTLE_1,            //< 결사대전 덱1
		DECK_FIERCEBATTLE_2,            //< 결사대전 덱2
		DECK_FIERCEBATTLE_3,            //< 결사대전 덱3
		DECK_RAID,                      //< 레이드 덱
		DECK_POWERWARFARE,              //< 세력전
	}

	/// < 배틀 필드 위치 정보
	public enum DECK_POS
	{
		/// <summary>
		/// NONE 0 means no slot. FRONT to BACK are 1 to 4, and the diagonal positions are 5 to 8.
		/// </summary>
		NONE = 0,
		FRONT = 1,
		LEFT,
		RIGHT,
		BACK,
		FRONTLEFT,
		FRONTRIGHT,
		BACKLEFT,
		BACKRIGHT,
		MAX = FRONTLEFT,	///< bound of the four positions FRONT to BACK
	};

	public enum CHAT_GETPAPH
	{
		/// <summary>
		/// Implicit values run from NONE 0 to SubItem_mix 14. Indentation does not matter.
		/// </summary>
		NONE = 0						, 
		Gacha_Normal_Hero				, ///< 가챠(일반 구르미 영입)
		Gacha_High_Hero					, ///< 가챠(1회 영입)
		Gacha_High_Hero10				, ///< 가챠(10회 영입)
		Gacha_Normal_Item				, ///< 가챠(일반 무기 상자 획득)
		Gacha_High_Item					, ///< 가챠(1회 무기 상자 획득)
		Gacha_High_Item10				, ///< 가챠(11회 무기 상자 획득)
    Character_Combine	,   ///< 캐릭터 합성
    Character_Evolution	,   ///< 캐릭터 진화
    Character_Awaken	,   ///< 캐릭터 각성
	Character_Convert	,	///< 캐릭터 전환
    Item_Evolution		,   ///< 무기 진화
    PresentReceive      ,   ///< 선물함에서 아이템 획득
		SubItem_Upgrade,	///< 아이템 업그레이드
    SubItem_mix	,	///< 아이템 조합
  };	

	public enum ITEM_SET_EFFECT
	{
		None = 0,
		Attack,
		Defence,
		HealthPoint,
		IncreaseCritical,
		IncreaseAttackSpeed,
		IncreasePenetarte,
		IncreaseDodge,
		IncreaseHit,
		/// <summary>
		/// Max is an alias of IncreaseHit (8), the last effect, not a count, so a loop up to Max
		/// must include it.
		/// </summary>
		Max = IncreaseHit,
	};

	public enum CHAT_TYPE
	{
		AllChat,
		NormalChat,
		SystemChat,
		GarmunChat,
		NoticeChat,
	};


	public enum COMBINATION_TYPE
	{
		Normal = 0,
		AwakenChange = 1,
	}

	public enum COMBINATION_SUBTYPE
	{
		Special_Character = 1,
		Offence_Character = 2,
		Defence_Character = 3,
		Health_Character = 4,
		Gacha_Character = 5,
	}

	public enum AWAKE_TYPE
	{
		Not_Awaken = 0,
		PVP_Awaken,
		PVE_Awaken,
	};

	public enum EXTRA_STAGE_TYPE
	{
		None = 0,
		PVP	= 1,
		Daily,
		cleanDungeon,
		WaveDungon,
		SecretDungeon,
        ChaosDungeon,
        PowerWarfare, //가문 스토리 || 세력전 1
        ComingSoon,
		Max,
	};

	[System.Flags]
	public enum DAY_DUNGEON_FLAG
	{
		None = 0,
		ATK,
		DEF,
		SUP,
		MAX,
	}

	public enum LOBBY_POPUP_TYPE	///< 로비관련 팝업창 정의
	{
		/// <summary>
		/// Implicit values run from 1 to SecretOpenNotice 30. The members pinned at 100 to 104 keep
		/// their numbers when members are inserted above them.
		/// </summary>
		None = 0,

		//캐릭터인벤토리 관련 팝업
		Character_Enchant,	///< 강화
		Character_Transcend,///< 초월
		Character_Combine,	///< 조합
		Character_Evolution,///< 진화
		Character_Awaken,	///< 각성
		BloodStone_Enchant,	///< 블러드스톤강화
		BloodStone_Evolution,	///< 블러드스톤진화
		Skill_Enchant,	///< 스킬강화

		//보상
		Reward_Character,	///< 캐릭터
		Reward_BloodStone,	///< 블러드스톤
		Reward_Present,	///< 선물
		Reward_League,	///< 리그보상
		Reward_Rank,	///< 랭커보상
		Reward_List,	///< 보상목록

		//Shop.
		Purchase_ShopItem,	///< 상품구매
		Purchase_SlotExtend,	///< 슬롯확장

		Skill_Learn,	///< 스킬 배우기
		Skill_Change,	///< 스킬 바꾸기

		Buff_Item,	///< 버프 아이템

		Friend_Request,	///< 친구 요청
		Friend_Accept,	///< 친구 수락
		Friend_Reject,	///< 친구 거절
		Friend_Delete,	///< 친구 삭제

		Lack_Goods,		///< 재화 부족

		Nickname_Change,	///< 닉네임 변경

		Sell,	///< 판매

		App_Quit,	///< 종료

		Common_Msg,	///< 그냥 범용 msg

		Character_Improve,	///< 캐릭터 개량
		SecretOpenNotice,

        ReStart_WaveDungeon	=   100,    //<웨이브 던전 재시작 내용 팝업 추가 - 11.01.19
        ReStart_PVP	=   101,    //< PVP 시진에 PVP 룰 Upt 안내 - 12.01.12
        Refresh_FierceBattleTarget  = 102,  ///< 결사대전 정보 새로고침 - 12.02.23
        Change_PowerWarfare =   103,  ///<전력전 타입별 세부 설명 _시작전 팝업
        Costume_Purchase = 104,
	};

	public enum Dialogue_Type
	{
		None,
		Toon,
		Talk,
		Bubble,
		SoundEffect,
	};

	public enum Dialogue_Toon_Appearance_Type		///< 만화가 등장하는 방식
	{
		None = 0,
		Left,
		Right,
		Top,
		Bottom,
		Decrease,
		Increase,
	}

	public enum Dialogue_Toon_Camera_Type			///< 만화그리기 시전에 카메라에 가해지는 동작
	{
		None,
		Vibrate,
	}

	public enum Dialogue_Face_Type					///< 말하는 자의 표정
	{
		None = 0,
		Angry,
		Smile,
	}

	public enum Dialogue_Bubble_Shape				///< 말풍선에 출력되는 형태
	{
		None = 0,
		LeftBottom,
		RightBottom,
		LeftTop,
		RightTop,
		Impact,
		Black,
	}

	public enum Dialogue_Bubble_Size				///< 말풍선의 출력 크기
	{
		None = 0,
		/// <summary>
		/// Size25 to Size100 are 1 to 4, so the value is not the percent in the name.
		/// </summary>
		Size25,
		Size50,
		Size75,
		Size100,
	}

	public enum ChaosRecord_Type
	{
		None = 0,
		ChaosRank,	//< 카오스 랭크
		ChaosBattle,	//< VS 카오스 
	};	

	public enum ItemActionType
	{
		NONE,
		INVEN,	//< Inventory에서 슬롯에 눌렸을 경우.
		STRENGTHEN,
		EVOLUTION,
		SELL,
        MIX,
	};

	public enum ItemEquip_Action_Type
	{
		NONE,
		BloodStone_Equip,	///< 블러드스톤 장착
		BloodStone_Remove,	///< 블러드스톤 해제
        SubItem_Equip,		///< 액세서리 장착
        SubItem_Remove,		///< 액세서리 해제
	};

	public enum ItemFilterType
	{
		/// <summary>
		/// NONE is -1 so GRADE can be 0. An unset field therefore reads GRADE, not NONE.
		/// </summary>
		NONE = -1,
		GRADE = 0,
		ENCHANT,
		SETINDEX,
		PART,
	};

	public enum DungeonStartIdx
	{
		/// <summary>
		/// Mode bases are 1000 apart, from PVP 2001 and DAILY 3001 up to GARMUNBATTLE 9001, with
		/// STORY at 1. The 10001 to 10010 codes are rewards, per their comments.
		/// </summary>
		STORY_MODE		= 1,	///< 일반 스토리 던전
		PVP_MODE		= 2001,	///< PVP
		DAILY_MODE		= 3001,	///< 일일던전
		TOWER_MODE		= 4001,	///< 무한의탑
		WAVE_MODE		= 5001,	///< Wave 장난감 병정겜
		SECRET_MODE		= 6001,	///< 차원 균열 던전
		GUILDRAID_MODE	= 7001,	///< 가문전 레이드 던전
		CHAOS_MODE		= 8001,	///< 혼돈의 전쟁터
		GARMUNBATTLE_MODE = 9001,	///< 가문대전 던전

        Win_PowerWarFareReward = 10001, ///<세력전 승리시 보상
        Draw_PowerWarFareReward = 10002, ///< 세력전 무승부시 보상
        Lose_PowerWarFareReward = 10003, ///<세력전 패배시 보상
        Person_PowerWarFareReward = 10010, ///<세력전 개인 기여도 보상(승리/패배/무승부 상관 없음)
	}

	public enum GarmunNewsType
	{
		None = 0,
		GarmunJoin = 1,		///< 새로운 멤버가 가입(이름표기)
		GarmunOut = 2,		///< 가문을 탈퇴(이름)
		GarmunGradeUp = 3,		///< 계급 승진(이름)
		GarmunGradeDown = 4,	///< 계급 강등(이름)
		GarmunKick = 5,		///< 머저?(이름)
	}

	public enum AccountBuffType
	{
		/// <summary>
		/// Starts at 1, so 0 is not a buff type.
		/// </summary>
		PlayerSkill = 1,	///< 유저스킬
		Guild	= 2,	///< 가문
		Package	= 3,	///< 패키지상품
		Item	= 4,	///< 일반상품
		Event = 5,	///< 이벤트
	};
	
	public enum Buff_Flag
	{
		/// <summary>
		/// Each buff kind has its own bit, so several combine with |, e.g. Buff1 | Buff3 is 5.
		/// </summary>
		None = 0x00000000,		///< 스킬 적용 flag
		Buff1 = 0x00000001,		///< 가문스킬
		Buff2 = 0x00000002,		///< 패키지
		Buff3 = 0x00000004,		///< 이벤트
		Buff4 = 0x00000008,		///< 상품
	}	///<각 종류별 flag (중복 적용시)	

    public enum JoinOption
    {
        None = 0,	//아무것도
        FreeJoin = 1,	//가입 신청 없이 자유 가입
        NonFreeJoin = 2	//가입 신청 후 가입
    }

    // 던전 패시브 종류
    public enum DUNGEON_PASSIVE_TYPE
    {
        /// <summary>
        /// PlayerSkill is 0, the value of an unset passive type.
        /// </summary>
        PlayerSkill,        // 플레이 스킬
        LeaderSkill,        // 리더 스킬
        DungeonBuff,        // 장난감 전쟁 버프 & 우주 전쟁 버프
        SetBuff,            // 세력 버프
        GuildBattleBuff,	///< 가문전 버프
        PowerWarfareBuff	///< 세력전 버프
    }
}

public enum ACCEL_TYPE
{
    /// <summary>
    /// MAX is 3, the count of levels before it.
    /// </summary>
    FIRST = 0,
    SECOND,
    THIRD,

    MAX
}

public enum STAT_TYPE
{
    /// <summary>
    /// Starts at 1, so 0 has no name.
    /// </summary>
    BASE = 1,
    ADD,
};

public enum EXPLOSION_POS_TYPE
{
    TARGET_POS,
    OWNER_POS,
}

public enum EXPLOSION_TIMING_TYPE
{
    FIRST_ATTACK = 0,
    LAST_ATTACK,
    START_MOTION,
}

public enum EFFECT_POS_TYPE
{
    NONE,
    CENTER,
    LEFTHAND,
    RIGHTHAND,
    PROJECTILEPOSITION1,
    PROJECTILEPOSITION2,
    PROJECTILEPOSITION3,
    PROJECTILEPOSITION4,
    PROJECTILEPOSITION5
}

public enum CHAR_STATE
{
    IDLE,
    RUN,
    FLY,
    ATTACK1,
    ATTACK2,
    SKILL1,
    EXSKILL,
    STUN,
    WIN,
    HITTED,
    DIE,
    KNOCKDOWN,
	LOBBYIDLE,
	LOBBYTOUCH,
	REVIVE,			///< 난입에 의한 부활
	SKILLWAIT,		///< 웨이브에 의한 부활 대기
	BOSSAPPEAR,		///< 보스등장
	LOBBYIDLE2,		///< 로비 대기 2
	/// <summary>
	/// SKILL2 to SKILL4 are 18 to 20, not adjacent to SKILL1 at 5, so the skill states are not one
	/// contiguous range.
	/// </summary>
	SKILL2,
	SKILL3,
	SKILL4,
}

public enum PROJECTILE_TYPE
{
    NORMAL,
    FIXEDTARGET,
    THROUGH,
    CHAINING,
    MOVETOPOSITION
}

public enum APPEAR_EFFECT_TYPE
{
    APPEAR,
    DISAPPEAR,
}

public enum WAVE_STONE_TYPE
{
    NONE = 0,
    RED,
    BLUE,
    GREEN,
    BLACK,
	YELLOW,
}

public enum BUFFLABEL_COLOR_TYPE
{
    YELLOW,
    GREEN,
    BLUE,
    PURPLE,
}

public enum AUTO_TYPE
{
    /// <summary>
    /// MAX is 2, the count of auto modes before it.
    /// </summary>
    NONE = 0,
    MOVE_SKILL,
    MAX,
}

public enum DialogInterface
{      
    /// <summary>
    /// Values match Android's DialogInterface button constants: positive -1, negative -2, neutral
    /// -3.
    /// </summary>
    Positive = -1,  // OK 버튼
    Negative = -2,  // 취소 버튼
    Neutral = -3,   // 캔슬 버튼
};

// <pre>버튼 타입</pre>
public enum ButtonType
{
    ONEBUTTON = 0,
    TWOBUTTON = 1,
};
