using UnityEngine;
using NobDefine;

/// <summary>
/// One condition on a character: its type, how long it lasts and how strong it is. Dot buffs apply
/// their DamageInfo once per DOT_SKILL_DELAY; a shield keeps its StatRate as the amount it can
/// still absorb.
/// </summary>
public class Buff
{
    CharacterBase m_owner;
    CharacterBase m_sender;
    DamageInfo m_damageInfo;
    float m_statRate;
    float m_leftTime;
    float m_dotTime;
    bool m_isEnd;

    public CHAR_CONDITION_TYPE ConditionType { get; private set; }
    public SKILL_DURATION_TYPE DurationType { get; private set; }
    public float DurationTime { get; private set; }
    public float LeftTime { get { return m_leftTime; } }
    public float StatRate { get { return m_statRate; } }
    public bool IsPassive { get; private set; }

    // Codes above BuffEndIndex are debuffs.
    public bool IsDebuff { get { return ConditionType > CHAR_CONDITION_TYPE.BuffEndIndex; } }
    public bool IsEnd { get { return m_isEnd; } }

    public Buff(CharacterBase owner, CharacterBase sender, CHAR_CONDITION_TYPE conditionType, SKILL_DURATION_TYPE durationType, float durationTime, float statRate, DamageInfo damageInfo, bool isPassive)
    {
        m_owner = owner;
        m_sender = sender;
        ConditionType = conditionType;
        DurationType = durationType;
        DurationTime = durationTime;
        IsPassive = isPassive;
        m_damageInfo = damageInfo;
        m_leftTime = durationTime;
        m_dotTime = Constant.DOT_SKILL_DELAY;

        // A shield absorbs the amount its skill worked out; without one the rate is the amount.
        m_statRate = (conditionType.Equals(CHAR_CONDITION_TYPE.Shield) && damageInfo.resultDamage > 0f) ? damageInfo.resultDamage : statRate;
    }

    public CharacterBase GetBuffSender()
    {
        return m_sender;
    }

    public void AddStatRate(float rate)
    {
        m_statRate += rate;
    }

    /// <summary>
    /// The hit's negative resultDamage is taken off the shield; the shield ends once it is used up.
    /// </summary>
    public void DecreaseShieldAmount(DamageInfo damageInfo)
    {
        m_statRate += damageInfo.resultDamage;
        if (m_statRate <= 0f)
        {
            m_statRate = 0f;
            m_isEnd = true;
        }
    }

    public void End()
    {
        m_isEnd = true;
    }

    public void UpdateCoroutine(float deltaTime)
    {
        if (m_isEnd || DurationType.Equals(SKILL_DURATION_TYPE.BUFF_INFINITE))
        {
            return;
        }

        if (DurationType.Equals(SKILL_DURATION_TYPE.BUFF_DOT))
        {
            m_dotTime -= deltaTime;
            if (m_dotTime <= 0f)
            {
                m_dotTime += Constant.DOT_SKILL_DELAY;
                m_owner.Stat.AddStat(m_sender, m_damageInfo);
            }
        }

        m_leftTime -= deltaTime;
        if (m_leftTime <= 0f)
        {
            m_isEnd = true;
        }
    }
}
