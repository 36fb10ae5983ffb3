/*
 * Decides each frame what an idle character does next. Pending waypoints lead to RUN or FLY,
 * depending on the dungeon's current move type. Otherwise, while the dungeon is in PLAY, it
 * retargets if needed, tries a skill, runs toward the target if out of attack range, or picks one
 * of the two basic attacks at random.
 */
using UnityEngine;
using System.Xml.Schema;

using NobDefine;

public class StateIdle : StateMachineBehaviour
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
        if (null == m_charBase || !m_charBase.State.Equals(CHAR_STATE.IDLE))
        {
            return;
        }

        // A character can move only if it is not under a Restrict condition and is not held. The
        // same flag also gates chasing below.
        bool moveCheck = !m_charBase.Buff.IsBuffed(CHAR_CONDITION_TYPE.Restrict) && !m_charBase.IsHold;
         
        // Waypoints take priority over combat. If movement is blocked, the character falls through
        // to the combat branch instead.
        if (m_charBase.TargetPos.Count > 0 && moveCheck)
        {
            MAP_MOVE_TYPE moveType = DungeonManager.Instance.GetCurrentMoveType();

            // Move types other than RUN and FLY leave the character idle for this frame.
            if (moveType.Equals(MAP_MOVE_TYPE.RUN))
            {
                m_charBase.SetState(CHAR_STATE.RUN, true);
                return;
            }
            else if (moveType.Equals(MAP_MOVE_TYPE.FLY))
            {
                m_charBase.SetState(CHAR_STATE.FLY, true);
                return;
            }
        }
        else
        {
            // Outside DUNGEON_STATE.PLAY no targeting or attacking happens.
            if (!DungeonManager.Instance.State.Equals(DUNGEON_STATE.PLAY))
            {
                return;
            }

            if (m_charBase.TargetChar == null || m_charBase.TargetChar.IsDead(true))
            {
                if (m_charBase.PrevState.Equals(CHAR_STATE.RUN) || m_charBase.PrevState.Equals(CHAR_STATE.FLY))
                {
                    // length × normalizedTime is the seconds spent in idle. For a 2 s clip at 0.3,
                    // that is 0.6 s, above 0.5, so a character just back from running waits half a
                    // second before picking a new target.
                    if (stateInfo.length * stateInfo.normalizedTime > 0.5f)
                    {
                        m_charBase.SetTarget();
                    }
                }
                else
                {
                    m_charBase.SetTarget();
                }
            }
            

            // SetTarget may find nothing alive, so the target is checked again before acting.
            if (null == m_charBase.TargetChar || m_charBase.TargetChar.IsDead(true))
            {
                return;
            }

            // A skill that starts takes priority over moving or attacking this frame.
            if (m_charBase.TrySkill())
            {
                return;
            }

            // Out of attack range: the character chases only when allowed to move, and otherwise
            // waits in idle.
            if (!m_charBase.Movement.IsArrived(Constant.CHAR_ATTACK_DISTANCE_GAP))
            {
                // 이동조건
                if (moveCheck)
                {
                    m_charBase.SetState(CHAR_STATE.RUN, true);
                }
                return;
            }

            // While IsAttackWait is set, the character stays idle in range without attacking.
            if (m_charBase.IsAttackWait == true)
            {
                return;
            }

            // A 50% roll chooses between the two basic attacks, so successive attacks vary at
            // random.
            if(Util.GetRandomResult(50f))
            {
                m_charBase.SetState(CHAR_STATE.ATTACK1, true);
            }
            else
            {
                m_charBase.SetState(CHAR_STATE.ATTACK2, true);
            } 
        }
    }
}
