/*
 * Serializable TableBase row of per-character cost values: two float experience values, plus int
 * gold amounts, indices and counts for str, combine, evol, wake, tran and sell. Fields are
 * serialized but hidden from the Inspector, and each = 0 initializer only sets the value on
 * instances made with new, because loaded data overwrites it.
 */
namespace NobTableData {
    [System.Serializable]
    public class CharCostTableData : TableBase {
        /// <summary>
        /// strExp and AddstrExp are floats while every other field here is an int, so code reading
        /// them must not assume whole numbers.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float strExp = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float AddstrExp = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int   strGold = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int combineGold = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int combineIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int combineCount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int evolIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int evolCount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int evolGold = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int wakeCount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int wakeGold = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int tranGold = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       sellGold = 0;
    }
}
