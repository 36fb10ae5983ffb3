/*
 * Unity-serializable row types for the game's data tables: a shared base that carries the row key,
 * map rows, and the sector and wave records nested inside them. Each map row holds a dictionary of
 * sectors keyed by int. Each sector holds a dictionary of waves, and each wave holds an int-to-int
 * dictionary, so one map row carries its whole sector, wave and monster layout. Every field is
 * marked SerializeField and HideInInspector, so Unity stores it in the asset but does not draw it
 * in the default Inspector.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using static noblesse.Define;

namespace NobTableData
{
    /// <summary>
    /// Row types derive from this class so that TableChunk.getDic can build a lookup keyed by the
    /// row's own index.
    /// </summary>
    [System.Serializable]
    public class TableBase
    {
        /// <summary>
        /// This is the key TableChunk uses for every row. Two rows of one table with the same value
        /// make getDic throw when the dictionary is built, so the value must be unique within its
        /// table.
        /// </summary>
        [SerializeField, HideInInspector]
        public int tableIndex;
    }

    //맵정보
    [System.Serializable]
    public class MapInfoData : TableBase
    {
        /// <summary>
        /// Strings start as string.Empty rather than null, so a row built with new can be read
        /// without null checks before any data is assigned.
        /// </summary>
        [SerializeField, HideInInspector]
        public string  mapName = string.Empty;              //맵명
        [SerializeField, HideInInspector]
        public string  mapPath = string.Empty;                // 경로
        [SerializeField, HideInInspector]
        public string  sceneName = string.Empty;     // 씬명
        [SerializeField, HideInInspector]
        public int     nextIndex;              // 다음 인덱스
		[SerializeField, HideInInspector]
		public int	   BossIndex;
        [SerializeField, HideInInspector]
        public int     prevIndex;              // 이전맵 인덱스
      
		
        [SerializeField, HideInInspector]
        public DungeonMode mode;               // 던전모드
        [SerializeField, HideInInspector]
        public int     groupIndex;             // 그룹인덱스
        [SerializeField, HideInInspector]
        public int     stageIndex;             // 스테이지 인덱스
        [SerializeField, HideInInspector]
        public int     dialogueType;           // 대화표시타입 (카메라)
        [SerializeField, HideInInspector]
        public int     startDialogue;          // 스테이지 시작 대사
        [SerializeField, HideInInspector]
        public int     endDialogue;            // 스테이지 종료 대사
        
        [SerializeField, HideInInspector]
        public int     boxID_1;                 // 첫 획득 보물상자
        [SerializeField, HideInInspector]
        public int     boxID_2;                 // 두번 획득 보물상자
        [SerializeField, HideInInspector]
        public int     boxID_3;                 // 세번 획득 보물상자
        [SerializeField, HideInInspector]
        public int     boxID_4;                 // 네번 획득 보물상자
        [SerializeField, HideInInspector]
        public int     boxReward_1;            // 첫 획득 보물상자
        [SerializeField, HideInInspector]
        public int     boxReward_2;            // 두번 획득 보물상자
        [SerializeField, HideInInspector]
        public int     boxReward_3;            // 세번 획득 보물상자
        [SerializeField, HideInInspector]
        public int     boxReward_4;            // 네번 획득 보물상자
        [SerializeField, HideInInspector]
        public int EvolutionReward;
        [SerializeField, HideInInspector]
        public int EvolutionRewardCount;

        [SerializeField, HideInInspector]
        public int     energyUse;              // 사용 체력
        [SerializeField, HideInInspector]
        public int     rewardAccountExp;       // 보상 계정 경험치
        [SerializeField, HideInInspector]
        public int     rewardCharacterExp;     // 보상 캐릭터 경험치
        [SerializeField, HideInInspector]
        public int     rewardGold;             // 보상 골드
        [SerializeField, HideInInspector]
        public int     rewardIndex;            // 보상 아이템 0 없음
        [SerializeField, HideInInspector]
        public int     rewardAmount;           // 보상 아이템 개수
        [SerializeField, HideInInspector]
        public int	   rewardAddIndex;
        [SerializeField, HideInInspector]
        public int     monsterAmount;          // 몬스터 마리 수
        [SerializeField, HideInInspector]
        public NobDefine.MAP_MOVE_TYPE moveType;  // 맵이동 타입        
        [SerializeField, HideInInspector]
        public int     stageIconCover;
        [SerializeField, HideInInspector]
        public bool showBossIcon;
        [SerializeField, HideInInspector]
        public int     point;                  // 위치값 (월드맵 위치)
        [SerializeField, HideInInspector]
        public string  mapPosPath = string.Empty;
        /// <summary>
        /// The top of the nesting: sector number maps to MapSectorData, and each of those holds its
        /// own wave dictionary. It is created empty per row, so rows never share one instance.
        /// </summary>
        [SerializeField, HideInInspector]
        public customDic  sectorDic = new customDic();  // 스테이지 섹터 정보
        [SerializeField, HideInInspector]
        public int     dummyLevel = 99;
        [SerializeField, HideInInspector]
        public List<int> dummyList = new List<int>();
        [SerializeField, HideInInspector]
        public string  stageTitle = string.Empty;
        [SerializeField, HideInInspector]
        public string  stageStory = string.Empty;
        [SerializeField, HideInInspector]
        public string  nextMapPath = string.Empty;
        [SerializeField, HideInInspector]
        public string  nextSceneName = string.Empty;

        /// <summary>
        /// A concrete, non-generic subclass of the generic dictionary. It gives Unity a closed type
        /// it can serialize as a field. The same pattern repeats in each class below with different
        /// value types.
        /// </summary>
        [Serializable]
        public class customDic : SerializableCollections.SerializableDictionary<int, MapSectorData> { }
    }

    //맵 섹터 정보
    [System.Serializable]
    public class MapSectorData
    {
        [SerializeField, HideInInspector]
        public int mapIndex;
        [SerializeField, HideInInspector]
        public int sectorIndex;
        [SerializeField, HideInInspector]
        public float camPosX = -9f;
        [SerializeField, HideInInspector]
        public float camPosY = 8f;
        [SerializeField, HideInInspector]
        public float camPosZ = 10f;
        [SerializeField, HideInInspector]
        public float sectorPosY;
        [SerializeField, HideInInspector]
        public float trapDelay = 10f;
        /// <summary>
        /// This list has no initializer, unlike the other collections here, so on an instance
        /// created with new it is null until it is assigned or deserialized.
        /// </summary>
        [SerializeField, HideInInspector]
        public List<int> trapList;
        [SerializeField, HideInInspector]
        public int trapRegenAmount = 1;         // 재생성 함정 숫자
        [SerializeField, HideInInspector]
        public float frontDelay;
        [SerializeField, HideInInspector]
        public float warningTime = 2f;          // 경고 시간
        /// <summary>
        /// This holds the second level of nesting: wave key maps to MapWaveData. It starts empty
        /// for each sector.
        /// </summary>
        [SerializeField, HideInInspector]
        public customDic waveDic = new customDic();     // 웨이브 리스트

        [Serializable]
        public class customDic : SerializableCollections.SerializableDictionary<int, MapWaveData> { }
    }

    //맵 웨이브 정보
    [System.Serializable]
    public class MapWaveData
    {
        [SerializeField, HideInInspector]
        public int waveIdx;
        [SerializeField, HideInInspector]
        public NobDefine.WAVE_TYPE type;
        [SerializeField, HideInInspector]
        public int typeValue;
        [SerializeField, HideInInspector]
        public int monLevel = 1;
        /// <summary>
        /// This is the innermost level: an int key maps to an int value, stored in the concrete
        /// customDic subclass declared below.
        /// </summary>
        [SerializeField, HideInInspector]
        public customDic monList = new customDic();     // 몬스터 리스트

        /// <summary>
        /// This closed int-to-int type lets Unity serialize monList.
        /// </summary>
        [Serializable]
        public class customDic : SerializableCollections.SerializableDictionary<int, int> { }

    }
}
