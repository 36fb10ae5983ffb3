/*
 * Serializable TableBase row naming one CHAR_STAT_TYPE with a float statValue and an isBestValue
 * flag that defaults to false.
 */
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class ItemOptionTableData : TableBase {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_STAT_TYPE statType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float     statValue = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public bool    isBestValue = false;
    }
}
