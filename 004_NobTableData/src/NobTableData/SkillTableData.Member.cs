/*
 * Serializable TableBase row describing one skill: name and desc strings, type and exception
 * enums, cool time, range, a camera effect type, freeze time, damage and except timing arrays,
 * bubble counters, an apply rule and option indices. The option objects, mainOption, bubbleOption
 * and the entries of options, are NonSerialized, so they are not loaded with the row and stay null
 * until other code assigns them.
 */
using System;
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class SkillTableData : TableBase {
        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public string name;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public    string    desc;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public    NobDefine.SKILL_TYPE type;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public NobDefine.SKILL_EXCEPTION_TYPE exceptionType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int           bubbleOptionIndex = 0;

        // 버블 옵션 요놈은 따로 받아 옵니다.
        [System.NonSerialized]
        public SkillOptionTableData  mainOption ;
        /// <summary>
        /// NonSerialized, so neither option object is saved or loaded with the row;
        /// bubbleOptionIndex is stored, but this class never resolves it.
        /// </summary>
        [System.NonSerialized]
        public SkillOptionTableData  bubbleOption ;
        

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float         coolTime = 0.0f;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public float         skillRange = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public DUNGEON_CAM_EFFECT_TYPE effectType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float freezeTime = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string iconName;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string effectText;

        /// <summary>
        /// damageTiming, damageRate and exceptTiming default to null; nothing here requires
        /// damageTiming and damageRate to have equal lengths.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float[]       damageTiming = null;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public float[]  damageRate = null;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float[]       exceptTiming = null;

        /// <summary>
        /// stackBubble and useBubble are bytes, so they hold only 0 to 255.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public byte             stackBubble = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public byte             useBubble = 0;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public NobDefine.SKILL_APPLY_TYPE    applyType;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public float applyValue = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string chainString;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       effectStringType = 0;

        /// <summary>
        /// Sized MAX_SKILLOPTION_COUNT on construction, but loaded data replaces the array with
        /// whatever length was stored, so its length may differ from options.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int[] optionIndex = new int[NobDefine.Constant.MAX_SKILLOPTION_COUNT];

        /// <summary>
        /// Created with MAX_SKILLOPTION_COUNT null slots; as a NonSerialized field it is not
        /// written out with the row.
        /// </summary>
        [System.NonSerialized]
        public SkillOptionTableData[] options = new SkillOptionTableData[NobDefine.Constant.MAX_SKILLOPTION_COUNT];
    }
}
