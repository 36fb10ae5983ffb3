/*
 * Lists the distinct monsters of a map in a scrolling grid of slots. Init loads one slot from the
 * common prefab into the grid. Draw walks every sector, wave and monster entry of the map and
 * keeps the first occurrence of each character index. DrawMonSlots then grows the slot pool to
 * fit, fills one slot per kept monster and hides the rest. When filling, DrawMonSlots pairs the
 * idx-th entry of monList with the idx-th entry of m_monsterData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MonsterWidget : MonoBehaviour 
{
	UIScrollView m_scrollView;
	UIGrid m_grid;

	/// <summary>
	/// This is the slot pool. Slots are reused across draws and are only added, never destroyed.
	/// </summary>
	List<SlotData> m_items;
	List<NobTableData.MonsterData> m_monsterData;
    /// <summary>
    /// Keyed by character table index, so a monster that appears in several waves is listed once.
    /// </summary>
    Dictionary<int, CharData> monList;
	
	public void Init()
	{
		m_scrollView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
		m_grid = m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();
		UnityEngine.Object o = ResourcesLoader.Load("UI/Common/Slot");
		GameObject go = Instantiate(o) as GameObject;
		go.AddComponent<UIDragScrollView>();
        go.AddComponent<ValueComponent>();
		go.transform.parent = m_grid.transform;
		go.transform.localScale = Vector3.one * 0.7f;
		
		m_items = new List<SlotData>(m_grid.GetComponentsInChildren<SlotData>(true));
        m_items.ForEach((slot) => slot.Init(true, null, "empty", false));
		
		m_scrollView.disableDragIfFits = true;
	}

    /// <summary>
    /// Looks the map up by index and draws it through the overload below.
    /// </summary>
    public void Draw(int mapIndex)
    {
		Draw(Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapIndex));
    }
	
	public void Draw(NobTableData.MapInfoData mapInfo)
	{
        m_monsterData = new List<NobTableData.MonsterData>();
        monList = new Dictionary<int, CharData>();

        // The using blocks dispose each nested dictionary enumerator.
        using (SerializableCollections.SerializableDictionary<int, NobTableData.MapSectorData>.Enumerator iter = mapInfo.sectorDic.GetEnumerator())
        {
            while (iter.MoveNext())
            {
                using (SerializableCollections.SerializableDictionary<int, NobTableData.MapWaveData>.Enumerator iter2 = iter.Current.Value.waveDic.GetEnumerator())
                {
                    while (iter2.MoveNext())
                    {
                        using (SerializableCollections.SerializableDictionary<int, int>.Enumerator iter3 = iter2.Current.Value.monList.GetEnumerator())
                        {
                            while (iter3.MoveNext())
                            {
                                int monsterIndex = iter3.Current.Value;
                                // A monster index of 0 marks an empty spot in the wave and is
                                // skipped.
                                if( monsterIndex.Equals(0) ) continue;
                                NobTableData.MonsterData md = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(monsterIndex);
                                // A missing table entry is logged with its map, sector and wave
                                // and then skipped, so one bad id does not stop the listing.
                                if (md == null)
                                {
                                    Debuger.LogError("map:" + mapInfo.tableIndex + " sec:" + iter.Current.Value.sectorIndex + 
                                        " wave:" + iter2.Current.Value.waveIdx + " monster not found : " + monsterIndex);
                                    continue;
                                }
                                else
                                {
                                    CharData monster = new CharData(md.charIndex);

                                    // Only the first wave that lists a character sets its level.
                                    // For example, the same character at level 5 in wave 1 and
                                    // level 8 in wave 3 shows level 5.
                                    if (!monList.ContainsKey(monster.tableIndex))
                                    {
                                        monster.level = iter2.Current.Value.monLevel;
                                        m_monsterData.Add(md);
                                        monList.Add(monster.tableIndex, monster);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        DrawMonSlots(monList);
	}
	
	/// <summary>
	/// Clones the first slot until the pool holds count slots, and does nothing when count is not
	/// above the current size. This needs at least one slot, which Init provides. Each clone copies
	/// the template's scale.
	/// </summary>
	void AddSlot(int count)
	{
        SlotData slot = m_items[0];
        Transform transform = slot.transform;

        for (int i = m_items.Count; i < count; i++)
        {
            Transform newObj = Instantiate(transform) as Transform;
            SlotData newSlot = newObj.GetComponent<SlotData>();
            m_items.Add(newSlot);
            
            newObj.parent = m_grid.transform;
            newObj.localScale = transform.localScale;
            newSlot.Init(true, null, "empty", false);
        }
	}
	
	/// <summary>
	/// Grows the pool, then fills slots in order with each monster's character data. Each slot's
	/// linkedIndex is set to the matching monster table index.
	/// </summary>
	void DrawMonSlots(Dictionary<int, CharData> monList)
	{
		AddSlot(monList.Count);
		
		using(Dictionary<int,CharData>.Enumerator iter = monList.GetEnumerator())
		{
			int idx = 0;
			while(iter.MoveNext())
			{
				SlotData slot = m_items[idx];
				slot.Init(true, gameObject, "OnClickSlot", false);
                slot.GetComponent<ValueComponent>().linkedIndex = m_monsterData[idx].tableIndex;
                slot.SetCharData(iter.Current.Value, false, false, false);
				slot.gameObject.SetActive(true);
				idx++;
			}
			
			//update empty slot
			for (int i = monList.Count; i < m_items.Count; ++i)
			{
				SlotData slot = m_items[i];
				slot.gameObject.SetActive(false);
			}
			
			// The grid is repositioned after slots are toggled, and the scroll view is reset with
			// the horizontal bar at its start.
			m_grid.repositionNow = true;
      		m_grid.Reposition();
			m_scrollView.ResetPosition();
			m_scrollView.horizontalScrollBar.value = 0.0f;
		}
	}
	
	private void OnClickSlot(GameObject go)
	{	
	}
	
	/// <summary>
	/// Only hides the slots; the next Draw shows the needed ones again.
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
