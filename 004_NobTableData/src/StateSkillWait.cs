/*
 * Holds a character in SKILLWAIT. It caches the CharacterBase and checks the state but never
 * transitions, so the character stays here until something calls SetState on it.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateSkillWait : StateMachineBehaviour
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

        // There is nothing to do after this check, so the method ends with or without a match.
        if (!m_charBase.State.Equals(CHAR_STATE.SKILLWAIT))
        {
            return;
        }
    }
}
