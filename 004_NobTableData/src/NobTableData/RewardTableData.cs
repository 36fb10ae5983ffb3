/*
 * Serializable TableBase row for one reward entry: a mapIndex, an item category and itemIndex, an
 * amount range from minAmount to maxAmount, an int type and a float probability. All numeric
 * fields start at 0 and category at its enum zero value.
 */
namespace NobTableData {
    [System.Serializable]
    public class RewardTableData : TableBase {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int mapIndex = 0;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public NobDefine.ITEM_CATEGORY category;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int itemIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int minAmount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int maxAmount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int type = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float probability = 0;
    }
}
