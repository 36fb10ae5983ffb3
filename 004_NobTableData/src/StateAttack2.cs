/*
 * Runs the second basic attack in the same way as the first: timings and rates come from atk2Time
 * and atk2Rate. Each timing passed fires one ShootNormalAttack while the target lives. At 99% of
 * the clip the character retargets and goes idle.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateAttack2 : StateMachineBehaviour
{
    CharacterBase m_charBase;
    int m_curShoot = 0;
    /// <summary>
    /// Ascending hit timings as fractions of the clip. Their length sets the number of hits.
    /// </summary>
    float[] m_eventTimeRate;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_charBase = animator.GetComponent<CharacterBase>();
        if (null == m_charBase)
        {
            return;
        }

        // Only a fresh or first entry resets the hit counter and reloads the timings.
        if (stateInfo.normalizedTime.Equals(0f) || null == m_eventTimeRate)
        {
            m_curShoot = 0;
            m_eventTimeRate = m_charBase.CharData.tableData.atk2Time;
        }
    }

    /// <summary>
    /// Returns 0 when atk2Rate is null or has no entry for this index, instead of throwing.
    /// </summary>
    float GetDamageRate(int index)
    {
        float[] damageRate = m_charBase.CharData.tableData.atk2Rate;

        if (damageRate == null || damageRate.Length <= index)
        {
            return 0;
        }

        return damageRate[index];
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == m_charBase)
        {
            return;
        }

        // Ignores frames where the logical state is no longer ATTACK2.
        if (!m_charBase.State.Equals(CHAR_STATE.ATTACK2))
        {
            return;
        }

        // With no target there is nothing to strike, so the attack is abandoned at once and the
        // character goes back to idle.
        if (null == m_charBase.TargetChar)
        {
            m_charBase.SetState(CHAR_STATE.IDLE, true);
            return;
        }

        if (!m_charBase.TargetChar.IsDead(true))
        {
            // Before the first timing the counter is held at 0.
            if (stateInfo.normalizedTime < m_eventTimeRate[0])
            {
                m_curShoot = 0;
            }
            else
            {
                // m_curShoot tracks the next unfired index. Several timings passed in one frame
                // each fire in order during that frame.
                for (int i = 0; i < m_eventTimeRate.Length; ++i)
                {
                    if (stateInfo.normalizedTime >= m_eventTimeRate[i] && m_curShoot == i)
                    {
                        m_curShoot++;
                        m_charBase.ShootNormalAttack(m_charBase.State, GetDamageRate(i), i, m_eventTimeRate.Length - 1);
                    }
                }
            }
        }

        // The end check runs even when the target is dead, so the attack always finishes and
        // retargets.
        if (stateInfo.normalizedTime >= 0.99f)
        {
            m_charBase.SetTarget();
            m_charBase.SetState(CHAR_STATE.IDLE, true);
            return;
        }
    }
}
