/*
 * Builds and refreshes the round display of a two-team battle. Init must run before anything else:
 * it loads both slot prefabs, creates the per-team slot table and finds the labels and banners
 * under fixed child paths. SetMainGroup fills each team's slots from its character list, making
 * slot objects through CreateSlot only when first needed and reusing them later; UIGuildPVP does
 * the same for its waiting deck. The start and end banners share one timed hide.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Round display of a team-against-team battle: both teams' character slots with their health
/// (UIPvpSlot, as the PvP slots of DungeonUIManager), the wins, losses and round number, and the
/// banners at the start and end of each round.
/// </summary>
public class UIFierceBattle : MonoBehaviour
{
	const float BANNER_TIME = 2f;

	protected Transform m_transform;
	protected GameObject m_pvpSlotPrefab;
	protected GameObject m_slotPrefab;
	/// <summary>
	/// One array per team, MY_DECK_COUNT long, made on that team's first SetMainGroup; entries stay
	/// null until a character needs them.
	/// </summary>
	Dictionary<TEAM_TYPE, UIPvpSlot[]> m_mainSlotList;

	UILabel m_winLabel;
	UILabel m_loseLabel;
	UILabel m_roundLabel;
	GameObject m_roundStart;
	UILabel m_roundStartLabel;
	GameObject m_roundWin;
	GameObject m_roundLose;

	public void Init()
	{
		m_transform = transform;
		m_pvpSlotPrefab = ResourcesLoader.Load("UI/Dungeon/PvpSlot") as GameObject;
		m_slotPrefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
		m_mainSlotList = new Dictionary<TEAM_TYPE, UIPvpSlot[]>();

		m_winLabel = m_transform.FindChild("Round/Win").GetComponent<UILabel>();
		m_loseLabel = m_transform.FindChild("Round/Lose").GetComponent<UILabel>();
		m_roundLabel = m_transform.FindChild("Round/Round").GetComponent<UILabel>();
		m_roundStart = m_transform.FindChild("RoundStart").gameObject;
		m_roundStartLabel = m_roundStart.transform.FindChild("Label").GetComponent<UILabel>();
		m_roundWin = m_transform.FindChild("RoundEnd/Win").gameObject;
		m_roundLose = m_transform.FindChild("RoundEnd/Lose").gameObject;
		HideBanner();
	}

	public GameObject GetGroup(TEAM_TYPE teamType)
	{
		return m_transform.FindChild(teamType.Equals(TEAM_TYPE.MYTEAM) ? "MyTeam" : "EnemyTeam").gameObject;
	}

	/// <summary>
	/// Slot i of the group shows the team's i-th character; the slots are made on the first call.
	/// </summary>
	public void SetMainGroup(TEAM_TYPE teamType, List<CharacterBase> charList)
	{
		UIPvpSlot[] slots;
		if (!m_mainSlotList.TryGetValue(teamType, out slots))
		{
			slots = new UIPvpSlot[NobDefine.Constant.MY_DECK_COUNT];
			m_mainSlotList.Add(teamType, slots);
		}

		Transform group = GetGroup(teamType).transform;
		for (int i = 0; i < slots.Length; ++i)
		{
			// A shorter list hides the extra slots: with 3 characters, slot 3 onward is hidden but
			// kept for a later round.
			if (i >= charList.Count)
			{
				if (null != slots[i])
				{
					NGUITools.SetActive(slots[i].gameObject, false);
				}
				continue;
			}

			// A new slot is set up with Init; a reused one is shown again and reset before it
			// takes the new character.
			if (null == slots[i])
			{
				slots[i] = CreateSlot(group, i);
				slots[i].Init(charList[i], m_slotPrefab, 0.7f, true);
			}
			else
			{
				NGUITools.SetActive(slots[i].gameObject, true);
				slots[i].ResetSlot();
				slots[i].UpdateSlot(charList[i]);
			}
		}
	}

	protected UIPvpSlot CreateSlot(Transform group, int index)
	{
		GameObject obj = Instantiate(m_pvpSlotPrefab) as GameObject;
		// The slot sits with zero offset and unit scale under the group's holder named Slot plus
		// the index, as "Slot2".
		obj.transform.parent = group.FindChild(Util.CombineString("Slot", index.ToString()));
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		return obj.GetComponent<UIPvpSlot>();
	}

	public void SetRoundGroup(int winCount, int loseCount, int round)
	{
		m_winLabel.text = winCount.ToString();
		m_loseLabel.text = loseCount.ToString();
		m_roundLabel.text = round.ToString();
	}

	public void ShowRound(int round)
	{
		// Clearing first leaves only one banner up and cancels the earlier hide, so this banner
		// gets its full BANNER_TIME.
		HideBanner();
		NGUITools.SetActive(m_roundStart, true);
		m_roundStartLabel.text = Util.CombineString("Round ", round.ToString());
		Invoke("HideBanner", BANNER_TIME);
	}

	public void ShowRoundEnd(bool isWin)
	{
		HideBanner();
		NGUITools.SetActive(isWin ? m_roundWin : m_roundLose, true);
		Invoke("HideBanner", BANNER_TIME);
	}

	void HideBanner()
	{
		CancelInvoke("HideBanner");
		NGUITools.SetActive(m_roundStart, false);
		NGUITools.SetActive(m_roundWin, false);
		NGUITools.SetActive(m_roundLose, false);
	}
}
