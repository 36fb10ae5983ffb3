/*
 * Serializable TableBase row holding a float range from charMinExp to charMaxExp and three float
 * rates, sumAtkRate, sumDefRate and sumHpRate, each zero unless loaded data sets it.
 */
namespace NobTableData {
    [System.Serializable]
    public class CharExpData : TableBase {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float charMinExp = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float     charMaxExp = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float sumAtkRate = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    sumDefRate = 0;
        
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    sumHpRate = 0;
    }
}
