using UnityEngine;
using System.Collections.Generic;
using NobDefine;

/// <summary>
/// The skills of one team: the reservation queue that characters take their next skill from
/// (CharacterBase.TrySkill), the bubbles that finished skills stack and later skills spend, and
/// the auto check that reserves every usable skill while the team fights on its own (the enemy
/// team always, the player's team in MOVE_SKILL auto mode).
/// </summary>
public class DungeonSkillManager : MonoBehaviour
{
    const float AUTO_CHECK_TIME = 0.5f;

    DungeonManager m_dunManager;
    TEAM_TYPE m_teamType;
    List<DungeonSkillData> m_reservList;
    byte m_curBubbleCount;
    bool m_isAutoCheck;

    public byte CurBubbleCount { get { return m_curBubbleCount; } }

    public void Init(DungeonManager dunManager, TEAM_TYPE teamType)
    {
        m_dunManager = dunManager;
        m_teamType = teamType;
        m_reservList = new List<DungeonSkillData>();
        m_curBubbleCount = 0;
        m_isAutoCheck = false;
    }

    #region Reservation

    /// <summary>
    /// Reserving a skill that is already reserved cancels it.
    /// </summary>
    public void ReservationSkill(DungeonSkillData skillData)
    {
        if (m_reservList.Contains(skillData))
        {
            m_reservList.Remove(skillData);
        }
        else
        {
            m_reservList.Add(skillData);
        }

        UpdateReservUI();
    }

    public void RemoveReservationSkill(DungeonSkillData skillData)
    {
        if (m_reservList.Remove(skillData))
        {
            UpdateReservUI();
        }
    }

    public void RemoveAllReservationSkill()
    {
        m_reservList.Clear();
        UpdateReservUI();
    }

    public DungeonSkillData GetFirstReservSkillByChar(CharacterBase cb)
    {
        for (int i = 0; i < m_reservList.Count; ++i)
        {
            if (m_reservList[i].owner.Equals(cb))
            {
                return m_reservList[i];
            }
        }

        return null;
    }

    void UpdateReservUI()
    {
        if (m_teamType.Equals(TEAM_TYPE.MYTEAM) && null != m_dunManager.UIManager)
        {
            m_dunManager.UIManager.UpdateSkillReservUI(m_reservList);
        }
    }

    #endregion


    #region Bubble

    /// <summary>
    /// The skill leaves its reservation; if it costs bubbles and the team has them, they are spent
    /// and the skill gets its bubble bonus.
    /// </summary>
    public void UseSkill(DungeonSkillData skillData, bool useBubble)
    {
        m_reservList.Remove(skillData);
        UpdateReservUI();

        byte cost = skillData.skillData.tableData.useBubble;
        skillData.successUseBubble = useBubble && cost > 0 && m_curBubbleCount >= cost;
        if (skillData.successUseBubble)
        {
            m_curBubbleCount -= cost;
            if (m_teamType.Equals(TEAM_TYPE.MYTEAM))
            {
                m_dunManager.UpdateSkillBubbleUI();
            }
        }
    }

    /// <summary>
    /// A finished skill stacks its bubbles, up to MAX_BUBBLE_COUNT.
    /// </summary>
    public void AddBubble(DungeonSkillData skillData)
    {
        m_curBubbleCount = (byte)Mathf.Min(Constant.MAX_BUBBLE_COUNT, m_curBubbleCount + skillData.skillData.tableData.stackBubble);
    }

    #endregion


    #region Auto

    public void StartAutoSkillCheck()
    {
        if (!m_isAutoCheck)
        {
            m_isAutoCheck = true;
            InvokeRepeating("AutoSkillCheck", 0f, AUTO_CHECK_TIME);
        }
    }

    public void StopAutoSkillCheck()
    {
        m_isAutoCheck = false;
        CancelInvoke("AutoSkillCheck");
    }

    bool IsAuto()
    {
        return m_teamType.Equals(TEAM_TYPE.ENEMY) || Singleton<WorldData>.Instance.m_playerData.DungeonAutoType.Equals(AUTO_TYPE.MOVE_SKILL);
    }

    void AutoSkillCheck()
    {
        if (!IsAuto() || !m_dunManager.State.Equals(DUNGEON_STATE.PLAY))
        {
            return;
        }

        List<CharacterBase> charList = m_dunManager.GetTeamCharList(m_teamType);
        for (int i = 0; i < charList.Count; ++i)
        {
            List<DungeonSkillData> skillList = charList[i].Skill.GetSkillList();
            for (int j = 0; j < skillList.Count; ++j)
            {
                ReserveIfUsable(skillList[j]);
            }
        }
    }

    /// <summary>
    /// A full SP gauge reserves the character's extreme skill at once while the auto check runs.
    /// </summary>
    public void CheckSkillSP(CharacterBase cb)
    {
        if (!m_isAutoCheck || !IsAuto())
        {
            return;
        }

        List<DungeonSkillData> skillList = cb.Skill.GetSkillList();
        for (int i = 0; i < skillList.Count; ++i)
        {
            if (skillList[i].Type.Equals(SKILL_TYPE.Extreme))
            {
                ReserveIfUsable(skillList[i]);
            }
        }
    }

    void ReserveIfUsable(DungeonSkillData skillData)
    {
        if (!m_reservList.Contains(skillData) && skillData.owner.Skill.IsUsableSkill(skillData, true, true, false))
        {
            ReservationSkill(skillData);
        }
    }

    #endregion
}
