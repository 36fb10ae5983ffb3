using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Round display of the guild battle: the fierce battle display plus each team's second deck,
/// waiting in a sub group ("MyTeamSub", "EnemyTeamSub") until it comes into the fight.
/// </summary>
public class UIGuildPVP : UIFierceBattle
{
	Dictionary<TEAM_TYPE, UIPvpSlot[]> m_subSlotList = new Dictionary<TEAM_TYPE, UIPvpSlot[]>();

	GameObject GetSubGroup(TEAM_TYPE teamType)
	{
		return m_transform.FindChild(teamType.Equals(TEAM_TYPE.MYTEAM) ? "MyTeamSub" : "EnemyTeamSub").gameObject;
	}

	/// <summary>
	/// The waiting deck shows its characters without health bars.
	/// </summary>
	public void SetSubGroup(TEAM_TYPE teamType, List<CharData> charList)
	{
		UIPvpSlot[] slots;
		if (!m_subSlotList.TryGetValue(teamType, out slots))
		{
			slots = new UIPvpSlot[NobDefine.Constant.MY_DECK_COUNT];
			m_subSlotList.Add(teamType, slots);
		}

		ActiveGroup(teamType, true);
		Transform group = GetSubGroup(teamType).transform;
		for (int i = 0; i < slots.Length && i < charList.Count; ++i)
		{
			if (null == charList[i])
			{
				continue;
			}

			if (null == slots[i])
			{
				slots[i] = CreateSlot(group, i);
				slots[i].SlotInit(charList[i], m_slotPrefab, 0.7f, false);
			}
			else
			{
				slots[i].UpdateSlot(charList[i]);
			}
		}
	}

	public void ActiveGroup(TEAM_TYPE teamType, bool b)
	{
		NGUITools.SetActive(GetSubGroup(teamType), b);
	}

	/// <summary>
	/// The banner also names the deck of the player's team that fought the round.
	/// </summary>
	public void ShowRoundEnd(bool isWin, NobDefine.DECK_NUM myDeckNum)
	{
		ShowRoundEnd(isWin);
		m_transform.FindChild("RoundEnd/Deck").GetComponent<UILabel>().text = myDeckNum.Equals(NobDefine.DECK_NUM.GARMUN_DECK_1) ? "1" : "2";
	}
}
