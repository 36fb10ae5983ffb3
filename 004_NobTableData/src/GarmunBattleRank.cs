/*
 * Shows the guild battle ranking as a scrolling list. Init finds the scroll view, the grid and the
 * template row, then requests GUILD_BATTLE_RANK from the server. Show runs Init on its first call
 * and only re-sends the request on later calls. The reply grows the row list when needed, fills
 * one row per guild and hides any rows left over; a failed result shows its enum name in a toast.
 */
using System.Collections.Generic;
using UnityEngine;
using noblesse;
using NobDefine;
using NobTableData;

public class GarmunBattleRank : MonoBehaviour
{
	Transform m_transform;
	UIScrollView m_scroll;
	UIGrid m_grid;
	GarmunBattleRankRender m_battleRankRender;
	List<GarmunBattleRankRender> list_battleRankRender;

	public void Init()
	{
		m_transform = transform;
		m_scroll = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.FindChild("ScrollView/grid").GetComponent<UIGrid>();
		list_battleRankRender = new List<GarmunBattleRankRender>();
		m_battleRankRender = m_transform.FindChild("ScrollView/grid/child").GetComponent<GarmunBattleRankRender>();
		m_battleRankRender.Init();
		list_battleRankRender.Add(m_battleRankRender);

		SendGarmunBattleRank();
	}

	public void Show()
	{
		// A null transform means Init has not run yet.
		if(m_transform == null)
		{
			Init();
		}
		else
		{
			SendGarmunBattleRank();
		}
		m_scroll.SetDragAmount(0, 0, false);
		m_transform.gameObject.SetActive(true);
	}

	void OnDestroy()
	{
		list_battleRankRender = null;
	}

	void SendGarmunBattleRank()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.GUILD_BATTLE_RANK;
		
		// The same method is passed as both callbacks, so replies that fail also arrive in
		// ReceiveGarmunBattleRank and reach its else branch.
		Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveGarmunBattleRank, ReceiveGarmunBattleRank, true);
	}

	void ReceiveGarmunBattleRank(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			int count = res.guild_battle_rank.guild_list.Count;
			AddSlot(count);
			for(int i=0; i<count; i++)
			{
				list_battleRankRender[i].SetData(res.guild_battle_rank.guild_list[i]);
			}

			for(int i=count; i<list_battleRankRender.Count; i++)
			{
				list_battleRankRender[i].gameObject.SetActive(false);
			}
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	/// <summary>
	/// Clones the template row until there are count rows, parents each clone under the grid and
	/// leaves it hidden until SetData shows it. It never removes rows.
	/// </summary>
	void AddSlot(int count)
	{
		Transform child = m_battleRankRender.transform;
		for (int i = list_battleRankRender.Count; i < count; ++i)
		{
			Transform t = GameObject.Instantiate(child) as Transform;
			GarmunBattleRankRender render = t.GetComponent<GarmunBattleRankRender>();
			render.Init();
			list_battleRankRender.Add(render);
			
			t.parent = m_grid.transform;
			t.localScale = Vector3.one;
			t.localPosition = Vector3.zero;
			
			t.gameObject.SetActive(false);
		}
		m_grid.Reposition();
	}
}
