/*
 * Serializable TableBase row for one PVP league: a leagueName string, an int score band from
 * minScore to maxScore, a RubyAmount and a rewardIndex, the ints all defaulting to 0.
 */
namespace NobTableData {
    [System.Serializable]
    public class PVPLeagueInfoData : TableBase {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string leagueName;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int minScore = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int maxScore = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int RubyAmount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int rewardIndex = 0;
    }
}
