/*
 * Keeps the Buff objects on one character; Init must run first, since the list is null until then.
 * AddBuff rolls and checks immunity, then either applies a one-shot condition through ApplyOnce or
 * adds, replaces or stacks a Buff and sets the character's state. UpdateCoroutine ticks every
 * Buff, and RemoveEndedBuff then drops the ended ones, gives back the normal state and time scale,
 * and refreshes the condition effect and the boss gauge through OnChangeBuff.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

/// <summary>
/// The conditions on one character. Stat conditions feed GetBuffStatRate, which CharacterStat adds
/// to every buffed stat read; state conditions (stun, freeze, fear, knockdown) drive the
/// character's state while they last.
/// </summary>
public class CharacterBuff : MonoBehaviour
{
    CharacterBase m_charBase = null;
    List<Buff> m_buffList = null;

    public void Init(CharacterBase cb)
    {
        m_charBase = cb;
        m_buffList = new List<Buff>();
    }

    public List<Buff> GetBuffList()
    {
        return m_buffList;
    }

    /// <summary>
    /// Ended buffs that are still in the list are skipped, so a condition reads as gone from the
    /// moment End is called. Of several live matches, the oldest is returned.
    /// </summary>
    public Buff FindBuff(CHAR_CONDITION_TYPE conditionType)
    {
        for (int i = 0; i < m_buffList.Count; ++i)
        {
            if (m_buffList[i].ConditionType.Equals(conditionType) && !m_buffList[i].IsEnd)
            {
                return m_buffList[i];
            }
        }

        return null;
    }

    public bool IsBuffed(CHAR_CONDITION_TYPE conditionType)
    {
        return null != FindBuff(conditionType);
    }

    /// <summary>
    /// True while any of six conditions holds the character in place; Fear counts here too.
    /// </summary>
    public bool IsFixedByBuff()
    {
        return IsBuffed(CHAR_CONDITION_TYPE.Stun) || IsBuffed(CHAR_CONDITION_TYPE.Sleep) || IsBuffed(CHAR_CONDITION_TYPE.Freeze)
            || IsBuffed(CHAR_CONDITION_TYPE.Paralysis) || IsBuffed(CHAR_CONDITION_TYPE.Restrict) || IsBuffed(CHAR_CONDITION_TYPE.Fear);
    }

    /// <summary>
    /// Sum of the rates of the conditions that change this stat; debuffs count negative. Example:
    /// IncreaseAtk 0.2 and DecreaseAtk 0.05 give 0.15.
    /// </summary>
    public float GetBuffStatRate(CHAR_STAT_TYPE statType)
    {
        float rate = 0f;
        if (statType.Equals(CHAR_STAT_TYPE.None))
        {
            return rate;
        }

        for (int i = 0; i < m_buffList.Count; ++i)
        {
            if (Util.GetStatTypeByCondition(m_buffList[i].ConditionType).Equals(statType))
            {
                rate += m_buffList[i].IsDebuff ? -m_buffList[i].StatRate : m_buffList[i].StatRate;
            }
        }

        return rate;
    }

    /// <summary>
    /// Rolls the probability, then applies the condition: one-shot conditions act at once, the rest
    /// become a Buff.
    /// </summary>
    public void AddBuff(Vector3 impactPos, CHAR_CONDITION_TYPE conditionType, SKILL_DURATION_TYPE durationType, float durationTime, GameObject senderObj, float statRate, DamageInfo damageInfo, float probability, bool isPassive = false, bool isStack = false)
    {
        // A character that IsDead(true) takes no condition at all.
        if (conditionType.Equals(CHAR_CONDITION_TYPE.None) || m_charBase.IsDead(true))
        {
            return;
        }

        // The probability is passed times 100, so the 1f that StealBuff hands on becomes 100.
        if (!Util.GetRandomResult(probability * 100f) || IsImmune(conditionType))
        {
            return;
        }

        CharacterBase sender = FindChar(senderObj);

        if (ApplyOnce(impactPos, conditionType, senderObj, sender, statRate, damageInfo))
        {
            return;
        }

        // A condition replaces its like unless it stacks; passive ones only their owner's own, so
        // the passives of several owners add up.
        Buff buff = m_buffList.Find(b => b.ConditionType.Equals(conditionType) && b.IsPassive.Equals(isPassive) && !b.IsEnd && (!isPassive || b.GetBuffSender() == sender));
        // Stacking only adds the rate; the existing buff keeps its own remaining time.
        if (null != buff && isStack)
        {
            buff.AddStatRate(statRate);
        }
        else
        {
            if (null != buff)
            {
                // The old buff is ended and removed before the new one is added, so it is never
                // counted twice. The new Buff starts with the full duration.
                buff.End();
                m_buffList.Remove(buff);
            }

            buff = new Buff(m_charBase, sender, conditionType, durationType, durationTime, statRate, damageInfo, isPassive);
            m_buffList.Add(buff);
        }

        // Passive conditions show no label, no effect and no boss gauge icon.
        if (isPassive)
        {
            return;
        }

        m_charBase.CharUI.ShowBuffLabel(Util.GetBuffDesc(conditionType), buff.IsDebuff ? BUFFLABEL_COLOR_TYPE.PURPLE : BUFFLABEL_COLOR_TYPE.BLUE, 50, 1f, 1f);

        if (conditionType.Equals(CHAR_CONDITION_TYPE.Stun) || conditionType.Equals(CHAR_CONDITION_TYPE.Sleep))
        {
            m_charBase.SetState(CHAR_STATE.STUN);
        }
        else if (conditionType.Equals(CHAR_CONDITION_TYPE.KnockDown))
        {
            m_charBase.SetState(CHAR_STATE.KNOCKDOWN);
        }
        else if (conditionType.Equals(CHAR_CONDITION_TYPE.Freeze) || conditionType.Equals(CHAR_CONDITION_TYPE.Paralysis))
        {
            // Time scale 0 stops the character; RemoveEndedBuff sets it back to 1 once any buff is
            // removed.
            m_charBase.SetTimeScale(0f);
        }
        else if (conditionType.Equals(CHAR_CONDITION_TYPE.Fear))
        {
            m_charBase.UpdateFearPosition();
        }
        else if (conditionType.Equals(CHAR_CONDITION_TYPE.Provocation))
        {
            m_charBase.SetTarget();
        }

        // The new buff is passed on so the boss gauge can show it as newly added.
        OnChangeBuff(buff);
    }

    /// <summary>
    /// Conditions that act once and leave no buff behind. Returns false for every other condition.
    /// </summary>
    bool ApplyOnce(Vector3 impactPos, CHAR_CONDITION_TYPE conditionType, GameObject senderObj, CharacterBase sender, float statRate, DamageInfo damageInfo)
    {
        switch (conditionType)
        {
            case CHAR_CONDITION_TYPE.RecoveryImmediately:
                m_charBase.Stat.AddStat(sender, damageInfo);
                return true;

            case CHAR_CONDITION_TYPE.Knockback:
                m_charBase.Movement.StartKnockBack(senderObj, impactPos);
                return true;

            case CHAR_CONDITION_TYPE.Pulling:
                m_charBase.Movement.StartPulling(senderObj, impactPos);
                return true;

            case CHAR_CONDITION_TYPE.ReleaseBuff1:
            // ReleaseDebuff1 is the only one that passes false, so it strips debuffs; the other
            // three strip buffs.
            case CHAR_CONDITION_TYPE.ReleaseDebuff1:
            case CHAR_CONDITION_TYPE.StealBuff:
            case CHAR_CONDITION_TYPE.ReleaseBuffAndDamage:
                // The rate is the number of conditions taken off, the newest first.
                List<Buff> released = ReleaseBuff(!conditionType.Equals(CHAR_CONDITION_TYPE.ReleaseDebuff1), Mathf.RoundToInt(statRate));
                if (conditionType.Equals(CHAR_CONDITION_TYPE.StealBuff) && null != sender)
                {
                    for (int i = 0; i < released.Count; ++i)
                    {
                        // The stolen condition moves to the sender with only its remaining time
                        // and is always applied, subject to the sender's immunities. Passive buffs
                        // are never released, so they are never stolen.
                        sender.Buff.AddBuff(sender.Position, released[i].ConditionType, released[i].DurationType, released[i].LeftTime, sender.gameObject, released[i].StatRate, damageInfo, 1f);
                    }
                }
                else if (conditionType.Equals(CHAR_CONDITION_TYPE.ReleaseBuffAndDamage) && released.Count > 0)
                {
                    // Damage grows with the count removed: a resultDamage of 100 with 2 conditions
                    // released deals 200. If nothing was released, no damage is dealt.
                    damageInfo.resultDamage *= released.Count;
                    m_charBase.Stat.AddStat(sender, damageInfo);
                }
                return true;

            case CHAR_CONDITION_TYPE.DecreaseSP:
            case CHAR_CONDITION_TYPE.StealSP:
                // Example: MaxSp 200 and rate 0.25 take 50 SP. StealSP gives the sender the same
                // 50, however much SP the target actually had.
                float sp = m_charBase.Stat.MaxSp * statRate;
                m_charBase.Stat.AddSp(-sp);
                if (conditionType.Equals(CHAR_CONDITION_TYPE.StealSP) && null != sender)
                {
                    sender.Stat.AddSp(sp);
                }
                return true;
        }

        return false;
    }

    List<Buff> ReleaseBuff(bool isBuff, int count)
    {
        List<Buff> released = new List<Buff>();
        // Walks from the end of the list, where new buffs are appended, and stops once count buffs
        // are taken.
        for (int i = m_buffList.Count - 1; i >= 0 && released.Count < count; --i)
        {
            Buff buff = m_buffList[i];
            // IsDebuff != isBuff keeps only the wanted kind. While the character has
            // ImmunReleaseBuff, nothing is released.
            if (buff.IsDebuff != isBuff && !buff.IsPassive && !IsBuffed(CHAR_CONDITION_TYPE.ImmunReleaseBuff))
            {
                buff.End();
                released.Add(buff);
            }
        }

        // Besides removing the released buffs, this restores a stun or a zero time scale they were
        // holding.
        RemoveEndedBuff();
        return released;
    }

    bool IsImmune(CHAR_CONDITION_TYPE conditionType)
    {
        switch (conditionType)
        {
            case CHAR_CONDITION_TYPE.Confusion: return IsBuffed(CHAR_CONDITION_TYPE.ImmunConfusion);
            case CHAR_CONDITION_TYPE.Poisoning: return IsBuffed(CHAR_CONDITION_TYPE.ImmunPoisoinig);
            case CHAR_CONDITION_TYPE.Bleeding: return IsBuffed(CHAR_CONDITION_TYPE.ImmunBleeding);
            case CHAR_CONDITION_TYPE.ElectricShock: return IsBuffed(CHAR_CONDITION_TYPE.ImmunElectricShock);
            case CHAR_CONDITION_TYPE.Stun: return IsBuffed(CHAR_CONDITION_TYPE.ImmunStun);
            case CHAR_CONDITION_TYPE.Restrict: return IsBuffed(CHAR_CONDITION_TYPE.ImmunRestrict);
            case CHAR_CONDITION_TYPE.Silent: return IsBuffed(CHAR_CONDITION_TYPE.ImmunSilence);
            case CHAR_CONDITION_TYPE.KnockDown: return IsBuffed(CHAR_CONDITION_TYPE.ImmunKnockDown);
            case CHAR_CONDITION_TYPE.Provocation: return IsBuffed(CHAR_CONDITION_TYPE.ImmunProvocation);
        }

        return false;
    }

    CharacterBase FindChar(GameObject obj)
    {
        if (null == obj)
        {
            return null;
        }

        // Searches both teams, 0 and 1. An object found on neither yields null, and then the steal
        // conditions give the sender nothing.
        for (int t = 0; t < 2; ++t)
        {
            List<CharacterBase> list = DungeonManager.Instance.GetTeamCharList((TEAM_TYPE)t);
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].gameObject == obj)
                {
                    return list[i];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// A stun or a freeze that ends gives the character back its normal state, unless another
    /// condition still holds it.
    /// </summary>
    public bool UpdateStateByCondition()
    {
        if (IsBuffed(CHAR_CONDITION_TYPE.Stun) || IsBuffed(CHAR_CONDITION_TYPE.Sleep))
        {
            m_charBase.SetState(CHAR_STATE.STUN);
            return true;
        }

        // Fear moves the character again on each call while it lasts.
        if (IsBuffed(CHAR_CONDITION_TYPE.Fear))
        {
            m_charBase.UpdateFearPosition();
            return true;
        }

        return false;
    }

    public void UpdateCoroutine(float deltaTime)
    {
        for (int i = 0; i < m_buffList.Count; ++i)
        {
            m_buffList[i].UpdateCoroutine(deltaTime);
        }

        // Removal runs after every buff has ticked, so the list does not change while it is being
        // walked.
        RemoveEndedBuff();
    }

    public void RemoveAllTimeBuff()
    {
        for (int i = 0; i < m_buffList.Count; ++i)
        {
            // Only BUFF_INFINITE buffs survive, passive or not.
            if (!m_buffList[i].DurationType.Equals(SKILL_DURATION_TYPE.BUFF_INFINITE))
            {
                m_buffList[i].End();
            }
        }

        RemoveEndedBuff();
    }

    void RemoveEndedBuff()
    {
        bool isRemoved = false;
        // Walks backwards so that RemoveAt does not shift an index that has not been checked yet.
        for (int i = m_buffList.Count - 1; i >= 0; --i)
        {
            if (m_buffList[i].IsEnd)
            {
                m_buffList.RemoveAt(i);
                isRemoved = true;
            }
        }

        // With nothing removed, state and effects are left alone; a dead character is not given
        // back a state.
        if (!isRemoved || m_charBase.IsDead(true))
        {
            return;
        }

        // STUN goes back to IDLE only when neither Stun nor Sleep is left.
        if (m_charBase.State.Equals(CHAR_STATE.STUN) && !IsBuffed(CHAR_CONDITION_TYPE.Stun) && !IsBuffed(CHAR_CONDITION_TYPE.Sleep))
        {
            m_charBase.SetState(CHAR_STATE.IDLE);
        }

        // The scale is reset on any removal while it is 0, not only when a Freeze or Paralysis
        // ends. During a skill event it is left at 0.
        if (m_charBase.TimeScale.Equals(0f) && !DungeonManager.Instance.IsSkillEvent())
        {
            m_charBase.SetTimeScale(1f);
        }

        // Null means no icon pops in; the gauge just redraws the current list.
        OnChangeBuff(null);
    }

    void OnChangeBuff(Buff newBuff)
    {
        // The effect is rebuilt from the whole list, ended buffs included when called from
        // AddBuff.
        m_charBase.Effect.ShowConditionEffect(m_buffList);

        // Only the boss has a gauge, so other characters skip the UI update.
        if (m_charBase.Equals(DungeonManager.Instance.Boss))
        {
            DungeonManager.Instance.UIManager.UpdateBossBuff(newBuff);
        }
    }
}
