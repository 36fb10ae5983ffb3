/*
 * Plays the knockdown animation with a short slow-motion dip partway through. At the end it either
 * lets the buff system choose the next state or retargets, ends the dash, and returns to IDLE.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateKnockdown : StateMachineBehaviour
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
        if (null != m_charBase)
        {
            if (!m_charBase.State.Equals(CHAR_STATE.KNOCKDOWN))
            {
                // If the logical state has already left KNOCKDOWN, the animator speed is restored
                // to the character's time scale so the slow-motion dip does not linger.
                animator.speed = m_charBase.TimeScale;
                return;
            }

            // Between 34% and 38% of the clip the animator plays at 0.1 speed. Outside that window
            // it follows the character's TimeScale.
            if (0.34f <= stateInfo.normalizedTime && stateInfo.normalizedTime <= 0.38f) 
            {
                animator.speed = 0.1f;
                
            }
            else
            { 
                animator.speed = m_charBase.TimeScale; 
            }

            if (stateInfo.normalizedTime >= 0.99f)
            {
                // When UpdateStateByCondition returns true, nothing more is done here. Only a
                // false result leads to retargeting and idle.
                if (m_charBase.Buff.UpdateStateByCondition())
                {

                }
                else
                {
                    m_charBase.SetTarget();
                    // EndDashMove runs before the switch to IDLE.
                    m_charBase.Movement.EndDashMove();
                    m_charBase.SetState(CHAR_STATE.IDLE, true);
                }
                return;
            }
        }
    }
}
