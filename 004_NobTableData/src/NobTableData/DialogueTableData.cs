/*
 * Serializable row for one dialogue line that, unlike most rows here, does not derive from
 * TableBase. It holds group and line indices, two character slots with face enums, talkChar and
 * its talk text, bubble shape, size and font size, an image name with int position plus appearance
 * and camera enums, a reset flag, an auto delay and a sound file name. Instances come either from
 * loaded data or from the six-argument constructor for lines built in code.
 */
namespace NobTableData {
    [System.Serializable]
    public class DialogueTableData {
        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public int groupIndex = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.Dialogue_Type dialogueType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int dialogueIndex = 0;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public int charIndex1 = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.Dialogue_Face_Type charFace1;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int charIndex2 = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.Dialogue_Face_Type charFace2;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int talkChar = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string talk;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.Dialogue_Bubble_Shape bubbleShape;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.Dialogue_Bubble_Size bubbleSize;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int fontSize = 0;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string atlasName;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string toonImageName;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int toonPosX = 0;
        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public int toonPosY = 0;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public NobDefine.Dialogue_Toon_Appearance_Type appearType;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public NobDefine.Dialogue_Toon_Camera_Type cameraType;

        [UnityEngine.SerializeField]
        [UnityEngine.HideInInspector]
        public bool isReset = false;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public float autoDelay = 0.0f;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        public string soundFileName;

        /// <summary>
        /// Declaring the other constructor removes C#'s implicit parameterless one, so this empty
        /// constructor keeps new DialogueTableData() available.
        /// </summary>
        public DialogueTableData() { }

        /// <summary>
        /// Sets only the type, both character indices, talkChar, talk and sound name; groupIndex,
        /// dialogueIndex, faces, bubble, font, image, camera, delay and reset fields keep their
        /// defaults of 0, false, enum zero values or null. Omitting soundName stores the default
        /// argument, so soundFileName is not null on this path.
        /// </summary>
        public DialogueTableData(
            NobDefine.Dialogue_Type in_dialogueType,
            int in_charIndex1,
            int in_charIndex2,
            int in_talkchar,
            string in_talk,
            string soundName = ""
        ) {
            this.dialogueType = in_dialogueType;
            this.charIndex1 = in_charIndex1;
            this.charIndex2 = in_charIndex2;
            this.talkChar = in_talkchar;
            this.talk = in_talk;
            this.soundFileName = soundName;
        }
    }
}
