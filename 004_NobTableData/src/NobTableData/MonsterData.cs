/*
 * Serializable TableBase row describing a monster: an int charIndex, its MONSTER_TYPE, a set of
 * skill slots and a per-stat rate dictionary. Each skill slot is an int index plus an int enchant;
 * sk1, sk2 and skEx also carry a cool time and a wait time as floats, while skPs1, skPs2 and
 * skAwake carry only index and enchant.
 */
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class MonsterData : TableBase {

        /// <summary>
        /// Named non-generic subclass so Unity can serialize the dictionary; it maps CHAR_STAT_TYPE
        /// keys to float rates.
        /// </summary>
        [System.Serializable]
        public class customDic : SerializableCollections.SerializableDictionary<NobDefine.CHAR_STAT_TYPE, float> {}

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          charIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public MONSTER_TYPE type;

        /// <summary>
        /// The sk1 slot lists index and enchant as ints, then cool and wait times as floats; sk2
        /// repeats the same layout in the same order.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          sk1Index = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          sk1Enchant = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float        sk1CoolTime = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float        sk1WatiTime = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          sk2Index = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          sk2Enchant = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float        sk2CoolTime = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float        sk2WatiTime = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skPs1Index = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skPs1Enchant = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skPs2Index = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skPs2Enchant = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skAwakeIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skAwakeEnchant = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skExIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int          skExEnchant = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float skExCoolTime = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float        skExWaitTime = 0.0f;

        /// <summary>
        /// statRateList has no initializer, unlike the dictionaries in other tables, so it is null
        /// on an instance made with new and only filled by loaded data.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public customDic    statRateList;
    }
}
