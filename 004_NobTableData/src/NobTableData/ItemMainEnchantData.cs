/*
 * Serializable TableBase row with the same strengthen, expMax and increaseAbility fields as
 * ItemEnchantData, but without a grade.
 */
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class ItemMainEnchantData : TableBase {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       strengthen = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int expMax = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float increaseAbility = 0;
    }
}
