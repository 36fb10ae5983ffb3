/*
 * Handles mouse input every frame for one lobby character slot. A press whose raycast hits a
 * LobbyCharacter or InLobbyCharacter collider tied to the target model starts a touch. Dragging
 * turns the hit object around Y in step with the horizontal movement. Releasing within TOUCH_GAP
 * pixels of the press sends it OnClick. While m_downPos equals Constant.NO_POS, no touch is
 * active.
 */
using UnityEngine;
using NobDefine;

public class LobbyCharacterController : MonoBehaviour
{
    const float ROTATE_SPEED = -10;
    const float TOUCH_GAP = 10;

    GameObject m_touchOjbect;

    Camera m_camera;
    bool m_canAction;
    bool m_canRotate;

    Vector3 m_downPos;
    Vector3 m_lastPos;

    Transform m_targetModel;

    public void Init(Camera camera, bool canAction, bool canRotate, Transform targetModel)
    {
        m_downPos = Constant.NO_POS;
        m_camera = camera;
        m_canAction = canAction;
        m_canRotate = canRotate;
        m_targetModel = targetModel;

        // Sets a mip bias of -1 on the main texture of every shared material, including on
        // inactive children. The change is made on shared assets, so it affects every other user
        // of those textures.
        Renderer[] renderers = targetModel.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            if (null != renderers[i].sharedMaterials)
            {
                for (int x = 0; x < renderers[i].sharedMaterials.Length; x++)
                {
                    if (null != renderers[i].sharedMaterials[x].mainTexture)
                    {
                        renderers[i].sharedMaterials[x].mainTexture.mipMapBias = -1.0f;
                    }
                }
            }
        }
    }

    void Update()
    {
        CheckInput();
    }

    void CheckInput()
    {
        // With more than one touch the method returns at once, so that frame neither starts nor
        // ends a touch.
        if (Input.touchCount > 1)
            return;

        if (Input.GetMouseButtonDown(0))
            OnTouchDown(Input.mousePosition);
        else if (Input.GetMouseButton(0))
            OnDragging(Input.mousePosition);
        else
            OnTouchUp(Input.mousePosition);
    }

    void OnTouchDown(Vector3 pos)
    {
        // UI 버튼을 눌렀으면 리턴
        if (LobbyUIManager.Instance.IsTouchedGUI(pos, m_camera))
            return;

        RaycastHit hit;

        if (m_downPos.Equals(Constant.NO_POS)
            && Physics.Raycast(m_camera.ScreenPointToRay(pos), out hit))
        {
            // The hit must carry a lobby character component and be inside the model's hierarchy
            // or be one of its ancestors. The slot's own BoxCollider counts, because
            // LobbyCharacter parents the model under that object.
            if ((null != hit.collider.GetComponent<LobbyCharacter>()
                || null != hit.collider.GetComponent<InLobbyCharacter>())
                && null != m_targetModel
                && (hit.collider.transform.IsChildOf(m_targetModel)
                    || m_targetModel.IsChildOf(hit.collider.transform)))
            {
                m_downPos = pos;
                m_lastPos = pos;
                m_touchOjbect = hit.collider.gameObject;
            }
        }
    }

    void OnDragging(Vector3 pos)
    {
        if (!m_canRotate)
            return;


        if (m_downPos.Equals(Constant.NO_POS))
            return;

        if (null == m_touchOjbect)
            return;

        // Example: a 20 px move right with deltaTime 0.02 turns by 20 × -10 × 0.02 = -4 degrees.
        // m_lastPos is updated below so each frame uses only the new movement.
        float dis = pos.x - m_lastPos.x;
        m_touchOjbect.transform.Rotate(new Vector3(0, dis * ROTATE_SPEED * Time.deltaTime, 0));

        m_lastPos = pos;
    }

    void OnTouchUp(Vector3 pos)
    {
        if (m_canAction)
        {
            // 이동 안한경우
            if (Vector3.Distance(pos, m_downPos) <= TOUCH_GAP)
            {
                // Tap rule: a release 6 px from the press sends OnClick, while one 15 px away does
                // not.
                m_touchOjbect.SendMessage("OnClick");
            }
        }

        m_downPos = Constant.NO_POS;
        m_lastPos = Constant.NO_POS;
    }

    void OnDestroy()
    {
        m_touchOjbect = null;
        m_camera = null;
    }
}
