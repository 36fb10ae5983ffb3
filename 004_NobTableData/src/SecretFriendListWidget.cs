/*
 * Builds a selectable list of friends whose state is 1 and ranks them before filling pooled row
 * renderers. Init must run before Draw: it finds the scroll view and grid, collects the rows
 * already under the grid, and wires each row to OnClickItemRendererSlot. Draw clears the
 * selection, grows the pool when there are more friends than rows, fills rows in sorted order and
 * hides the rest. A slot click records the row and slot as the selection and passes the slot on to
 * the callback given to Init.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using noblesse;
using static noblesse.Common;

public class SecretFriendListWidget : MonoBehaviour {
    
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	private List<FriendSelectItemRenderer> m_items;
	public void Init(Action<SlotData> action)
	{
		onclick = action;
		m_scrollView = transform.FindChild("FriendList").GetComponent<UIScrollView>();
		m_grid = transform.FindChild("FriendList/Grid").GetComponent<UIGrid>();
		// The rows already under the grid form the starting pool; AddItems clones the first of
		// them, so at least one must exist.
		m_items = new List<FriendSelectItemRenderer>(m_grid.transform.GetComponentsInChildren<FriendSelectItemRenderer>());
		m_items.ForEach(delegate(FriendSelectItemRenderer item) {
			item.Init(OnClickItemRendererSlot);
		});
	}
	private void OnDestroy()
	{
		onclick = null;
	}

	public void Draw()
	{
		// Passing null takes the clearing branch, which drops any selection left from a previous
		// draw without calling the callback.
		OnClickItemRendererSlot(null);
		var friends = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList();
		var lists = new List<FriendInfo>();
		foreach (var friend in friends)
		{
			if(friend.state == 1)
			{
				lists.Add(friend);
			}
		}

		var recentMap = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;

		AddItems(lists.Count);


		// 친구 리스트 정렬 (소환 중 > 데미지 더미 > 레벨 > 성급 > 이름 순)
		lists.Sort(delegate(FriendInfo f1, FriendInfo f2) {

			// Each level returns f2 compared with f1, so larger values come first; only the final
			// nickname tie-break is ascending.
			if(f1.summon_flag.Equals(f2.summon_flag))
			{
				if(f1.is_dummyChar.Equals(f2.is_dummyChar))
				{
					// A CharMaxLevel of zero counts as not yet computed, so the highest hero level
					// is cached on the FriendInfo and reused later; heroes at levels 12 and 30
					// give 30.
					if(f1.CharMaxLevel.Equals(0))
					{
						foreach(var hero in f1.hero_info)
							f1.CharMaxLevel = Mathf.Max(f1.CharMaxLevel, hero.level);
					}

					if(f2.CharMaxLevel.Equals(0))
					{
						foreach(var hero in f2.hero_info)
							f2.CharMaxLevel = Mathf.Max(f2.CharMaxLevel, hero.level);
					}

					if(f1.CharMaxLevel.Equals(f2.CharMaxLevel))
					{
						// Grade is cached the same way from each hero's character table value;
						// heroes without a table entry are skipped, so a friend with none keeps 0
						// and is recomputed on each comparison.
						if(f1.CharMaxGrade.Equals(0))
						{
							foreach(var hero in f1.hero_info)
							{
								var heroData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(hero.item_id);
								if(heroData != null)
								{
									f1.CharMaxGrade = Mathf.Max(f1.CharMaxGrade, heroData.value);
								}
							}
						}

						if(f2.CharMaxGrade.Equals(0))
						{
							foreach(var hero in f2.hero_info)
							{
								var heroData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(hero.item_id);
								if(heroData != null)
								{
									f2.CharMaxGrade = Mathf.Max(f2.CharMaxGrade, heroData.value);
								}
							}
						}

						if(f1.CharMaxGrade.Equals(f2.CharMaxGrade))
						{
							return f1.nick_name.CompareTo(f2.nick_name);
						}
						else
						{
							return f2.CharMaxGrade.CompareTo(f1.CharMaxGrade);
						}
					}
					else
					{
						return f2.CharMaxLevel.CompareTo(f1.CharMaxLevel);
					}
				}
				else
				{
					return f2.is_dummyChar.CompareTo(f1.is_dummyChar);
				}
			}
			else
			{
				return f2.summon_flag.CompareTo(f1.summon_flag);
			}
		});

		for (int i = 0; i < lists.Count; ++i)
		{
			m_items[i].gameObject.SetActive(true);
			m_items[i].SetData(lists[i]);

			// Clears the check on every SlotData under this widget, including rows filled earlier
			// in this loop.
			SlotData[] arrSlot = GetComponentsInChildren<SlotData>();
			for (int j = 0; j < arrSlot.Length; ++j)
			{
				arrSlot[j].SetCheck(false);
			}
		}

		for (int i = lists.Count; i < m_items.Count; ++i)
		{
			m_items[i].gameObject.SetActive(false);
		}
		m_grid.Reposition();
		m_scrollView.SetDragAmount(0f, 0f, false);
	}

	private void AddItems(int count)
	{
		FriendSelectItemRenderer item = m_items[0];
		Transform itemTransform = item.transform;

		// Only the shortfall is cloned: with 4 rows and 6 friends, i runs 4 and 5, adding two. The
		// pool never shrinks, and Draw hides the spare rows.
		for (int i = m_items.Count; i < count; ++i)
		{
			Transform t = Transform.Instantiate(itemTransform) as Transform;
			FriendSelectItemRenderer r = t.GetComponent<FriendSelectItemRenderer>();
			m_items.Add(r);
			t.parent = m_grid.transform;
			t.localScale = Vector3.one;
			r.Init(OnClickItemRendererSlot);
		}

		m_grid.Reposition();
		m_scrollView.ResetPosition();
	}

	public FriendSelectItemRenderer m_selectedItem = null;
	public SlotData m_selectedSlot = null;

	Action<SlotData> onclick = null;

	public void OnClickItemRendererSlot(SlotData slot)
	{
		if (slot != null)
		{
			m_selectedItem = slot.GetComponentInParent<FriendSelectItemRenderer>();
			m_selectedSlot = slot;
			onclick(slot);
		}
		else
		{
			m_selectedItem = null;
			m_selectedSlot = null;
		}
	}
}
