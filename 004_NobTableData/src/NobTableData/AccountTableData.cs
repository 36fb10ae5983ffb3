/*
 * Serializable TableBase row of account values: an energy cap, an experience range from minExp to
 * maxExp, a rewardIndex, a SmartLocalKey string, an AC_PackageReward value and a list of
 * packageData entries. Every field is serialized by Unity but hidden from the Inspector.
 */
using System.Collections.Generic;

namespace NobTableData {
    [System.Serializable]
    public class AccountTableData : TableBase {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int maxEnergy = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int minExp = 0;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public int maxExp = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int rewardIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string SmartLocalKey;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int AC_PackageReward = 0;

        /// <summary>
        /// A nested serializable list entry; itemID, category and amount are ints that default to
        /// 0.
        /// </summary>
        [System.Serializable]
        public class packageData {
            public int itemID;
            public int category;
            public int amount;
        }

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public List<packageData> packageList;
    }
}
