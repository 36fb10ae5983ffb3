using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The dungeon camera. In the follow states it frames the living target characters from the
/// sector's camera offset (camPosX/Y/Z, kept in m_followGapX/Y/Z), widening the view between
/// MIN_CAM_FOV and MAX_CAM_FOV as they spread. The effect states close in on one character: the
/// boss at its entrance, a skill's owner, the last one hit; an extreme skill runs on the hero's
/// own camera animation and ends the skill event when it is over. The highlight camera draws the
/// "Highlight" layer over the darkened scene.
/// </summary>
public class DungeonCamManager : MonoBehaviour
{
    const float FOLLOW_SPEED = 3f;
    const float FOV_SPEED = 2f;
    const float FOV_PER_SPREAD = 2f;

    public float MIN_CAM_FOV = 25f;
    public float MAX_CAM_FOV = 45f;
    public float m_followGapX;
    public float m_followGapY;
    float m_followGapZ;
    float m_targetGapY = 1f;

    DungeonManager m_dunManager;
    Transform m_transform;
    Camera m_camera;
    Camera m_highlightCamera;
    Renderer m_dark;

    DUNGEON_CAM_STATE m_state;
    List<CharacterBase> m_targetList = new List<CharacterBase>();
    CharacterBase m_focusChar;
    Transform m_exCamera;

    float m_vibrateTime;
    float m_vibratePower;
    Vector3 m_vibrateAxis;

    public void Init(DungeonManager dunManager)
    {
        m_dunManager = dunManager;
        m_transform = transform;
        m_camera = GetComponent<Camera>();
        m_highlightCamera = m_transform.FindChild("HighlightCamera").GetComponent<Camera>();
        m_dark = m_transform.FindChild("Dark").GetComponent<Renderer>();
        SetDark(false, 0f, null);
        UpdateFollowGap();
    }

    public Camera GetCurCamera()
    {
        return m_camera;
    }

    public Camera GetHightlightCamera()
    {
        return m_highlightCamera;
    }

    public DUNGEON_CAM_STATE GetState()
    {
        return m_state;
    }

    public void SetState(DUNGEON_CAM_STATE state)
    {
        m_state = state;
    }

    public void SetFollowStateForced()
    {
        m_state = DUNGEON_CAM_STATE.FOLLOW;
        m_exCamera = null;
        UpdateCamera(0f, true);
    }

    #region Target

    public void SetTargetList(List<CharacterBase> myList, List<CharacterBase> enemyList)
    {
        m_targetList = new List<CharacterBase>(myList);
        m_targetList.AddRange(enemyList);
    }

    public void AddTarget(CharacterBase cb)
    {
        if (!m_targetList.Contains(cb))
        {
            m_targetList.Add(cb);
        }
    }

    public void RemoveTarget(CharacterBase cb)
    {
        m_targetList.Remove(cb);
    }

    /// <summary>
    /// The offset of the current sector's camera, as the map table gives it.
    /// </summary>
    public void UpdateFollowGap()
    {
        NobTableData.MapSectorData sectorData = m_dunManager.MapManager.GetMapInfo().sectorDic[m_dunManager.MapManager.GetCurSectorIndex()];
        m_followGapX = sectorData.camPosX;
        m_followGapY = sectorData.camPosY;
        m_followGapZ = sectorData.camPosZ;
    }

    public void SetTargetGapY(float gapY)
    {
        m_targetGapY = gapY;
    }

    #endregion


    #region Effect

    public void ShowViewPortZoomEffect()
    {
        m_camera.fieldOfView = MAX_CAM_FOV;
    }

    public void StartNormalSkill(DungeonSkillData skillData, CharacterBase owner)
    {
        m_focusChar = owner;
        m_state = DUNGEON_CAM_STATE.NORMALSKILL;
    }

    public void StartExtremeSkill(DungeonSkillData skillData, CharacterBase owner)
    {
        m_focusChar = owner;
        m_state = DUNGEON_CAM_STATE.EXTREMESKILL;

        Animation ani = owner.Skill.GetExtreamSkillCameraAnimation();
        if (null != ani)
        {
            m_exCamera = ani.transform;
            ani.Play();
            StartCoroutine(WaitExtremeCamera(ani, skillData));
        }
    }

    /// <summary>
    /// The hit timings leave the end of an extreme skill with a camera animation to the camera.
    /// </summary>
    IEnumerator WaitExtremeCamera(Animation ani, DungeonSkillData skillData)
    {
        yield return null;
        while (null != ani && ani.isPlaying)
        {
            yield return null;
        }

        m_exCamera = null;
        if (m_dunManager.IsCurrentSkill(skillData))
        {
            m_dunManager.OnEndSkill(skillData);
            m_dunManager.EndSkillEvent();
        }
    }

    /// <summary>
    /// Closes in on the character that fell last for zoomTime plus keepTime, then follows again.
    /// </summary>
    public IEnumerator SetLastAttack(float zoomTime, float keepTime, CharacterBase cb)
    {
        m_focusChar = cb;
        m_state = DUNGEON_CAM_STATE.LASTATTACK;
        yield return new WaitForSeconds(zoomTime + keepTime);

        if (m_state.Equals(DUNGEON_CAM_STATE.LASTATTACK))
        {
            m_state = DUNGEON_CAM_STATE.FOLLOW;
        }
    }

    public void SkillVibrate(Effect effect)
    {
        if (effect.VibrateTime > 0f)
        {
            Vibrate(effect.VibrateTime, true, true, true, effect.VibratePower);
        }
    }

    public void Vibrate(float time, bool x, bool y, bool z, float power)
    {
        m_vibrateTime = time;
        m_vibratePower = power;
        m_vibrateAxis = new Vector3(x ? 1f : 0f, y ? 1f : 0f, z ? 1f : 0f);
    }

    /// <summary>
    /// The dark screen dims everything but the "Highlight" layer, which the highlight camera draws
    /// on top.
    /// </summary>
    public void SetDark(bool b, float alpha, CharacterBase skillChar)
    {
        m_dark.gameObject.SetActive(b);
        m_dark.material.color = new Color(0f, 0f, 0f, alpha);
        m_highlightCamera.enabled = b;
    }

    public void SetClipDaitance(float near, float far)
    {
        m_camera.nearClipPlane = near;
        m_camera.farClipPlane = far;
    }

    #endregion


    #region Update

    public void UpdateCoroutine(float deltaTime)
    {
        UpdateCamera(deltaTime, false);
    }

    void UpdateCamera(float deltaTime, bool isDirect)
    {
        if (m_state.Equals(DUNGEON_CAM_STATE.EXTREMESKILL) && null != m_exCamera)
        {
            m_transform.position = m_exCamera.position;
            m_transform.rotation = m_exCamera.rotation;
        }
        else
        {
            Vector3 center;
            float spread;
            GetFrame(out center, out spread);

            Vector3 lookPos = center + Vector3.up * m_targetGapY;
            Vector3 camPos = center + new Vector3(m_followGapX, m_followGapY, m_followGapZ);
            float fov = Mathf.Clamp(MIN_CAM_FOV + spread * FOV_PER_SPREAD, MIN_CAM_FOV, MAX_CAM_FOV);

            float t = isDirect ? 1f : Mathf.Clamp01(deltaTime * FOLLOW_SPEED);
            m_transform.position = Vector3.Lerp(m_transform.position, camPos, t);
            m_transform.LookAt(lookPos);
            m_camera.fieldOfView = isDirect ? fov : Mathf.Lerp(m_camera.fieldOfView, fov, Mathf.Clamp01(deltaTime * FOV_SPEED));
        }

        if (m_vibrateTime > 0f)
        {
            m_vibrateTime -= deltaTime;
            m_transform.position += Vector3.Scale(m_vibrateAxis, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * m_vibratePower;
        }

        m_highlightCamera.fieldOfView = m_camera.fieldOfView;
    }

    /// <summary>
    /// The effect states frame their one character; the others frame every living, shown target.
    /// </summary>
    void GetFrame(out Vector3 center, out float spread)
    {
        center = m_transform.position - new Vector3(m_followGapX, m_followGapY, m_followGapZ);
        spread = 0f;

        CharacterBase focus = null;
        if (m_state.Equals(DUNGEON_CAM_STATE.BOSSEFFECT) || m_state.Equals(DUNGEON_CAM_STATE.WAVEBOSSEFFECT))
        {
            focus = m_dunManager.Boss;
        }
        else if (m_state.Equals(DUNGEON_CAM_STATE.NORMALSKILL) || m_state.Equals(DUNGEON_CAM_STATE.EXTREMESKILL) || m_state.Equals(DUNGEON_CAM_STATE.LASTATTACK))
        {
            focus = m_focusChar;
        }

        if (null != focus)
        {
            center = focus.Position;
            return;
        }

        List<Vector3> posList = new List<Vector3>();
        for (int i = 0; i < m_targetList.Count; ++i)
        {
            CharacterBase cb = m_targetList[i];
            if (null != cb && cb.gameObject.activeSelf && !cb.IsDead(true))
            {
                posList.Add(cb.Position);
            }
        }

        if (posList.Count <= 0)
        {
            return;
        }

        center = Vector3.zero;
        for (int i = 0; i < posList.Count; ++i)
        {
            center += posList[i];
        }

        center /= posList.Count;
        for (int i = 0; i < posList.Count; ++i)
        {
            spread = Mathf.Max(spread, Vector3.Distance(center, posList[i]));
        }
    }

    #endregion
}
