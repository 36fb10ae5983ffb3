/*
 * Plays a lobby touch reaction and, once it is nearly done, cross-fades the animator back to its
 * lobby idle state without involving any character logic.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateLobbyTouch : StateMachineBehaviour
{
    CharacterBase m_charBase;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (stateInfo.normalizedTime >= 0.99f)
        {
            // CrossFade names the target state by string and blends over 0.2 normalized time.
            animator.CrossFade("LobbyIdle", 0.2f);
            return;
        }
    }
}
