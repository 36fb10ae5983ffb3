/*
 * Serializable TableBase row for a rank band: category is a DungeonStartIdx enum, minRank and
 * maxRank bound the band, type, RubyAmount and rewardIndex are ints, and msg holds a text string
 * that stays null unless data sets it.
 */
namespace NobTableData {
    [System.Serializable]
    public class RewardRankingData : TableBase {
        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public NobDefine.DungeonStartIdx category;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int minRank = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int maxRank = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int type = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int RubyAmount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int rewardIndex = 0;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public string msg;
    }
}
