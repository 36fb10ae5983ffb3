/*
 * Serializable row for a purchasable package that does not derive from TableBase and instead
 * carries its own package_id. It holds a shop reference, a package type, daily and total purchase
 * limits, first and daily reward ids, a daily buff id, one product code per store, two price
 * fields and prev and next package ids.
 */
namespace NobTableData {
    [System.Serializable]
    public class PackageInfoTableData {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int package_id = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int ref_shop_id = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int package_type = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int max_daily = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int first_reward = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int daily_reward = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int daily_buff = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int buy_max = 0;

        /// <summary>
        /// product_id, product_id_ios and product_id_onestore are separate strings with no
        /// initializer, so any not set by data stay null.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string product_id;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string product_id_ios; // ios 상품코드

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string product_id_onestore;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int buy_value = 0;
        /// <summary>
        /// buy_value_iOS is a float while buy_value is an int, so the two prices cannot be assumed
        /// to share a unit or rounding.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float buy_value_iOS = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int prev_package = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int next_package = 0;

    }
}
