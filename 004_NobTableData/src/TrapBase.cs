using UnityEngine;
using System.Collections.Generic;
using NobDefine;

/// <summary>
/// A trap set by a sector: it warns for the sector's warning time, then strikes the player's team
/// inside its scope at each of its atkTime marks with its table attack, and leaves its condition
/// (whose damage over time comes from dotAtk) on whoever it hits. It removes itself after the last
/// strike.
/// </summary>
public class TrapBase : MonoBehaviour
{
    NobTableData.TrapTableData m_data;
    float m_timeScale = 1f;
    float m_leftWarningTime;
    float m_strikeTime;
    int m_atkIndex;

    public void Init(NobTableData.TrapTableData data, Vector3 pos, float warningTime)
    {
        m_data = data;
        transform.position = pos;
        m_leftWarningTime = warningTime;
        m_strikeTime = 0f;
        m_atkIndex = 0;

        DungeonManager.Instance.AddTrap(this);
    }

    public NobTableData.TrapTableData GetData()
    {
        return m_data;
    }

    public float GetLeftWarningTime()
    {
        return m_leftWarningTime;
    }

    public void SetTimeScale(float timeScale)
    {
        m_timeScale = timeScale;
    }

    public void UpdateCoroutine(float deltaTime)
    {
        deltaTime *= m_timeScale;
        if (m_leftWarningTime > 0f)
        {
            m_leftWarningTime -= deltaTime;
            return;
        }

        float[] atkTime = (null == m_data.atkTime) ? new float[0] : m_data.atkTime;
        m_strikeTime += deltaTime;
        while (m_atkIndex < atkTime.Length && m_strikeTime >= atkTime[m_atkIndex])
        {
            Strike();
            ++m_atkIndex;
        }

        if (m_atkIndex >= atkTime.Length)
        {
            DungeonManager.Instance.RemoveTrap(this);
            Destroy(gameObject);
        }
    }

    void Strike()
    {
        List<CharacterBase> charList = DungeonManager.Instance.GetMyCharList();
        for (int i = charList.Count - 1; i >= 0; --i)
        {
            CharacterBase cb = charList[i];
            if (cb.IsDead(true) || !IsInScope(cb.Position))
            {
                continue;
            }

            cb.Hitted(this, 1f);
            if (!m_data.conditionType.Equals(CHAR_CONDITION_TYPE.None) && !cb.IsDead(true))
            {
                cb.Buffed(transform.position, m_data.conditionType, m_data.durationType, m_data.conditionTime, gameObject, m_data.statRate, cb.CalculateTrapDamage(this, 1f, m_data.dotAtk), 1f);
            }
        }
    }

    /// <summary>
    /// CIRCLE: within scopeParam1 of the trap. The other scopes: a strip scopeParam1 long and
    /// scopeParam2 wide along the trap's facing.
    /// </summary>
    bool IsInScope(Vector3 pos)
    {
        Vector3 diff = new Vector3(pos.x - transform.position.x, 0f, pos.z - transform.position.z);
        if (m_data.scopeType.Equals(SKILL_SCOPE_TYPE.CIRCLE))
        {
            return diff.magnitude <= m_data.scopeParam1;
        }

        float length = Vector3.Dot(diff, transform.forward);
        return length >= 0f && length <= m_data.scopeParam1 && Mathf.Abs(Vector3.Dot(diff, transform.right)) <= m_data.scopeParam2 * 0.5f;
    }
}
