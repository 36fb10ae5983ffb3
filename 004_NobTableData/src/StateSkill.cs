/*
 * Drives every active skill animation: SKILL1 to SKILL4 and EXSKILL. The skill's table supplies
 * hit timings, damage rates and an optional exception window. Each timing passed fires
 * ShootSkillAttack once. For player or tutorial characters, the final hit ends the dungeon's skill
 * event unless an extreme-skill camera sequence is shown. The skill effect's summon object is
 * shown or hidden by its timing window. The exception is started and ended around the window, and
 * at 99% the character retargets and idles.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateSkill : StateMachineBehaviour
{
    CharacterBase m_charBase;
    /// <summary>
    /// The skill being played, taken from the character's skill component on entry, or lazily on
    /// update if still null.
    /// </summary>
    DungeonSkillData m_curSkill;
    /// <summary>
    /// Index of the next hit to fire. It also counts how many hits have fired.
    /// </summary>
    int m_curShoot = 0;
    /// <summary>
    /// True between StartSkillException and EndSkillException, so each call happens once per
    /// window.
    /// </summary>
    bool m_isStartedException;
     
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_charBase = animator.GetComponent<CharacterBase>();
        if (null == m_charBase)
        {
            return;
        }

        m_curSkill = m_charBase.Skill.GetCurSkillData();
        // Unlike the basic attacks, counters are reset only when entry happens at exactly time 0.
        if (stateInfo.normalizedTime.Equals(0f))
        {
            m_curShoot = 0;
            m_isStartedException = false; 
        } 
    }

    /// <summary>
    /// Returns 0 when damageRate is null or has fewer entries than there are timings.
    /// </summary>
    float GetDamageRate(int index)
    {
        float[] damageRate = m_curSkill.skillData.tableData.damageRate;
        if (damageRate == null || damageRate.Length <= index)
        {
            return 0;
        }

        return damageRate[index]; 
    }

    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (null == m_charBase)
        {
            return;
        }

        if (!(m_charBase.State.Equals(CHAR_STATE.SKILL1) ||
            m_charBase.State.Equals(CHAR_STATE.EXSKILL) ||
            m_charBase.State.Equals(CHAR_STATE.SKILL2) || 
            m_charBase.State.Equals(CHAR_STATE.SKILL3) ||
            m_charBase.State.Equals(CHAR_STATE.SKILL4)))
        { 
            return;
        }

        // If the skill was unknown on entry, it is fetched again before its tables are read.
        if (null == m_curSkill)
        {
            m_curSkill = m_charBase.Skill.GetCurSkillData();
        }
        float[] eventTimeRate = m_curSkill.skillData.tableData.damageTiming;

        // exceptTiming is read as a [start, end] pair of normalized times, used only when
        // exceptionType is not None.
        float[] exceptTimeRate = m_curSkill.skillData.tableData.exceptTiming;
        
        // Before the first timing, the counter is kept at 0.
        if (stateInfo.normalizedTime < eventTimeRate[0])
        {
            m_curShoot = 0;
        }
        else
        { 
            for (int i = 0; i < eventTimeRate.Length; ++i)
            { 
                if (stateInfo.normalizedTime >= eventTimeRate[i] && m_curShoot == i)
                {
                    // The skill-event ending applies only to non-monsters or tutorial characters;
                    // monster skills never end it here.
                    if (m_charBase.IsMonster == false || m_charBase.IsTutorialCharacter)
                    {
                        // On the last hit index the skill event ends, except for EXSKILL with a
                        // camera animation and the ShowSkillEvent option on. Then OnEndSkill and
                        // EndSkillEvent are not called from here.
                        if (i >= eventTimeRate.Length - 1
                            && !(m_charBase.State.Equals(CHAR_STATE.EXSKILL)
                             && null != m_charBase.Skill.GetExtreamSkillCameraAnimation()
                             && Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowSkillEvent)))
                        {
                            DungeonManager.Instance.OnEndSkill(m_curSkill);
                            DungeonManager.Instance.EndSkillEvent();
                        }
                    }

                    // The index and last index let the receiver treat the final hit specially. The
                    // counter advances after the shot, so the next frame tests the following
                    // timing.
                    m_charBase.ShootSkillAttack(m_charBase.State, GetDamageRate(i), i, eventTimeRate.Length - 1);
                    m_curShoot++;
                }
            }
        }

        // The summon object is switched on inside [SummonStartTiming, SummonEndTiming) and
        // switched off once past the end. It is toggled only while the skill effect is active.
        Effect curSkillEff = m_charBase.Effect.GetCurSkillEffect();
        if (null != curSkillEff && curSkillEff.IsActive() && null != curSkillEff.SummonObject)
        {
            if (!curSkillEff.SummonObject.activeSelf)
            {
                if (stateInfo.normalizedTime >= curSkillEff.SummonStartTiming
                    && stateInfo.normalizedTime < curSkillEff.SummonEndTiming)
                {//소환체가 꺼져있고 이펙트 재생중이면
                    curSkillEff.SummonObject.SetActive(true);
                }
            }
            else
            {
                if (stateInfo.normalizedTime > curSkillEff.SummonEndTiming)
                {//소환체가 켜져있는데 이펙트 재생유지시간보다 지나면 (재생중)
                    curSkillEff.SummonObject.SetActive(false);
                }
            }
        }        
        
        if (!m_curSkill.skillData.tableData.exceptionType.Equals(SKILL_EXCEPTION_TYPE.None))
        {
            // The exception starts once when time enters [start, end). For exceptTiming {0.2, 0.5}
            // on a 2 s clip, the delay passed is 0.3 × 2 = 0.6 s.
            if (m_isStartedException.Equals(false)
                && exceptTimeRate[0] <= stateInfo.normalizedTime
                && exceptTimeRate[1] > stateInfo.normalizedTime)
            {
                // normalizedTime 값이 Time.DeltaTime 값에 의존적이라 
                // normalizedTime 값과 FixedUpdate에서 체크하는 갯수가 맞지 않아
                // Delay값을 normalized로 바꿀 수 없어서 강제 치환 
                // 강제 치환을 하려면 소수점 초를 normalized화 시킬 수 있어야 하는데
                // normalized화시키기 위해 전체 길이를 곱해줌
                float delay = (exceptTimeRate[1] - exceptTimeRate[0]) * stateInfo.length;

                m_charBase.Skill.StartSkillException(m_curSkill, delay);
                m_isStartedException = true; 
            }
            else if (m_isStartedException.Equals(true)
               && exceptTimeRate[1] < stateInfo.normalizedTime)
            {
                m_charBase.Skill.EndSkillException(
                    m_curSkill.skillData.tableData.exceptionType);
                m_isStartedException = false;
            }
        }
         
        // All skill states end at 99%, retargeting before IDLE.
        if (stateInfo.normalizedTime >= 0.99f)
        {
            m_charBase.SetTarget();
            m_charBase.SetState(CHAR_STATE.IDLE, true);
            return;
        }
    }
}
