/*
 * Serializable TableBase row for one shop product: its SHOP_TYPE, a visibility flag, a buy limit,
 * icon and name strings, an inventory type with a check value, two ITEM_TYPE fields, int and iOS
 * float prices, reward and mileage values, a mail flag, a free timer and index, per-store SKU
 * strings and retAddIndex.
 */
using NobDefine;

namespace NobTableData {    
    [System.Serializable]
    public class ShopTableData : TableBase {
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.SHOP_TYPE goodsType;

        /// <summary>
        /// isShowShop and isGetByMail both default to false on an instance made with new.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public bool isShowShop = false;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int buyMax = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string goodsIcon;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string goodsName;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.INVENTORY_TYPE InventoryType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       invenCheckValue = 0;

        /// <summary>
        /// goodsBuyType and SubType share the ITEM_TYPE enum but are separate fields that nothing
        /// here keeps in agreement.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.ITEM_TYPE goodsBuyType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.ITEM_TYPE SubType;

        /// <summary>
        /// goodsBuyValue is an int and goodsBuyValueiOS a float, so the iOS price cannot be assumed
        /// to match its unit or rounding.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int goodsBuyValue = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float goodsBuyValueiOS = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       rewardIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int getMileageValue = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public bool isGetByMail = false;   // 우편함으로 넘김.,

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float freeTime = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       freeIndex = 0;

        /// <summary>
        /// sku_android, sku_ios and sku_oneStore have no initializer and stay null unless data sets
        /// them.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string    sku_android;
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string    sku_ios;
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string    sku_oneStore;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int retAddIndex = 0;
    }
}
