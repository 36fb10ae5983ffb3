/*
 * Plays a boss entrance animation. When the clip nears its end, it asks DungeonManager to show the
 * boss-appear UI and returns the boss to IDLE.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateBossAppear : StateMachineBehaviour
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

        // Only acts while the character's logical state is BOSSAPPEAR.
        if (!m_charBase.State.Equals(CHAR_STATE.BOSSAPPEAR))
        {
            return;
        }
        
        // Both calls run in the same frame the clip reaches 99%; the state change to IDLE keeps
        // this from repeating.
        if (stateInfo.normalizedTime >= 0.99f)
        {
            DungeonManager.Instance.StartBossAppearUI();
            m_charBase.SetState(CHAR_STATE.IDLE, true);
            return;
        }
    }
}
