/*
 * Serializable TableBase row describing one character: name and asset strings, level and index
 * links, type enums, combat and movement stats, attack timing and rate arrays, face position and
 * two text strings. skillDic maps each SKILL_TYPE to an int and is the only collection created up
 * front; the arrays and strings start null on an instance made with new and get values only from
 * loaded data. Every field is serialized by Unity and hidden from the default Inspector.
 */
using NobDefine;
using System;

namespace NobTableData {
    [System.Serializable]
    public class CharTableData : TableBase {
        /// <summary>
        /// A named non-generic subclass of SerializableDictionary, the usual way to give Unity's
        /// serializer a concrete type for a generic dictionary; keys are SKILL_TYPE values and
        /// values are ints.
        /// </summary>
        [System.Serializable]
        public class customDic : SerializableCollections.SerializableDictionary<NobDefine.SKILL_TYPE, int> { }

        /// <summary>
        /// Initialized to an empty dictionary, so an instance built in code holds an empty map
        /// rather than null.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public customDic skillDic = new customDic();

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int    category   = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int    groupIndex = 0;

        /// <summary>
        /// name, modelPath, basePath and atlasName have no initializer, so they stay null until
        /// loaded data assigns them.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string name;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string modelPath;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string basePath;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string atlasName;

        /// <summary>
        /// isThrow defaults to false; like the int and float initializers below, this only matters
        /// for instances made in code.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public bool isThrow      = false;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int    value      = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int maxValue = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int maxLv = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int nextIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       wakeIndex1 = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int             wakeIndex2 = 0;

        /// <summary>
        /// mainType and subType have no initializer, so a code-built instance holds each enum's
        /// zero value.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_TYPE mainType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.CHAR_SUB_TYPE subType;

        /// <summary>
        /// maxHp, atk and def are each paired with an add-prefixed float (addHp, addAtk, addDef);
        /// dod, hit, cri and criDmg have no such partner.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float maxHp = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float addHp = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    atk = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    addAtk = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    def = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    addDef = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    dod = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    hit = 0;


        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    cri = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    criDmg = 0;

        /// <summary>
        /// aspPoint is an int while asp is a float; they are separate fields and nothing here keeps
        /// them in step.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int  aspPoint = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    asp = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float    pen = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float moveSpeed = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float  colRadius = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float mass = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float searchRange = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float attackRange = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int   coIndex = 0;

        /// <summary>
        /// collectIndexs and the four attack arrays have no initializer, so they are null on an
        /// instance made with new; nothing here ties the length of atk1Time to atk1Rate or atk2Time
        /// to atk2Rate.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int[]    collectIndexs;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float []   atk1Time;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float[]  atk2Time;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float[]  atk1Rate;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float[]  atk2Rate;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int       season = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string   desc;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int    facePositionX = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int    facePositionY = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string lobbyMent;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string bossMent;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int originValue = 0;

        /// <summary>
        /// wakenType also has no initializer and holds AWAKE_TYPE's zero value unless data sets it.
        /// </summary>
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.AWAKE_TYPE wakenType;
    }
}
