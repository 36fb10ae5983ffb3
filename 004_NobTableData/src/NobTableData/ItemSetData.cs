/*
 * Serializable TableBase row for an item set entry: an int index and count, the CHAR_STAT_TYPE it
 * affects, a float increaseAbilityRate and a float descriptionString.
 */
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class ItemSetData : TableBase {
        /// <summary>
        /// index has no initializer; as an int it is 0 on instances made with new.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int                      index;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int                      count = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_STAT_TYPE statType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float increaseAbilityRate = 0;
        
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    descriptionString = 0;
    }
}
