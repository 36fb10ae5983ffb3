/*
 * Serializable TableBase row describing one item: category, type, grade and inventory enums, gold
 * and cash prices, one stat with its float value, int indices setIndex, upgradeIndex, buffIndex
 * and retIndex, an enchantPoint and OptionAmount, and name, desc and icon strings.
 */
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class ItemTableData : TableBase {
        /// <summary>
        /// The four enum fields have no initializer, so they hold each enum's zero value until data
        /// sets them.
        /// </summary>
        [UnityEngine.SerializeField, UnityEngine.HideInInspector]
        public NobDefine.ITEM_CATEGORY category;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.ITEM_TYPE type;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.ITEM_GRADE grade;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.INVENTORY_TYPE inventoryType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int                      buyGold = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int                      buyCash = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int                      sellGold = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_STAT_TYPE statType;

        /// <summary>
        /// statValue is a float paired with statType, so a row carries exactly one stat here.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float     statValue = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       setIndex = 0;

        /// <summary>
        /// name, desc and iconName start as string.Empty, so unlike most string fields in these
        /// tables they are not null on an instance made with new.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string    name = string.Empty;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string desc = string.Empty;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int upgradeIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int enchantPoint = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int buffIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int retIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int OptionAmount = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string iconName = string.Empty;
    }
}
