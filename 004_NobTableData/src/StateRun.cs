/*
 * Moves a character toward its waypoints. While chasing, it abandons the run if the target dies
 * and gives skills a chance to interrupt. On arrival it either picks a new flee point under Fear
 * or clears the path and goes idle.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateRun : StateMachineBehaviour
{
    CharacterBase m_charBase;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_charBase = animator.GetComponent<CharacterBase>();
        if (null == m_charBase)
        {
            return;
        }
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.RUN))
        {
            return;
        }

        // Target checks apply only when chasing a target; plain waypoint runs skip them.
        if (m_charBase.TargetChar != null)
        {
            if (m_charBase.TargetChar.IsDead(true))
            {
                // EndMove stops movement before the switch to IDLE, so the character does not keep
                // sliding.
                m_charBase.Movement.EndMove();
                m_charBase.SetState(CHAR_STATE.IDLE, true);
                return;
            }

            // A skill can fire mid-run; if one starts, movement handling stops for this frame.
            if (m_charBase.TrySkill())
            {
                return;
            }
        }

        // Arrival uses a zero gap, meaning the waypoint itself.
        if (m_charBase.Movement.IsArrived(0f))
        {
            // Under Fear the character keeps fleeing by choosing a new position instead of
            // stopping.
            if (m_charBase.Buff.IsBuffed(CHAR_CONDITION_TYPE.Fear))
            {
                m_charBase.UpdateFearPosition(); 
            } 
            else
            {
                // Waypoints are cleared so Idle does not immediately send the character running
                // again.
                m_charBase.TargetPos.Clear();
                m_charBase.Movement.EndMove();
                m_charBase.SetState(CHAR_STATE.IDLE, true);
                return;
            }
        }
    }
}
