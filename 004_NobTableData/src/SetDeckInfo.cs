/*
 * Builds and refreshes the lobby's deck panel. Init creates one slot per deck position from a
 * shared prefab and places it over the matching default_i marker. It keeps each slot and its plus
 * marker in two parallel lists, then calls SetData. SetData reads the current deck, fills or
 * clears each slot, sums the rounded attack, defence and health of the placed characters, and
 * writes the leader skill text. When the deck has no leader, SetData picks one and sends a
 * team-setting request; the reply, OnDeckLeader, stores that leader and runs SetData again.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

public class SetDeckInfo : MonoBehaviour
{
	#region Variable
	
	Transform 				m_transform;

	UILabel					m_leaderLabel;

	Transform				m_teamStatusPanel;
	UILabel					m_healthpointLabel;
	UILabel					m_attackLabel;
	UILabel					m_defenceLabel;

	/// <summary>
	/// Zero-based: index pos holds the slot for DECK_POS pos+1, so both lists must stay in step
	/// with the loop in Init.
	/// </summary>
	List<SlotData>			list_deckSlot = new List<SlotData>();
	/// <summary>
	/// Plus markers parallel to list_deckSlot; a marker is shown only while its position is empty.
	/// </summary>
	List<GameObject>		list_plus = new List<GameObject>();
	#endregion

	#region Init UI data

	/// <summary>
	/// Must run before SetData, GetPartySlotPos or RemoveLeaderImage, since those index the lists
	/// filled here.
	/// </summary>
	public void Init()
	{
		m_transform = transform;

		for(int i=0; i<NobDefine.Constant.MY_DECK_COUNT; i++)
		{
			Object obj = ResourcesLoader.Load("UI/Common/Slot");
			GameObject go = Instantiate(obj) as GameObject;
			// The cast binds before the addition, so i = 0 gives DECK_POS 1; deck positions start
			// at 1 while the loop starts at 0.
			go.AddComponent<SetDeckPosition>().m_deckPosition = (DECK_POS)i+1;
			go.transform.parent = m_transform.FindChild("deckPanel").transform;
			go.name = Util.CombineString("slot_deck", i.ToString());
			go.transform.localPosition = m_transform.FindChild("deckPanel/default_"+i).transform.localPosition;
			go.transform.localScale = m_transform.FindChild("deckPanel/default_"+i).transform.localScale;

			string slotPos = Util.CombineString("deckPanel/slot_deck", i.ToString());
			// Finds the SlotData on the instance just created, by the parent and name set above;
			// reordering those steps would break this lookup.
			SlotData sd = m_transform.FindChild(slotPos).GetComponent<SlotData>();
			// Clicks on every deck slot are routed to OnClickCharSlot on the EventLobbyCharacter
			// object.
			sd.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", false);

			list_deckSlot.Add(sd);

			string path = "deckPanel/default_" + i + "/plus";
			GameObject partyArrow = m_transform.FindChild(path).gameObject;
			
			list_plus.Add(partyArrow);
		}
		
		m_leaderLabel = m_transform.FindChild("deckPanel/BG_Leader/Text").GetComponent<UILabel>();

		m_teamStatusPanel = m_transform.FindChild("TeamStatus");
		m_healthpointLabel = m_teamStatusPanel.FindChild("Vital/value").GetComponent<UILabel>();
		m_attackLabel = m_teamStatusPanel.FindChild("Attack/value").GetComponent<UILabel>();
		m_defenceLabel = m_teamStatusPanel.FindChild("Defense/value").GetComponent<UILabel>();

		SetData();
	}
	#endregion

	#region Reload
	/// <summary>
	/// Safe to call repeatedly; it recomputes the sums from zero and sets every slot from the
	/// current deck each time.
	/// </summary>
	public void SetData()
	{
		PlayerData playerData = WorldData.Instance.m_playerData;
		DECK_NUM deckNum = playerData.CurDeckNum();
		DeckInfo deckInfo = playerData.GetCurDeck();
		
		if(m_leaderLabel != null)
			m_leaderLabel.text = LanguageManager.GetText("UiText_489");

		float hpSum = 0;
		float attSum = 0;
		float defSum = 0;

		// A leader index of 0 means none is chosen; the first non-empty position in CharacterList
		// becomes leader locally and on the server.
		if(deckInfo.DeckLeader.Equals(0))
		{
			//최초 리더 지정 안했을때..
			foreach(KeyValuePair<DECK_POS, int> row in deckInfo.CharacterList)
			{
				if(!row.Value.Equals(0))
				{
					deckInfo.DeckLeader = row.Value;
					StartDeckLeader(noblesse.Define.TeamSettingType.leader, deckNum, (DECK_POS)row.Key);
					break;
				}
			}
		}

			for(int pos=0; pos<NobDefine.Constant.MY_DECK_COUNT ; pos++)
			{
				// Converts the zero-based loop index to a DECK_POS again; an index of 0 means the
				// position is empty.
				int charDataIndex = playerData.GetDeckCharacter(deckNum, (DECK_POS)pos+1);
			
				if(charDataIndex != 0)
				{
					CharData charData = playerData.GetCharByDataIndex(charDataIndex);
					Dictionary<CHAR_STAT_TYPE, float> characterBaseStat = charData.GetBaseStat(false);
					Dictionary<CHAR_STAT_TYPE, float> characterAddStat = charData.GetAddStat(characterBaseStat);
					
					// With no table data the slot and plus marker keep their previous state and
					// the character adds nothing to the sums.
					if(charData.tableData != null)
					{
						NGUITools.SetActive(list_plus[pos].gameObject, false);
						NGUITools.SetActive(list_deckSlot[pos].gameObject, true);
						list_deckSlot[pos].SetCharData(charData, (deckInfo.DeckLeader.Equals(charDataIndex)), false, false, false);
						NGUITools.SetActive(list_deckSlot[pos].GetCharSlotLockIcon(), false);

						// Base and added values are rounded separately before adding; for base
						// 10.4 and add 2.6 this gives 10 + 3 = 13, not 13.0 rounded once.
						attSum += Mathf.Round(characterBaseStat[CHAR_STAT_TYPE.Attack]) + Mathf.Round(characterAddStat[CHAR_STAT_TYPE.Attack]);
						defSum += Mathf.Round(characterBaseStat[CHAR_STAT_TYPE.Defence]) + Mathf.Round(characterAddStat[CHAR_STAT_TYPE.Defence]);
						hpSum += Mathf.Round(characterBaseStat[CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(characterAddStat[CHAR_STAT_TYPE.HealthPoint]);

						if(deckInfo.DeckLeader.Equals(charDataIndex))
						{
							if(!charData.skillDic.ContainsKey(SKILL_TYPE.Leader))
								m_leaderLabel.text = LanguageManager.GetText("UiText_340");
							else
								m_leaderLabel.text = charData.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
						}
					}
				}
				else
				{
					list_deckSlot[pos].SetCharData(null, false, false, false, false);
					NGUITools.SetActive(list_plus[pos].gameObject, true);
				}
			}

		m_attackLabel.text = Util.NumToCommaStr(attSum);
		m_defenceLabel.text = Util.NumToCommaStr(defSum);
		m_healthpointLabel.text = Util.NumToCommaStr(hpSum);
	}
	#endregion

	#region Etc..

	/// <summary>
	/// Gets the party slot pos.
	/// </summary>
	/// <returns>The party slot pos.</returns>
	/// <param name="dataIndex">Data index.</param>
	public SlotData GetPartySlotPos(int dataIndex)
	{
		// Returns the first slot showing the character whose dbIndex matches, or null if no slot
		// shows it.
		for(int i = 0 ; i < list_deckSlot.Count ; i++)
		{
			if(list_deckSlot[i].GetCharData() != null && list_deckSlot[i].GetCharData().dbIndex == dataIndex)
				return list_deckSlot[i];
		}
		return null;
	}

	/// <summary>
	/// 덱 슬롯의 리더 아이콘 제거
	/// </summary>
	public void RemoveLeaderImage()
	{
		for(int i = 0 ; i < list_deckSlot.Count ; i++)
		{
			list_deckSlot[i].GetCharLeaderImage().SetActive(false);
		}
	}
	#endregion

	#region Protocol

	/// <summary>
	/// 덱 리더 이벤트
	/// </summary>
	/// <param name="deckNum">Deck number.</param>
	/// <param name="posNum">Position number.</param>
	public void StartDeckLeader(noblesse.Define.TeamSettingType type, DECK_NUM deckNum, DECK_POS posNum)
	{
		// The reply is handled by OnDeckLeader, which uses target_slot and team_idx from the
		// response, not the values sent here.
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.TEAM_SETTING;
		req.team_setting = new noblesse.Request.TeamSetting();
		req.team_setting.type = type;
		req.team_setting.team_idx = (int)deckNum;
		req.team_setting.target_slot = (int)posNum;
		
		NetWork.NetworkManager.Instance.Send(req, OnDeckLeader, null, false);
	}
	
	/// <summary>
	/// 덱 리더 응답
	/// </summary>
	/// <param name="res">Response.</param>
	public void OnDeckLeader(noblesse.Response res)
	{
		DECK_POS pos = (DECK_POS) res.team_setting.target_slot;
		
		WorldData.Instance.m_playerData.SetCurDeckLeader(pos);
		// The leader is stored in the player data before SetData runs below, so the redraw marks
		// the new leader.
		WorldData.Instance.m_playerData.ResetLeaderInfo();

		// Only team index 1 refreshes the top-menu profile.
		if(res.team_setting.team_idx == 1)
		{
			LobbyUIManager.Instance.topMenu.SetProfileData();
		}
		
		LobbyUIManager.Instance.b_ableEscape = true;

		SetData();
	}
	#endregion
}
