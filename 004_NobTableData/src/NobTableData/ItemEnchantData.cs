/*
 * Serializable TableBase row of enchant values: an int grade and strengthen level, an int expMax
 * and a float increaseAbility.
 */
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class ItemEnchantData : TableBase {
        /// <summary>
        /// grade has no initializer, but as an int it is 0 either way.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int grade;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int strengthen = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int expMax = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float increaseAbility = 0;
    }
}
