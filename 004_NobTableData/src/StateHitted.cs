/*
 * Plays the hit-reaction animation and returns the character to IDLE once 99% of the clip has
 * played. Nothing else happens during the reaction.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateHitted : StateMachineBehaviour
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

        // Frames where the logical state has already left HITTED do nothing.
        if (!m_charBase.State.Equals(CHAR_STATE.HITTED))
        {
            return;
        }

        // There is no return after SetState, but the method ends here anyway.
        if (stateInfo.normalizedTime >= 0.99f)
        {
            m_charBase.SetState(CHAR_STATE.IDLE, true);
        }
    }
}
