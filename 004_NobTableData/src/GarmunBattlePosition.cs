/*
 * Shows one guild-battle area: who defends it, with leader icon, name and level, the enemy buff
 * for that area and two rows of hero slots, plus a scrolling list of members not yet placed in any
 * area. Init must run before SetData, because it finds the child widgets, clones MY_DECK_COUNT
 * slots under each of the two deck anchors and hides the panel. SetData draws either an empty area
 * (null data) or a member's decks, then rebuilds the unplaced-member list and shows the panel. The
 * clean button writes to the shared guild data and redraws the area as empty, and the close button
 * asks the battle map to redraw before hiding.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using noblesse;
using NobDefine;

public class GarmunBattlePosition : MonoBehaviour
{
	Transform m_transform;

	/// <summary>
	/// Guards Init so a second call cannot clone a second set of slots or rows.
	/// </summary>
	bool is_Init = false;

	// Mark 
	UISprite m_spMarkBackground;
	UISprite m_spMarkSymbol;
	UISprite m_spLeaderIcon;
	UILabel m_lbName;
	UILabel m_lbLevel;
	UILabel m_lbAreaPos;
	UILabel m_lbAddState;
	NoblessButton m_btnClean;
	NoblessButton m_btnClose;
	SlotData m_slotDataPrefab;
	/// <summary>
	/// Filled in Init with the DefenseDeck_1 slots first and the DefenseDeck_2 slots after them, so
	/// SetData reaches deck i, hero j at index MY_DECK_COUNT * i + j.
	/// </summary>
	List<SlotData> m_slotDatas;

	// Battle Member
	UIScrollView m_scrollView;
	UIGrid m_grid;
	InBattleMemberPositionRender m_renderPrefab;
	/// <summary>
	/// The scene's own "child" row is the first entry, and AddSlot clones it for every row past the
	/// current count.
	/// </summary>
	List<InBattleMemberPositionRender> BattleMemberPositionRenders = new List<InBattleMemberPositionRender>();

	/// <summary>
	/// Counted from 1 as far as the clean button is concerned, since it indexes
	/// GarmunBattlePositionList with this value minus 1.
	/// </summary>
	int m_areaPositionNumber;
	public int AreaPositionNumber
	{
		get {return m_areaPositionNumber;}
	}



	public void Init()
	{
		if(is_Init) return;

		m_transform = transform;

		m_spMarkBackground = m_transform.FindChild("sp_info/sp_markBack").GetComponent<UISprite>();
		m_spMarkSymbol = m_transform.FindChild("sp_info/sp_markSymbol").GetComponent<UISprite>();
		m_spLeaderIcon = m_transform.FindChild("sp_info/sp_leaderIcon").GetComponent<UISprite>();
		m_lbName = m_transform.FindChild("sp_info/lb_name").GetComponent<UILabel>();
		m_lbLevel = m_transform.FindChild("sp_info/lb_level").GetComponent<UILabel>();
		m_lbAreaPos = m_transform.FindChild("sp_info/lb_position").GetComponent<UILabel>();
		m_lbAddState = m_transform.FindChild("sp_info/lb_addState").GetComponent<UILabel>();

		m_btnClean = m_transform.FindChild("sp_info/btn_positionClean").GetComponent<NoblessButton>();
		m_btnClean.setMethod(this.gameObject, "OnBattlePositionClean", string.Empty, string.Empty);

		m_btnClose = m_transform.FindChild("btn_close").GetComponent<NoblessButton>();
		m_btnClose.setMethod(this.gameObject, "OnClose", string.Empty, string.Empty);

		m_slotDatas = new List<SlotData>();
		GameObject resource = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
		if (resource != null)
		{
			m_slotDataPrefab = resource.GetComponent<SlotData>();
		}

		for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
		{
			Transform tr = m_transform.FindChild("sp_info/DefenseDeck_1/slot" + i).transform;
			CreateSlot(tr);
		}

		for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
		{
			Transform tr = m_transform.FindChild("sp_info/DefenseDeck_2/slot" + i).transform;
			CreateSlot(tr);
		}

		m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
		m_renderPrefab = m_transform.FindChild("ScrollView/Grid/child").GetComponent<InBattleMemberPositionRender>();
		// The template row is initialised here because it is used as row 0, not only as a source
		// for clones.
		m_renderPrefab.Init();
		BattleMemberPositionRenders.Add(m_renderPrefab);

		SetActive(false);
		is_Init = true;
	}

	public void SetData(GarmunBattlePositionData data, int areaPos)
	{
		// Cleared first so the label stays empty when no buff row matches the area.
		m_lbAddState.text = string.Empty;

		if(data == null)
		{
			m_spLeaderIcon.spriteName = "Default_Image";
			m_lbName.text = LanguageManager.GetText("UiText_507");
			m_lbLevel.text = "Lv.1";

			// In the empty case the buff row is matched on the areaPos argument, while the filled
			// branch matches on data.member_position.
			List<GuildWarBuffData> buff_list = WorldData.Instance.m_tableLoader.GuildWarBuffList;
			// The last ENEMY row matching the area wins, and within it the first entry whose type
			// is not None; a value of 0.15 shows as 15.
			for(int i=0; i<buff_list.Count; i++)
			{
				if (buff_list[i].team == TEAM_TYPE.ENEMY && buff_list[i].area == areaPos)
				{
					float value = 0;
					for(int j=0; j<buff_list[i].dataGroup.Count; j++)
					{
						if(buff_list[i].dataGroup[j].type != CHAR_STAT_TYPE.None)
						{
							value = buff_list[i].dataGroup[j].value;
							break;
						}
					}
					m_lbAddState.text = string.Format(LanguageManager.GetText("UiText_570"), value * 100);
				}
			}

			// All slots are reset so heroes from the member shown before do not linger.
			for(int i=0; i<m_slotDatas.Count; i++)
			{
				m_slotDatas[i].Reset();
			}

			m_btnClean.gameObject.SetActive(false);
		}
		else
		{
			m_spLeaderIcon.spriteName = WorldData.Instance.m_tableLoader.GetCharData(data.member_leaderInfo.item_id).basePath;
			m_lbName.text = data.member_name;
			m_lbLevel.text = Util.CombineString("Lv.", data.account_level.ToString());

			List<GuildWarBuffData> buff_list = WorldData.Instance.m_tableLoader.GuildWarBuffList;
			for(int i=0; i<buff_list.Count; i++)
			{
				// Same lookup as the empty branch, keyed by the member's stored position instead
				// of areaPos.
				if (buff_list[i].team == TEAM_TYPE.ENEMY && buff_list[i].area == data.member_position)
				{
					float value = 0;
					for(int j=0; j<buff_list[i].dataGroup.Count; j++)
					{
						if(buff_list[i].dataGroup[j].type != CHAR_STAT_TYPE.None)
						{
							value = buff_list[i].dataGroup[j].value;
							break;
						}
					}
					m_lbAddState.text = string.Format(LanguageManager.GetText("UiText_570"), value * 100);
				}
			}

			for(int i=0; i<m_slotDatas.Count; i++)
			{
				m_slotDatas[i].Reset();
			}

			for(int i=0; i<data.battle_hero_list.Count; i++)
			{
				for(int j=0; j<data.battle_hero_list[i].hero_info.Count; j++)
				{
					CharData charData = new CharData(data.battle_hero_list[i].hero_info[j]);
					// With MY_DECK_COUNT at 5, hero 2 of deck 1 lands in slot 7. The index stays
					// inside the slot list only while there are at most two decks and each has at
					// most MY_DECK_COUNT heroes.
					m_slotDatas[Constant.MY_DECK_COUNT * i + j].SetCharData(charData, false, false, false, false);
				}
			}

			m_btnClean.gameObject.SetActive(true);
		}

		// Both mark sprites always come from the player's own guild, whatever data holds.
		m_spMarkBackground.spriteName = Util.CombineString("Background_", WorldData.Instance.m_playerData.m_guildData.GetGarmunData().markBackground.ToString());
		m_spMarkSymbol.spriteName = Util.CombineString("Symbol_", WorldData.Instance.m_playerData.m_guildData.GetGarmunData().markSymbol.ToString());
		m_lbAreaPos.text = string.Format(LanguageManager.GetText("00134"), areaPos);

		// Kept so the clean button knows which area to clear.
		m_areaPositionNumber = areaPos;

		AbleRegisterBattleMember();

		SetActive(true);
	}

	void OnDestroy()
	{
		BattleMemberPositionRenders = null;
		m_slotDatas = null;
	}

	void SetActive(bool b)
	{
		m_transform.gameObject.SetActive(b);
	}

	public void OnClose()
	{
		windowGarmunBattleMap.instance.DrawBattlePosition();

		SetActive(false);
	}

	/// <summary>
	/// Collects members whose member_position is 0 and sorts them by account_level, highest first,
	/// so levels 30, 45 and 12 become 45, 30, 12. It makes sure enough rows exist, hides every row
	/// and then fills the first Count rows in that order.
	/// </summary>
	void AbleRegisterBattleMember()
	{
		List<GarmunBattlePositionData> battlePosition = new List<GarmunBattlePositionData>();
		battlePosition.Clear();

		Dictionary<int, GarmunBattlePositionData>.Enumerator battlePosIter = WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic.GetEnumerator();
		while(battlePosIter.MoveNext())
		{
			if(battlePosIter.Current.Value.member_position == 0)
			{
				battlePosition.Add(battlePosIter.Current.Value);
			}
		}

		battlePosition.Sort((GarmunBattlePositionData g1, GarmunBattlePositionData g2)
		                   => { return g2.account_level.CompareTo(g1.account_level); });

		//추가, 재 배치
		AddSlot(battlePosition.Count);
		for(int i=0; i<BattleMemberPositionRenders.Count; i++)
		{
			BattleMemberPositionRenders[i].GetComponent<BoxCollider>().enabled = false;
			BattleMemberPositionRenders[i].gameObject.SetActive(false);
		}

		for(int i=0; i<battlePosition.Count; i++)
		{
			// Row colliders are switched on only when more than 3 members are listed, for example
			// 4 or more; with 3 or fewer they stay off.
			BattleMemberPositionRenders[i].GetComponent<BoxCollider>().enabled = battlePosition.Count > 3 ? true : false;
			BattleMemberPositionRenders[i].SetData(battlePosition[i]);
		}

		// Moves the list back to its starting scroll position after it is refilled.
		m_scrollView.SetDragAmount(0, 0, false);
	}

	/// <summary>
	/// Only grows the row list and never removes rows. If count is not above the current number of
	/// rows, nothing is cloned, but the grid is still repositioned.
	/// </summary>
	void AddSlot(int count)
	{
		Transform child = m_renderPrefab.transform;
		for (int i = BattleMemberPositionRenders.Count; i < count; ++i)
		{
			Transform t = GameObject.Instantiate(child) as Transform;
			InBattleMemberPositionRender render = t.GetComponent<InBattleMemberPositionRender>();
			render.Init();
			BattleMemberPositionRenders.Add(render);
			
			t.parent = m_grid.transform;
			t.localScale = Vector3.one;
			t.localPosition = Vector3.zero;
			
			t.gameObject.SetActive(false);
		}
		m_grid.Reposition();
	}

	/// <summary>
	/// Clones the slot prefab under the given deck anchor and hides it. It then initialises the
	/// slot as "empty" so that Reset and SetCharData work on it later.
	/// </summary>
	void CreateSlot(Transform tr)
	{
		Transform trSlot = GameObject.Instantiate(m_slotDataPrefab.transform) as Transform;
		SlotData slotData = trSlot.GetComponent<SlotData>();
		m_slotDatas.Add(slotData);
		
		trSlot.parent = tr;
		trSlot.localPosition = Vector3.zero;
		trSlot.localScale = Vector3.one;
		trSlot.gameObject.SetActive(false);
		slotData.Init(true, null, "empty", false);
	}



	//Button
	void OnBattlePositionClean()
	{
		windowGarmunBattleMap.instance.isGarmunBattlePositionSave = false;
		m_btnClean.gameObject.SetActive(false);
		WorldData.Instance.m_playerData.m_guildData.GarmunBattlePositionList[m_areaPositionNumber-1] = 0;
		WorldData.Instance.m_playerData.m_guildData.GetGarmunBattlePosition(m_areaPositionNumber).member_position = 0;
		SetData(null, m_areaPositionNumber);
	}
}
