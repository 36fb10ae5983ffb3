/*
 * Holds a stunned character. It caches the CharacterBase and checks for STUN each frame but makes
 * no transition, so leaving the stun depends on a SetState call on the character.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateStun : StateMachineBehaviour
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

        // The method ends after this check whatever its result.
        if (!m_charBase.State.Equals(CHAR_STATE.STUN))
        {
            return;
        }
    }
}
