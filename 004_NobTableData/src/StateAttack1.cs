/*
 * Runs a character's first basic attack from inside its animator state. On entry it caches the
 * CharacterBase and loads the per-hit timings from the character's table data. On each update it
 * fires one hit through ShootNormalAttack every time the clip's normalized time passes the next
 * timing, using a damage rate from the same table. Near the end of the clip it picks a new target
 * and returns the character to IDLE.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateAttack1 : StateMachineBehaviour
{
    CharacterBase m_charBase;
    int m_curShoot = 0;
    /// <summary>
    /// Normalized clip times at which hits fire. The loop assumes they are ascending, so {0.3, 0.6}
    /// means one hit at 30% and one at 60% of the clip.
    /// </summary>
    float[] m_eventTimeRate;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_charBase = animator.GetComponent<CharacterBase>();
        if (null == m_charBase)
        {
            return;
        }

        // Hit data is reset only on a fresh or first entry; a later re-entry partway through keeps
        // the previous counter.
        if (stateInfo.normalizedTime.Equals(0f) || null == m_eventTimeRate)
        {
            m_curShoot = 0;
            m_eventTimeRate = m_charBase.CharData.tableData.atk1Time;
        }
    }

    /// <summary>
    /// Returns the table rate for this hit index. If the rate array is missing or shorter than the
    /// timing array, it returns 0, so the hit still fires but with a zero rate.
    /// </summary>
    float GetDamageRate(int index)
    {
        float[] damageRate = m_charBase.CharData.tableData.atk1Rate;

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

        // Updates act only while the character's logical state is ATTACK1, so frames where the
        // animator is still in this state after SetState has moved on do nothing.
        if (!m_charBase.State.Equals(CHAR_STATE.ATTACK1))
        {
            return;
        }

        if(null == m_charBase.TargetChar)
        {
            m_charBase.SetState(CHAR_STATE.IDLE, true);
            return;
        }

        // Hits fire only while the target is alive. If the target dies mid-swing, the remaining
        // hits are skipped, but the clip still plays to the end check below.
        if (!m_charBase.TargetChar.IsDead(true))
        {
            if (stateInfo.normalizedTime < m_eventTimeRate[0])
            {
                m_curShoot = 0;
            }
            else
            {
                // Requiring m_curShoot == i makes each index fire once and in order. With timings
                // {0.3, 0.6}, a frame that jumps from 0.2 to 0.65 fires both hits, because the
                // counter is incremented before index 1 is tested.
                for (int i = 0; i < m_eventTimeRate.Length; ++i)
                {
                    if (stateInfo.normalizedTime >= m_eventTimeRate[i] && m_curShoot == i)
                    {
                        m_curShoot++;
                        // Passes the hit index and the last index (Length - 1), so the receiver
                        // can tell which hit is the final one.
                        m_charBase.ShootNormalAttack(m_charBase.State, GetDamageRate(i), i, m_eventTimeRate.Length - 1);
                    }
                }
            }
        }

        // At 99% of the clip, SetTarget picks a new target before the switch to IDLE.
        if (stateInfo.normalizedTime >= 0.99f)
        {
            m_charBase.SetTarget();
            m_charBase.SetState(CHAR_STATE.IDLE, true);
            return;
        }
    }
}
