/*
 * Plays the revive animation. On entry it clears the target and waypoints. Once the clip reaches
 * 99% and no skill event is running, it restores the character's UI, SP, HP bar and extreme skill,
 * shows a revive label and effect, and returns to IDLE.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateRevive : StateMachineBehaviour
{
    CharacterBase m_charBase; 
    
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_charBase = animator.GetComponent<CharacterBase>();
        if (null == m_charBase)
        {
            return;
        }

        // The revived character starts without a target or path, like a fresh spawn.
        m_charBase.TargetChar = null;
        m_charBase.TargetPos.Clear();
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!m_charBase.State.Equals(CHAR_STATE.REVIVE) )
        {
            return;
        }

        if (stateInfo.normalizedTime >= 0.99f)
        {
            // During a skill event the finish is put off. Each later frame at or past 99% checks
            // again, so the revive completes once the event ends.
            if (!DungeonManager.Instance.IsSkillEvent())
            {
                m_charBase.CharUI.SetActive(true);
                m_charBase.Stat.ResetSp();
                m_charBase.CharUI.UpdateHP(false);
                m_charBase.Skill.ResetExtremeSkill();
                // The label is the localized text "UiText_174", shown in green with the given size
                // and timing values.
                m_charBase.CharUI.ShowBuffLabel(LanguageManager.GetText("UiText_174"), BUFFLABEL_COLOR_TYPE.GREEN, 50, 1f, 1f);
                m_charBase.SetState(CHAR_STATE.IDLE, true);

                // The effect is spawned at the character's position. EffectAutoDestroy is attached
                // so the spawned object is cleaned up by that component.
                GameObject obj = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/B_Revival");
                obj.AddComponent<EffectAutoDestroy>();

                obj.transform.position = m_charBase.Position;
            } 
        }
    }
}
