/*
 * Serializable TableBase row pairing an ActIndex with a list of reward indices that starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace NobTableData {
    [System.Serializable]
    public class ActInfoData : TableBase {
        [UnityEngine.SerializeField, UnityEngine.HideInInspector]
        public int ActIndex;
        [UnityEngine.SerializeField, UnityEngine.HideInInspector]
        public List<int> rewardIdxList = new List<int>();
    }
}
