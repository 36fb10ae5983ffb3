/*
 * Serializable TableBase row whose only field, rewardDic, maps int keys to int values and starts
 * as an empty dictionary.
 */
namespace NobTableData {
    [System.Serializable]
    public class DayPackageTableData : TableBase {
        [System.Serializable]
        [UnityEngine.SerializeField, UnityEngine.HideInInspector] public class customDic : SerializableCollections.SerializableDictionary<int, int> { }

        [UnityEngine.SerializeField, UnityEngine.HideInInspector]
        public customDic rewardDic = new customDic();
    }
}
