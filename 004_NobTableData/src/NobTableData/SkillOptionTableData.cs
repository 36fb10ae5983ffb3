/*
 * Serializable TableBase row describing one skill option: duration and target enums, an optional
 * scope with two float parameters, the stat or condition it affects, a referenced stat, and how it
 * grows with enchant level. referenceValue, durationTime and probability are private and reached
 * only through Set and Get methods. Each getter takes an enchant level, and growType decides which
 * one of the three grows by growRate per level while the other two return their stored value.
 */
using NobDefine;

namespace NobTableData {
    [System.Serializable]
    public class SkillOptionTableData : TableBase {
        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public NobDefine.SKILL_DURATION_TYPE durationType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.SKILL_TARGET_TYPE   targetType;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public bool isScope = false;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public NobDefine.SKILL_SCOPE_TYPE scopeType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float scopeParam1 = 0.0f;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public float scopeParam2 = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_STAT_TYPE    statType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public bool    isDecrease = false;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int     referenceTarget = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_STAT_TYPE referenceStatType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_CONDITION_TYPE conditionType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int conditionTiming = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.SKILL_GROW_TYPE growType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    growRate = 0;

        /// <summary>
        /// Private; read through GetReferenceValue, which may add enchant growth and a +1 offset on
        /// top of the stored value.
        /// </summary>
        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        private float   referenceValue = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        private float durationTime = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        private float probability = 0;

        public void SetReferenceValue(float val) {
            this.referenceValue = val;
        }

        /// <summary>
        /// Adds enchant * growRate only when growType is Value, and adds 1 whenever conditionType
        /// is None and Util.IsPercentageStat returns false for statType. Example: referenceValue
        /// 0.2, growRate 0.05, enchant 3 with Value growth gives 0.35 for a percentage stat and
        /// 1.35 otherwise; with another growType the same row gives 0.2 or 1.2.
        /// </summary>
        public float GetReferenceValue(int enchant) {
            if (this.growType.Equals(NobDefine.SKILL_GROW_TYPE.Value)) {
                if (this.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None) && !Util.IsPercentageStat(statType)) {
                    return this.referenceValue + enchant * this.growRate + 1;
                }

                return this.referenceValue + enchant * this.growRate;                
            }

            if (this.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None) && !Util.IsPercentageStat(statType)) {
                return this.referenceValue + 1;
            }

            return this.referenceValue;
        }

        public void SetDurationTime(float val) {
            this.durationTime = val;
        }

        /// <summary>
        /// Grows only when growType is Time; e.g. durationTime 5, growRate 0.5, enchant 4 gives 7,
        /// while any other growType returns 5 regardless of enchant.
        /// </summary>
        public float GetDurationTime(int enchant) {
            if (this.growType.Equals(NobDefine.SKILL_GROW_TYPE.Time)) {
                return this.durationTime + enchant * this.growRate;
            }

            return this.durationTime;
        }

        public void SetProbability(float val) {
            this.probability = val;
        }

        /// <summary>
        /// Grows only under Probability growth; no clamp is applied, so the result is unbounded in
        /// both directions as enchant and growRate change.
        /// </summary>
        public float GetProbability(int enchant) {
            if (this.growType.Equals(NobDefine.SKILL_GROW_TYPE.Probability)) {
                return this.probability + enchant * this.growRate;
            }

            return this.probability;
        }

        /// <summary>
        /// True for a stat that is not a decrease, or for a condition ordered before BuffEndIndex;
        /// this relies on enum order, so new conditions must be placed with it in mind.
        /// </summary>
        public bool IsMyTeamOption() {
            // Checked first: a set stat that is not decreasing returns true whatever the
            // condition; a decreasing stat falls through to the condition check.
            if (!this.statType.Equals(NobDefine.CHAR_STAT_TYPE.None) && this.isDecrease == false) {
                return true;
            }

            if (!this.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None) && this.conditionType < NobDefine.CHAR_CONDITION_TYPE.BuffEndIndex) {
                return true;
            }

            // Reached when both checks fail, including when statType and conditionType are both
            // None.
            return false;
        }
    }
}
