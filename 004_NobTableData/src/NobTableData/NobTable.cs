using UnityEngine;
using System.Collections.Generic;

namespace NobTableData
{
	/// <summary>
	/// Public fields are already serialized by Unity, so SerializeField adds nothing to them.
	/// HideInInspector only keeps them out of the default inspector. The order of the two
	/// attributes makes no difference, and the same holds for every field in this file.
	/// </summary>
	[System.Serializable]
	public class PlayerSkillTableData : TableBase
	{
		[HideInInspector][SerializeField] public  int        NeedLevel;           //필요한 유저 레벨
		[HideInInspector][SerializeField] public  int        PreSkill1;           //선행 스킬 인덱스1
		[HideInInspector][SerializeField] public  int        PreSkill2;           //선행 스킬 인덱스2
		[HideInInspector][SerializeField] public  int        PreSkill3;           //선행 스킬 인덱스3	
		[HideInInspector][SerializeField] public  int        ChangeSkill1;        //변경할 스킬 인덱스1
		   [SerializeField][HideInInspector] public  int        ChangeSkill2;        //변경할 스킬 인덱스2	
		/// <summary>
		/// Unity stores an enum field by its underlying integer. Reordering or inserting members of
		/// PlayerSkillType would silently change the meaning of rows that are already stored,
		/// and the same applies to every enum-typed field here.
		/// </summary>
		[HideInInspector][SerializeField] public  NobDefine.PlayerSkillType Type;          //스킬의 타입
		[HideInInspector][SerializeField] public  int        ScrollAmount;        //필요한 스킬스크롤 개수
		   [SerializeField][HideInInspector] public  int        GoldAmount;          //필요한 골드량
		[HideInInspector][SerializeField] public  int        CashAmount;          //필요한 다이아 수량
	}

	[System.Serializable]
	public class ChoiceTableData : TableBase
	{
		/// <summary>
		/// The struct needs System.Serializable, or Unity drops the list's contents when it saves
		/// the asset.
		/// </summary>
		[System.Serializable]
		public struct ChoiceCharInfo
		{
			public int charIndex;
			public int level;
			public int str;
			public int transLv;
		}

		[HideInInspector][SerializeField] public NobDefine.ITEM_CATEGORY category;
		/// <summary>
		/// The initializer only guarantees a non-null list for rows built in code. Deserialized
		/// data replaces it with whatever was stored.
		/// </summary>
		[HideInInspector][SerializeField] public List<ChoiceCharInfo> list = new List<ChoiceCharInfo>();
	}

	[System.Serializable]
	public class LoadingTableData : TableBase
	{
		[SerializeField][HideInInspector] public int    type;
		[HideInInspector][SerializeField] public string loadingAtlas;
		   [SerializeField][HideInInspector] public string loadingImage;
		[SerializeField][HideInInspector] public string loadingLabel;
		[HideInInspector][SerializeField] public float  posX;
		   [SerializeField][HideInInspector] public float  posY;
	}	

	[System.Serializable]
	public class TrapTableData : TableBase
	{
		   [SerializeField][HideInInspector] public NobDefine.TRAP_TYPE      type;	
		[SerializeField][HideInInspector] public float           hit;                 //명중 증감치
		   [SerializeField][HideInInspector] public float           pen;                 //관통 증감치
		   [SerializeField][HideInInspector] public float           cri;                 //크리 증감치
		[SerializeField][HideInInspector] public float           criDmg;              //크리 데미지 증감치
		   [SerializeField][HideInInspector] public NobDefine.SKILL_SCOPE_TYPE  scopeType;           //스킬 범위 타입
		[SerializeField][HideInInspector] public float           scopeParam1;         //스킬 범위 인자1
		[SerializeField][HideInInspector] public float           scopeParam2;         //스킬 범위 인자2
		[SerializeField][HideInInspector] public float           startDistance;       //충돌용 필터
		   [SerializeField][HideInInspector] public float           atk;                 //즉발 데미지 계수
		   /// <summary>
		   /// The field has no initializer, so a row built in code holds null here until it is
		   /// filled.
		   /// </summary>
		   [SerializeField][HideInInspector] public float[]         atkTime;             //스킬 발동 시간	
		   [SerializeField][HideInInspector] public float           dotAtk;              //도트 데미지 계수
		[SerializeField][HideInInspector] public float           statRate;             //스탯 변경 계수
		[SerializeField][HideInInspector] public NobDefine.CHAR_CONDITION_TYPE conditionType;
		[SerializeField][HideInInspector] public NobDefine.SKILL_DURATION_TYPE durationType;
		[SerializeField][HideInInspector] public float conditionTime;
	}

	[System.Serializable]
	public class AttendTableData : TableBase
	{
		[SerializeField][HideInInspector] public int                     Day;           
		[SerializeField][HideInInspector] public NobDefine.ITEM_CATEGORY category;
		[SerializeField][HideInInspector] public int                     itemIndex;
		[HideInInspector][SerializeField] public int                     Amount;
		[SerializeField][HideInInspector] public int                     AttendType;
	}

	[System.Serializable]
	public class QuestTableData : TableBase
	{
		   [SerializeField][HideInInspector] public int               group;
		   [SerializeField][HideInInspector] public NobDefine.Quest_Type      type;      
		   [SerializeField][HideInInspector] public NobDefine.Quest_ActionType      terms;     //퀘스트 체크 기준
		   [SerializeField][HideInInspector] public int               termsNumber;  //퀘스트 체크 기준 보조값
		[HideInInspector][SerializeField] public int                 eventValue;   //퀘스트 이벤트를 유도한 인덱스
		   [SerializeField][HideInInspector] public string            title;        //퀘스트 제목
		[HideInInspector][SerializeField] public string              text;         //퀘스트 본문
		[HideInInspector][SerializeField] public int                 reward;       //퀘스트 보상
		   [SerializeField][HideInInspector] public int               formatType;   //퀘스트 형식
		   [SerializeField][HideInInspector] public int               nextIndex;    //다음 퀘스트 인덱스
		   [SerializeField][HideInInspector] public string            icon;         //퀘스트 알림창 아이콘의 이름 
	}

	[System.Serializable]
	public class GuildLevelData : TableBase
	{
		[HideInInspector][SerializeField] public float      maxExp;
		[HideInInspector][SerializeField] public int        guildSkill;
	}

	[System.Serializable]
	public class GuildAttendData : TableBase
	{
		[HideInInspector][SerializeField] public int        attendCount;
		   [SerializeField][HideInInspector] public int        rewardEnergy;
		   [SerializeField][HideInInspector] public int        rewardGold;
	}

	[System.Serializable]
	public class TutorialTableData : TableBase
	{
		[HideInInspector][SerializeField] public bool isSkip;
		   [SerializeField][HideInInspector] public bool isSave;
	}
	
	[System.Serializable]     
	public class HelpTableData
	{
		   [SerializeField][HideInInspector] public int   category;  
		[HideInInspector][SerializeField] public int   menu; 
		   [SerializeField][HideInInspector] public int   cafeIndex;
	}      
	      
	         
	[System.Serializable]
	public class SkillEnchantData : TableBase
	{
		   [SerializeField][HideInInspector] public int    Sk_ScrollAmount; // 스킬획득시 소비되는 스킬 스크롤
		[HideInInspector][SerializeField] public int    Sk_GoldAmount;   // 스킬 강화비용
	}
	
	// 획득한 별 정보 테이블
	[System.Serializable]
	public class StoryStarTable : TableBase
	{
		   /// <summary>
		   /// The sizes 4 set only the default for rows created in code. A deserialized row holds
		   /// whatever length was saved, so index against Length, not 4.
		   /// </summary>
		   [HideInInspector][SerializeField] public int[] SST_StarCount = new int[4]; // 필요한 스테이지 개수
		/// <summary>
		/// This array is read pairwise with SST_StarCount by index. Nothing here keeps the two the
		/// same length.
		/// </summary>
		[SerializeField][HideInInspector] public int[] SST_StarReward = new int[4]; // 스타 보상
	}
	
	[System.Serializable]
	public class AccountBuffTableData : TableBase
	{
		   [SerializeField][HideInInspector] public NobDefine.AccountBuffType buffType;
		[HideInInspector][SerializeField] public string iconName;
		[HideInInspector][SerializeField] public string buffDesc;
		[HideInInspector][SerializeField] public int value;
	}

	[System.Serializable]
	public class RewardScoreTableData
	{
		   [SerializeField][HideInInspector] public  int       RS_Group;			// 보상 그룹		
		   [SerializeField][HideInInspector] public  int       RS_PlayCount;		// 도달 단계
		   [SerializeField][HideInInspector] public  int       RS_RewCategory;	    // 보상 종류
		   [SerializeField][HideInInspector] public  int       RS_RewIndex;		    // 보상 내용
		   [SerializeField][HideInInspector] public  int       RS_RewAmount;		// 보상 양
		[HideInInspector][SerializeField] public  string    RS_RewIcon;          // 보상 아이콘 문자열
	}

	[System.Serializable]
	public class EventAttendTableData : TableBase
	{
		   [SerializeField][HideInInspector] public int    AttendType;
		/// <summary>
		/// The start date and time parts are stored as separate strings, so any comparison needs
		/// parsing first. An empty or non-numeric part is not rejected here.
		/// </summary>
		[HideInInspector][SerializeField] public string AttendStartYear;
		[HideInInspector][SerializeField] public string AttendStartMonth;
		[HideInInspector][SerializeField] public string AttendStartDay;
		   [SerializeField][HideInInspector] public string AttendStartHour;
		[HideInInspector][SerializeField] public int    AttendCategory;     
		[HideInInspector][SerializeField] public int    AttendSubType;      
		[HideInInspector][SerializeField] public int    AttendRewIndex;     
		[HideInInspector][SerializeField] public int    AttendAmount;       	
	}
	
	[System.Serializable]
	public class CollectTableData : TableBase
	{
		   [SerializeField][HideInInspector] public int   CollectRewardIndex;
		[HideInInspector][SerializeField] public int   CollectRewardAmount;
		   [SerializeField][HideInInspector] public int   LevelRewardIndex;   
		   [SerializeField][HideInInspector] public int   LevelRewardAmount;  
		[HideInInspector][SerializeField] public string NameString;        		
		   [SerializeField][HideInInspector] public int   Order; 
		   /// <summary>
		   /// The default length is 5 only for rows built in code. Saved rows may differ.
		   /// </summary>
		   [SerializeField][HideInInspector] public int[] CharGroupIndex = new int[5];             
	}
	
	[System.Serializable]
	public class AccessEventTableData : TableBase
	{
		[SerializeField][HideInInspector] public int AccessTime;
		[HideInInspector][SerializeField] public int RewCategory;
		[HideInInspector][SerializeField] public int RewIndex;
		   [SerializeField][HideInInspector] public int RewAmount;
		[SerializeField][HideInInspector] public string RewIcon;
	}
	
	[System.Serializable]
	public class AchieveEventTableData : TableBase
	{
		[SerializeField][HideInInspector] public int Quest_Type;   
		[SerializeField][HideInInspector] public int Terms;        
		[SerializeField][HideInInspector] public int TermsAmount;  
		[SerializeField][HideInInspector] public int RewCateory;   
		[SerializeField][HideInInspector] public int RewIndex;     
		   [SerializeField][HideInInspector] public int RewAmount;   
		   [SerializeField][HideInInspector] public string RewIcon;   
		[SerializeField][HideInInspector] public string TextMsg;    
	}
	
	[System.Serializable]
	public class GuildMonsterTableData : TableBase
	{
		/// <summary>
		/// long allows hit points beyond int's limit of 2,147,483,647.
		/// </summary>
		[SerializeField][HideInInspector] public long hp;		
		/// <summary>
		/// The passive and active skill arrays are parallel. Element i of passiveSkillIndex pairs
		/// with element i of passiveSkillLevel, and likewise for the four active arrays. Nothing
		/// here enforces matching lengths, and all of these arrays are null until assigned.
		/// </summary>
		[HideInInspector][SerializeField] public int[] passiveSkillIndex;	// 패시브 스킬 목록 
		[HideInInspector][SerializeField] public int[] activeSkillIndex;	// 액티브 스킬 목록 
		[HideInInspector][SerializeField] public int[] passiveSkillLevel;	// 패시브 스킬 레벨 정보 
		[HideInInspector][SerializeField] public int[] activeSkillLevel;	// 액티브 스킬 레벨 정보 
		[HideInInspector][SerializeField] public float[] activeSkillPreCoolTime;	// 액티브 스킬 선딜레이 정보 
		[HideInInspector][SerializeField] public float[] activeSkillWaitTime;	// 액티브 스킬 대기 정보 
		[HideInInspector][SerializeField] public string bossPracString;
	}
	
	[System.Serializable]
	public class GuildRaidRewardTableData : TableBase
	{
        [HideInInspector][SerializeField] public int needDamage;		// 도달하면 주는 데미지 단계
		[HideInInspector][SerializeField] public int rewardGuildPoint;	// 지급할 길드 포인트(길마가 수령 -> 길원에게 배분 가능)
	}

	[System.Serializable]
	public class CombinationTableData : TableBase
	{
		[HideInInspector][SerializeField] public int rewardIndex;			// 보상 품목
		[HideInInspector][SerializeField] public NobDefine.COMBINATION_TYPE combinationType;	// 조합 종류
		[HideInInspector][SerializeField] public NobDefine.COMBINATION_SUBTYPE[] combinationSubType;	// 조합 종류
		[HideInInspector][SerializeField] public NobDefine.ITEM_CATEGORY rewardCategory;	// 보상 종류
		[HideInInspector][SerializeField] public int coolTime;				// 보상 쿨타임
		/// <summary>
		/// goodsIndexList and goodsAmountList are read together by position. For example, element 2
		/// of the first array gives the item and element 2 of the second gives its amount. Lengths
		/// are not checked here.
		/// </summary>
		[HideInInspector][SerializeField] public int[] goodsIndexList;		// 사용되는 재료 아이템 목록
		[HideInInspector][SerializeField] public int[] goodsAmountList;	// 사용되는 재료 아이템 수량
		[HideInInspector][SerializeField] public int[] ingredientList;		// 조합에 사용되는 재료 정보
		/// <summary>
		/// order keeps the existing spreadsheet sorting intact, so keep it when rows are added or
		/// moved.
		/// </summary>
		[HideInInspector][SerializeField] public int order;					// (기존 스프릿시트 정렬이 깨지면 안되서 넣은 값)
	}

	[System.Serializable]
	public class CombIngreTableData : TableBase
	{
		[HideInInspector][SerializeField] public NobDefine.COMB_INGRE_TYPE ingredientType;			// 조합식에 사용되는 아이템 타잎
		[HideInInspector][SerializeField] public NobDefine.ITEM_CATEGORY ingredientCategory;		// 조합식에 사용되는 카테고리 타입
		[HideInInspector][SerializeField] public int ingredientGroupID;		// 조합식에 사용되는 아이템 타임세부 지정 (캐릭터 id, 탑승기 id)
		[HideInInspector][SerializeField] public int ingredientLevel;		// 조합 재료 레벨조건
		[HideInInspector][SerializeField] public int ingredientGrade;		// 조합 재료 등급조건
	}

	[System.Serializable]
	public class GuildWarFormatTableData : TableBase
	{
		/// <summary>
		/// The default length is 30 for rows made in code. A stored row keeps its saved length.
		/// </summary>
		[HideInInspector][SerializeField] public int[] BattlePosition = new int[30];
	}

	[System.Serializable]
	public class LocaleData
	{
		   [SerializeField][HideInInspector] public string      key;
		[HideInInspector][SerializeField] public List<string>  values;
	}

	[System.Serializable]
	public class GuildWarBuffData : TableBase
	{
		   [SerializeField][HideInInspector] public TEAM_TYPE team;
		[HideInInspector][SerializeField] public int area;
		/// <summary>
		/// dataGroup has no initializer and is null for rows created in code.
		/// </summary>
		[HideInInspector][SerializeField] public List<DataGroup> dataGroup; 

		[System.Serializable]
		public struct DataGroup
		{
			public NobDefine.CHAR_STAT_TYPE type;
			public float value;
			public string iconName;
		}
	}
	
	[System.Serializable]
	public class AdventureTableData
	{
		[SerializeField][HideInInspector] public int Difficulty;  // 난이도
		[HideInInspector][SerializeField] public int Time;        // 소요시간
		[HideInInspector][SerializeField] public int Success;     // 성공률
		[HideInInspector][SerializeField] public int EnergyUse;   // 에너지 소비량
		   /// <summary>
		   /// PartyMin and PartyMax are not checked against each other here.
		   /// </summary>
		   [SerializeField][HideInInspector] public int PartyMin;    // 임무 성공을 위한 파티 최소 인원
		   [SerializeField][HideInInspector] public int PartyMax;    // 파티 최대 인원
	}

	[System.Serializable] 
	public class AdventureConditionTableData : TableBase                            
	{
		/// <summary>
		/// none and max bracket the real values. Keep new members between them and never reorder
		/// them, because stored rows hold the integer value.
		/// </summary>
		public enum CONDITION_TYPE
		{
			none,
			             Char,       // 특정 캐릭
			SubType,    // 특정 속성
			max
		}
		[SerializeField][HideInInspector] public int  ConditionGroup;
		[HideInInspector][SerializeField] public CONDITION_TYPE           ConditionType; 
		/// <summary>
		/// ConditionIndex and RewardIndex are not initialized and are null for rows built in code.
		/// </summary>
		[HideInInspector][SerializeField] public List<int>    ConditionIndex; 
		[HideInInspector][SerializeField] public int  ConditionValue; 
		[HideInInspector][SerializeField] public List<int> RewardIndex;
		[HideInInspector][SerializeField] public int SuccessRewardIndex;
		[HideInInspector][SerializeField] public string NameString;
		[HideInInspector][SerializeField] public string StoryString;
	}

	[System.Serializable]
	public class CharacterImproveTableData : TableBase
	{
		[SerializeField][HideInInspector] public int group;        			// 캐릭터 그룹
		/// <summary>
		/// Per the table's own note, each group holds 10 rows with levels 1 to 10.
		/// </summary>
		[HideInInspector][SerializeField] public int level;        			// 레벨제한 : 그룹당 10개 1~10(강화1~10)
		   [SerializeField][HideInInspector] public NobDefine.CHAR_IMPROVE_TYPE type;       // 강화 종류
		/// <summary>
		/// statType is only read when the improvement targets a stat, and is ignored for skill
		/// targets.
		/// </summary>
		[HideInInspector][SerializeField] public NobDefine.CHAR_STAT_TYPE statType;   		// 강화 대상이 스탯일 경우에만 의미있는 값. 스킬종류 대상인 경우는 무시된다.
		[HideInInspector][SerializeField] public NobDefine.SKILL_TYPE skillType; 			// 스킬타입
		[HideInInspector][SerializeField] public float value;     				// 레벨에 따른 주는 효과(행과 타입에 따라 다르게 해석됨)
		   [SerializeField][HideInInspector] public int materialIndex1;	 		// 재료아이템
		[HideInInspector][SerializeField] public int materialAmount1;	 		// 재료아이템 개수
		[HideInInspector][SerializeField] public int materialIndex2;	 		// 2번  재료아이템
		[HideInInspector][SerializeField] public int materialAmount2;	 		// 2번 재료아이템 개수
		[HideInInspector][SerializeField] public string iconName;     				// 아이템 이미지 명칭
		   [SerializeField][HideInInspector] public string improveName;  				// 강화 명칭

		   [HideInInspector][SerializeField] public int growType;     				// 성장 타입 (0 : 레벨업, 1 : 경험치 등등)
		[HideInInspector][SerializeField] public int exchangeAmount1;			// 교환 재료 1개
		   [SerializeField][HideInInspector] public int exchangeAmount2;			// 교환 재료 2개
	}

	[System.Serializable]
	public class SubItemTableData : TableBase		
	{
		   /// <summary>
		   /// Both option lists start out null for rows constructed in code.
		   /// </summary>
		   [SerializeField][HideInInspector] public List<SkillOptionTableData>                  BaseSkillOptionList;        //스킬옵션(신규 고정형)
		[HideInInspector][SerializeField] public int                            UniqueTargetCharTableIndex; //고유 파츠가 지정된 캐릭터 테이블값(기존값 안되서 임시 운영용값)
		   [SerializeField][HideInInspector] public int                            UniqueTargetCharGroupIdx;   //고유 파츠가 지정된 캐릭터 그룹값
		   [SerializeField][HideInInspector] public List<SkillOptionTableData>                  UniqueSkillOptionList;      //스킬옵션(신규 고유형)

	} 

	[System.Serializable]
	public class SubItemUpgradeTableData : TableBase
	{
		   [SerializeField][HideInInspector] public int    amount;         // 강화비용 골드
		   [HideInInspector][SerializeField] public int    value;          // 강화시 추가 수치
		   [SerializeField][HideInInspector] public int    CombineValue;   // 합성 성공 수치
	}

	[System.Serializable]
	public class SubItemEnchantTableData : TableBase
	{
		   [SerializeField][HideInInspector] public int    lv;             // 무기 강화시 증가하는 부품 강화레벨
		   [SerializeField][HideInInspector] public int    amount;         // 부품 강화시 필요한 소울 양 1차 5차 컬럼으로만 사용 안쓰는 값
		   [SerializeField][HideInInspector] public int    value;          // 부품 강화시 추가되는 공격력 수치
	}

	
	[System.Serializable]
	public class BattleZoneTableData : TableBase
	{
		   [SerializeField][HideInInspector] public int index;		// 배틀존 인덱스
		   [SerializeField][HideInInspector] public int step;		// 배틀존 분류
		   [SerializeField][HideInInspector] public int match;		// 매치 개수
		   [SerializeField][HideInInspector] public int matchUp;	// 승리시 매치 획득량
		   [SerializeField][HideInInspector] public int matchDown;	// 패배시 매치 획득량
		[HideInInspector][SerializeField] public int battlePoint; 	// 배틀존 전투력 표시용
	}

	[System.Serializable]  
	public class PowerWarfareLinkTableData : TableBase
	{
		[HideInInspector][SerializeField] public List<int> linkAreas;		// 연결Area
		[HideInInspector][SerializeField] public float posX;
		[HideInInspector][SerializeField] public float posY;
	}
	
	[System.Serializable]  
	public class PowerWarfareBuffTableData : TableBase
	{
		/// <summary>
		/// These three lists are read together by position: group i gets condition type i with
		/// value i. Their lengths are not enforced here.
		/// </summary>
		[HideInInspector][SerializeField] public List<int> buffCharGroupIndexs;	
		[HideInInspector][SerializeField] public List<NobDefine.CHAR_CONDITION_TYPE> buffCharStatTypes;
		[HideInInspector][SerializeField] public List<float> buffCharStatValues;
	}
	
	[System.Serializable]
	public class SoulFragmentData : TableBase
	{
		[HideInInspector][SerializeField] public int originValue;
		[HideInInspector][SerializeField] public int grade;
		[HideInInspector][SerializeField] public bool isWaken;
		   [SerializeField][HideInInspector] public int  soulfragment;
		[HideInInspector][SerializeField] public int gold;
	}
	
	[System.Serializable]
	public class CostumeAbility
	{
		public NobDefine.CHAR_STAT_TYPE statType;
		public float value;
	}
	
	[System.Serializable]
	public class CostumeTableData : TableBase
	{
		[SerializeField][HideInInspector] public string name;
		[HideInInspector][SerializeField] public string icon;
		[HideInInspector][SerializeField] public int equipGroupIndex; // 대상 캐릭터 그룹 인덱스
		[HideInInspector][SerializeField] public NobDefine.COSTUMESHOP_PERIOD_TYPE type; // 영구, 기간제
		   [SerializeField][HideInInspector] public int grade;
		/// <summary>
		/// The initializer gives rows built in code an empty dictionary rather than null.
		/// </summary>
		[HideInInspector][SerializeField] public customDic costumeAbilityDic = new customDic();

		/// <summary>
		/// Unity cannot serialize an open generic type directly, so this concrete subclass fixes
		/// the key and value types for serialization.
		/// </summary>
		[System.Serializable]
		public class customDic : SerializableCollections.SerializableDictionary<int,CostumeAbility> { }
	}
}
