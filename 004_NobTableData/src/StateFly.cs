/*
 * Ends flying movement. When the movement component reports arrival, it clears the waypoints and
 * returns the character to IDLE.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateFly : StateMachineBehaviour
{
    CharacterBase m_charBase;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_charBase = animator.GetComponent<CharacterBase>();
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.FLY))
        {
            return;
        }

        // A gap of 0 asks for arrival at the destination itself, not within attack range.
        if (m_charBase.Movement.IsArrived(0f))
        {
            // Clearing TargetPos matters because Idle starts RUN or FLY again whenever waypoints
            // remain.
            m_charBase.TargetPos.Clear();
            m_charBase.SetState(CHAR_STATE.IDLE, true);
            return;
        }
    }
}
