/*
 * Shows the rewards of a map as item or character slots in a scrolling grid, plus experience and
 * gold labels. Init creates one slot from the common slot prefab, and AddSlot clones it as needed.
 * Draw fills the slots in one of three ways, chosen by dungeon mode. Hero dungeons get four reward
 * boxes. Day dungeons get an evolution reward and a regular reward. Other modes get the map's
 * reward list, with four box entries appended for guild missions. Each slot stores an index in its
 * ValueComponent and names its click handler, which later uses that index to open an item,
 * character or box popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardWidget : MonoBehaviour 
{
	UIScrollView m_scrollView;
	UIGrid 		 m_grid;
	
	/// <summary>
	/// The first slot is the template that AddSlot clones, so Init must run before Draw.
	/// </summary>
	List<SlotData> m_items;
	
	UILabel lbExp;
	UILabel lbGold;

	public void Init()
	{
		m_scrollView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
		m_grid = m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();
		lbExp = transform.FindChild("Bubble/LabelExpValue").GetComponent<UILabel>();
		lbGold = transform.FindChild("Bubble/LabelGoldValue").GetComponent<UILabel>();
		m_items = new List<SlotData>();
		
		
		Object o = ResourcesLoader.Load("UI/Common/Slot");
		GameObject go = Instantiate(o) as GameObject;
		go.AddComponent<UIDragScrollView>();
        go.AddComponent<ValueComponent>();
		go.transform.parent = m_grid.transform;
		go.transform.localScale = Vector3.one * 0.7f;
		m_grid.Reposition();
		
		SlotData s = go.GetComponent<SlotData>();
		s.Init(true, gameObject, "OnClickSlot", false);
		m_items.Add(s);
	}
	
	
	
	/// <summary>
	/// Clones m_items[0] until count slots exist. Each clone is wired to OnClickSlot, and Draw may
	/// then switch the handler per slot through NoblessButton.functionName.
	/// </summary>
	void AddSlot(int count)
	{
		SlotData targetSlot = m_items[0];
		Transform transform = targetSlot.transform;
		
		for(int i = m_items.Count;i<count;++i)
		{
			Transform newObj = Instantiate(transform) as Transform;
			SlotData slot = newObj.GetComponent<SlotData>();
			m_items.Add(slot);
			
			newObj.parent = m_grid.transform;
			newObj.localScale = transform.localScale;
			slot.Init(true, gameObject, "OnClickSlot", false);
		}		
	}
	
	public void Draw(NobTableData.MapInfoData mapData)
	{
		// Without map data, only the labels are reset to 0; the slots keep whatever they last
		// showed.
		if(mapData == null)
		{
			lbExp.text = "0";
			lbGold.text = "0";
			return;
		}
        if (mapData.mode.Equals(noblesse.Define.DungeonMode.HERO_DUNGEON))
        {
            // Each slot i takes boxID_(i+1) and boxReward_(i+1), and a box id of 0 hides that
            // slot. For example, boxID_3 = 0 hides slot 2. Slots past the fourth get no data and
            // are hidden too.
            AddSlot(4);
            for (int i = 0; i < m_items.Count; i++)
            {
                SlotData slot = m_items[i];
                ItemData data = null;
                int boxRewardIdx = 0;
                switch (i)
                {
                    case 0:
                        data = mapData.boxID_1 == 0 ? null : new ItemData(mapData.boxID_1);
                        boxRewardIdx = mapData.boxReward_1;
                        break;
                    case 1:
                        data = mapData.boxID_2 == 0 ? null : new ItemData(mapData.boxID_2);
                        boxRewardIdx = mapData.boxReward_2;
                        break;
                    case 2:
                        data = mapData.boxID_3 == 0 ? null : new ItemData(mapData.boxID_3);
                        boxRewardIdx = mapData.boxReward_3;
                        break;
                    case 3:
                        data = mapData.boxID_4 == 0 ? null : new ItemData(mapData.boxID_4);
                        boxRewardIdx = mapData.boxReward_4;
                        break;
                }
                if(data == null)
                {
                    slot.gameObject.SetActive(false);
                    continue;
                }
                slot.GetComponent<NoblessButton>().functionName = "OnClickBox";
                // OnClickBox later loads the reward list whose id is stored in linkedIndex.
                slot.GetComponent<ValueComponent>().linkedIndex = boxRewardIdx;
                slot.SetItemData(data, false, false, true);
                slot.gameObject.SetActive(true);
            }
        }
        else if (mapData.mode.Equals(noblesse.Define.DungeonMode.DAY_DUNGEON))
        {
			// The map is fetched again by its own table index, and that entry supplies both
			// rewards.
			NobTableData.MapInfoData guildData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData( mapData.tableIndex);
			AddSlot(2);
			
            // All slots start hidden; only the first two are filled and shown below.
            for (int i = 0; i < m_items.Count; i++)
            {
                SlotData slot = m_items[i];
                slot.gameObject.SetActive(false);
            }

			// Unlike the list branch, here the amounts come from the table.
			ItemData item = new ItemData(guildData.EvolutionReward);
			item.amount = guildData.EvolutionRewardCount;
			m_items[0].SetItemData(item, false, false, true);
			
			m_items[0].GetComponent<NoblessButton>().functionName = "OnClickSingleItem";
			m_items[0].GetComponent<ValueComponent>().linkedIndex = guildData.EvolutionReward;
			
			m_items[0].gameObject.SetActive(true);
			
			item = new ItemData(guildData.rewardIndex);
			item.amount = guildData.rewardAmount;
			m_items[1].SetItemData(item, false, false, true);
			
			m_items[1].GetComponent<NoblessButton>().functionName = "OnClickSingleItem";
			m_items[1].GetComponent<ValueComponent>().linkedIndex = guildData.rewardIndex;
			
			
			m_items[1].gameObject.SetActive(true);
            
			
			lbExp.text = Util.IntToStrBySpecificCulture(mapData.rewardAccountExp);
			lbGold.text = Util.IntToStrBySpecificCulture(mapData.rewardGold);
			
			m_grid.Reposition();
			m_scrollView.ResetPosition();
			m_scrollView.SetDragAmount(0.0f,0.0f,false);
        }
		else
		{
			// For guild missions, four box entries are appended to this list before slots are
			// counted.
			List<NobTableData.RewardTableData> rewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(mapData.rewardIndex);

			if(mapData.mode.Equals(noblesse.Define.DungeonMode.GUILD_MISSION))
			{
				// Each box id fills both itemIndex and tableIndex, so the click handler receives
				// the box id.
				rewardList.Add( new NobTableData.RewardTableData(){itemIndex = mapData.boxID_1, tableIndex = mapData.boxID_1, category = NobDefine.ITEM_CATEGORY.Item_Package});
				rewardList.Add( new NobTableData.RewardTableData(){itemIndex = mapData.boxID_2, tableIndex = mapData.boxID_2, category = NobDefine.ITEM_CATEGORY.Item_Package});
				rewardList.Add( new NobTableData.RewardTableData(){itemIndex = mapData.boxID_3, tableIndex = mapData.boxID_3, category = NobDefine.ITEM_CATEGORY.Item_Package});
				rewardList.Add( new NobTableData.RewardTableData(){itemIndex = mapData.boxID_4, tableIndex = mapData.boxID_4, category = NobDefine.ITEM_CATEGORY.Item_Package});
			}

			AddSlot( rewardList.Count );
			int count =0;
			// count tracks the filled slots separately from i, because entries with itemIndex 0,
			// such as an unset box id, are skipped without using a slot. For example, five entries
			// with one zero fill slots 0 to 3.
			for(int i = 0 ; i < rewardList.Count ; ++i)
			{
				NobTableData.RewardTableData rd = rewardList[i];
				if(rd.itemIndex == 0)continue;
				SlotData slot = m_items[count];
				
				// Character rewards show as character slots; every other category shows as an
				// item.
				if(rd.category.Equals(NobDefine.ITEM_CATEGORY.Character))
				{
	 				CharData cinfo = new CharData(rd.itemIndex);			
					slot.SetCharData(cinfo, false, false, false, false);
				}
				else
				{

                        ItemData item = new ItemData(rd.itemIndex);
                        slot.SetItemData(item, false, false, true);


				}
				slot.GetComponent<NoblessButton>().functionName = "OnClickSlot";
				slot.GetComponent<ValueComponent>().linkedIndex = rd.tableIndex;

				slot.gameObject.SetActive(true);
				count++;
			}
			
			//update empty slot
			for (int i = count; i < m_items.Count; ++i)
			{
				SlotData targetSlot = m_items[i];
				targetSlot.gameObject.SetActive(false);
			}
		}
		
		// This tail runs for every mode with map data. It sets the labels from the map,
		// repositions the grid and scrolls back to the start.
		lbExp.text = Util.IntToStrBySpecificCulture(mapData.rewardAccountExp);
		lbGold.text = Util.IntToStrBySpecificCulture(mapData.rewardGold);
		
		m_grid.Reposition();
		m_scrollView.ResetPosition();
		m_scrollView.SetDragAmount(0.0f,0.0f,false);
	}
	
	/// <summary>
	/// Opens a popup based on slot type: character info for characters and item info for items.
	/// Skill slots do nothing.
	/// </summary>
	private void OnClickSlot(GameObject go)
	{	
        int index = go.GetComponent<ValueComponent>().linkedIndex;
        NobTableData.RewardTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetRewardData( index );
		
		SlotData slot = go.GetComponent<SlotData>();
        switch (  slot.CurSlotType )
		{
			case NobDefine.Slot_Type.Character:
				CommonMsgBox.instance.ShowCharInfoPopup( slot.GetCharData(),null , false);
				break;
			case NobDefine.Slot_Type.Item:
				CommonMsgBox.instance.DrawChattingItemInfoPopup(slot.GetItemData());
				break;
			case NobDefine.Slot_Type.Skill:
				break;
		}

	}
	/// <summary>
	/// Builds a fresh ItemData from the stored item index and shows its info popup.
	/// </summary>
	private void OnClickSingleItem(GameObject go)
	{	
        int index = go.GetComponent<ValueComponent>().linkedIndex;
        
		ItemData data = new ItemData(index);
		CommonMsgBox.instance.DrawChattingItemInfoPopup(data);
	}
	/// <summary>
	/// Loads the reward list for the stored box reward index and opens the lobby reward-list popup
	/// with localized texts.
	/// </summary>
	void OnClickBox(GameObject obj)
	{
		int idx = obj.GetComponent<ValueComponent>().linkedIndex;
        List<NobTableData.RewardTableData> m_rewards = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(idx);
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, m_rewards, LanguageManager.GetText("UiText_350"), LanguageManager.GetText("UiText_351"), "UiText_631");
	}
	/// <summary>
	/// Hides every slot; nothing is destroyed.
	/// </summary>
	public void  Clear()
	{
		for(int i = 0 ; i < m_items.Count ; ++i)
		{
			SlotData data = m_items[i];
			data.gameObject.SetActive(false);
		}
	}
}
