/*
 * Holds one character model in a lobby background slot. Init adds a box collider that raycasts can
 * hit. SetTargetModel loads, places and sets up the model: it keeps the existing one when the
 * model path and costume match, and otherwise replaces it and attaches a controller, shadow,
 * effect and blink component. Taps found by LobbyCharacterController arrive at OnClick and go on
 * to the manager. ShowTouchMotion and PlayLobbyIdle2 switch Animator states. Init must run before
 * SetTargetModel, because the manager and cached transform it uses are set there.
 */
using UnityEngine;
using NobTableData;

public class LobbyCharacter : MonoBehaviour
{
    const float DOUBLE_CLICK_TIME = 0.5f;
    const float TOUCH_CHECK_DISTANCE = 10;
    const int MAINLOBBY_LAYER_COUNT = 6;

    LobbyBackgroundManager m_manager;

    Transform m_transform;
    Transform m_targetModel;
    Animator m_targetAnimator;

    int m_targetCostume;
    BoxCollider m_collider;

    Quaternion m_originRot;
    CharData m_charData;

    /// <summary>
    /// Call this first; later methods use m_manager and m_transform without checking them. The
    /// collider is 2 units tall and centred 1 unit up, so it spans local y 0 to 2 above the slot's
    /// pivot.
    /// </summary>
    public void Init(LobbyBackgroundManager manager, int index)
    {
        m_manager = manager;
        m_transform = transform;
        m_targetModel = null;

        m_collider = gameObject.AddComponent<BoxCollider>();
        m_collider.center = new Vector3(0, 1, 0);
        m_collider.size = new Vector3(1, 2, 1);
    }

    /// <summary>
    /// If a model exists, it restarts from LobbyIdle with a 0.2 s crossfade, whether the slot is
    /// being shown or hidden.
    /// </summary>
    public void SetActive(bool b)
    {
        this.gameObject.SetActive(b);
        if (null != m_targetAnimator)
        {
            m_targetAnimator.CrossFade("LobbyIdle", 0.2f);
        }
    }

    public void SetOriginRotation(Quaternion rot)
    {
        m_transform.rotation = rot;
        m_originRot = rot;
    }

    public void ResetRotation()
    {
        m_transform.rotation = m_originRot;
    }

    public void SetTargetModel(CharData charData, Vector3 size)
    {
        // 이미만들어진 캐릭터이고, 코스튬이 동일한지 체크
        if (null != m_charData && null != m_targetModel &&
            m_targetModel.name.Equals(charData.tableData.modelPath) &&
            m_targetCostume.Equals(charData.costumeIndex))
        {
            m_charData = charData;
        }
        else
        {
            ClearTargetModel();
            m_charData = charData;
            // Example: modelPath "A" gives "Character/A/A". If the costume is not basic and
            // costumeIndex is 2, the path becomes "Character/A/A_2".
            string path = Util.CombineString("Character/", m_charData.tableData.modelPath, "/", m_charData.tableData.modelPath);
            if (!m_charData.GetBasicCostume()) {
                path = Util.CombineString("Character/", m_charData.tableData.modelPath, "/", m_charData.tableData.modelPath, "_", m_charData.costumeIndex.ToString());
            }

            GameObject targetObject = ResourcesLoader.InstantiateAndReAssignShader(path);
            // This uses Unity's object-to-bool test. If the load fails, the slot stays empty with
            // m_targetModel null after the clear above.
            if (!!targetObject)
            {
                LayerManager.ChangeLayers(targetObject, "LobbyBackground_Character");

                m_targetModel = targetObject.transform;
                // The instance is renamed to modelPath so the reuse check at the top of this
                // method can match it next time.
                m_targetModel.name = m_charData.tableData.modelPath;
                m_targetModel.parent = m_transform;
                m_targetModel.localPosition = Vector3.zero;
                m_targetModel.localRotation = Quaternion.Euler(Vector3.zero);
                m_targetModel.localScale = size;
                // The costume index is stored only after a successful load, so a failed load
                // cannot cause a later false reuse match.
                m_targetCostume = charData.costumeIndex;
                m_targetAnimator = m_targetModel.gameObject.GetComponent<Animator>();

                // An existing controller is reused, then pointed at the new model and at the
                // manager's camera.
                LobbyCharacterController controller = m_transform.GetComponent<LobbyCharacterController>();
                if (null == controller)
                {
                    controller = m_transform.gameObject.AddComponent<LobbyCharacterController>();
                }
                controller.Init(m_manager.m_camera, true, true, m_targetModel);

                ShadowManager.Instance.AttachChildShadow(m_targetModel, charData.tableData.colRadius, true);

                // The effect and blink components are added only if missing, then re-initialised
                // from the new table data on every load.
                LobbyCharacterEffect LobbyEffect = m_targetModel.GetComponent<LobbyCharacterEffect>();
                if (null == LobbyEffect)
                {
                    LobbyEffect = m_targetModel.gameObject.AddComponent<LobbyCharacterEffect>();
                }
                LobbyEffect.Init(charData.tableData);


                CharacterBlink blink = m_targetModel.GetComponent<CharacterBlink>();
                if (null == blink)
                {
                    blink = m_targetModel.gameObject.AddComponent<CharacterBlink>();
                }
                blink.Init(m_charData.tableData);
            }
        }
    }

    public Transform GetTargetModel()
    {
        return m_targetModel;
    }

    /// <summary>
    /// Does nothing when there is no model, so m_charData is cleared only together with a model.
    /// After destroying the model it also destroys every other child left under the slot.
    /// </summary>
    public void ClearTargetModel()
    {
        if (null != m_targetModel)
        {
            DestroyObject(m_targetModel.gameObject);
            m_targetModel = null;
            m_charData = null;

            foreach (Transform tr in m_transform)
            {
                DestroyObject(tr.gameObject);
            }
        }
    }

    /// <summary>
    /// LobbyCharacterController sends this by SendMessage when a press is released near where it
    /// started.
    /// </summary>
    public void OnClick()
    {
        m_manager.OnClickCharacter(this);
    }

    public void ShowTouchMotion(UILabel mentLabel)
    {
        if (null != m_targetModel)
        {
            // Reads animator layer 0. Touches are ignored while any state other than the two idle
            // states is playing.
            AnimatorStateInfo info = m_targetAnimator.GetCurrentAnimatorStateInfo(0);
            // 다른 모션 실행중에는 터치가 안되도록 함
            if (info.IsName("LobbyIdle") || info.IsName("LobbyIdle2"))
            {
                mentLabel.text = m_charData.tableData.lobbyMent;
                
                // 터치 효과음
                SoundManager.Instance.PlaySound(Util.CombineString("Character/", m_charData.tableData.basePath, "/", m_charData.tableData.basePath, "_LobbyVoice"));

                //터치 이펙트 표시
                m_targetModel.GetComponent<LobbyCharacterEffect>().ShowTouchEffect();

                // The idle effect is switched off before the touch motion starts.
                m_targetModel.GetComponent<LobbyCharacterEffect>().SetActiveIdleEffect(false);
                m_targetAnimator.CrossFade("LobbyTouch", 0.2f);
            }
        }
    }

    public void PlayLobbyIdle2()
    {
        if (null != m_targetModel)
        {
            // Only starts from LobbyIdle, so it never interrupts a touch motion or restarts
            // LobbyIdle2.
            if (m_targetAnimator.GetCurrentAnimatorStateInfo(0).IsName("LobbyIdle"))
            {
                m_targetAnimator.CrossFade("LobbyIdle2", 0.2f);
            }
        }
    }

    public void ShowProfile()
    {
        // After ClearTargetModel, m_charData is null and that null is what gets passed here.
        CommonMsgBox.instance.ShowCharInfoPopup(m_charData, null);
    }
}
