/*
 * Plays the death animation. On entry it drops the character's target and pending path. Once 95%
 * of the clip has played, it removes the character exactly once.
 */
using UnityEngine;
using System.Xml.Schema;

using System.Collections.Generic; 
using NobDefine;

public class StateDie : StateMachineBehaviour
{
    CharacterBase m_charBase;

    bool m_isRemove;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_charBase = animator.GetComponent<CharacterBase>();

        // Clearing the target and path on entry stops other logic from steering a dead character.
        m_charBase.TargetChar = null;
        m_charBase.TargetPos.Clear();

        m_isRemove = false;
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.DIE))
        {
            return;
        }
        
        // The update keeps running after 95%, so m_isRemove makes Remove run only on the first
        // qualifying frame.
        if (stateInfo.normalizedTime >= 0.95f && m_isRemove == false)
        {
            m_isRemove = true;
            m_charBase.Remove();
        }
    }
}
