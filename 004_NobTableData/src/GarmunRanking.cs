/*
 * Shows a ranked list of garmun entries plus a separate row for the player's own garmun. Init
 * builds a fixed pool of MAX_GARMUN_RANKING row objects under the grid once, then hides the panel.
 * Show fills the player's row from guild data, sends the list request and reveals the panel. The
 * response handler rebuilds garmunRankingList, and DrawItem maps entry i onto pooled row i, hides
 * surplus rows, then lays out and rewinds the scroll view. Init must run before Show, since Show
 * and the handlers use the fields Init sets.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

public class GarmunRanking : MonoBehaviour {

	private bool m_isInit = false;

	private Transform m_transform;                                

	private Object m_childObject;                                 

	private UIScrollView m_scrollView;

	private UIGrid m_grid;

	private GarmunData myGarmunData;

	private GarmunRankingRender m_myGarmunRankingRender;
	
	private List<GarmunData> garmunRankingList;

	private List<GarmunRankingRender> garmunRankingRenderList;

	public void Init()
	{
		// The guard makes repeated calls harmless, so the row pool and the own-row setup happen
		// only once.
		if(!m_isInit)
		{
			m_transform = transform;
			
			m_childObject = ResourcesLoader.Load("UI/Garmun/GarmunRankChild");
			
			m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
			
			m_grid = m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
			garmunRankingList = new List<GarmunData>();
			
			m_myGarmunRankingRender = m_transform.FindChild("GarmunRankChild").GetComponent<GarmunRankingRender>();
			m_myGarmunRankingRender.Init();

			garmunRankingRenderList = new List<GarmunRankingRender>();
			// Rows are created up front and hidden; DrawItem reuses them for each response instead
			// of instantiating new ones.
			for(int i=0; i < Constant.MAX_GARMUN_RANKING ; ++i)
			{
				GameObject childObject = Instantiate(m_childObject) as GameObject;
	
				childObject.transform.parent = m_grid.transform;
				childObject.transform.localPosition = Vector3.zero;
				childObject.transform.localScale = Vector3.one;
				
				GarmunRankingRender garmunRankingRender = childObject.GetComponent<GarmunRankingRender>();
				garmunRankingRender.Init();
				garmunRankingRenderList.Add(garmunRankingRender);

				NGUITools.SetActive(childObject, false);
			}

			NGUITools.SetActive(m_transform.gameObject, false);
			
			m_scrollView.disableDragIfFits = true;
			m_isInit = true;
		}
	}

	public void Show()
	{
		myGarmunData = WorldData.Instance.m_playerData.m_guildData.GetGarmunData();
		if(myGarmunData != null)
		{
			m_myGarmunRankingRender.SetData(myGarmunData);	
		}
		StartRequestGarmunList();
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	void StartRequestGarmunList()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = (noblesse.Request.Command)18020008;
		request.guild_list = new noblesse.Request.GuildList();
		request.guild_list.list_type= 1;
		// Both the success and failure callbacks are ReceiveGarmunList, so that handler covers
		// every outcome by checking res.result.
		NetWork.NetworkManager.Instance.Send(request, ReceiveGarmunList, ReceiveGarmunList, false);
	}

	void ReceiveGarmunList(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			// Clearing first means each successful response fully replaces the previous ranking
			// rather than appending to it.
			garmunRankingList.Clear();

			for(int i = 0; i < res.guild_list.guild_info.Count; ++i)
			{
				garmunRankingList.Add(new GarmunData(res.guild_list.guild_info[i]));
			}
			DrawItem();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	void DrawItem()
	{

		for(int i = 0; i < garmunRankingList.Count; ++i)
		{
			if(garmunRankingList[i] == myGarmunData)
			{
				m_myGarmunRankingRender.SetData(myGarmunData);	
			}
			garmunRankingRenderList[i].SetData(garmunRankingList[i]);
		}

		// Rows past the received count are hidden; for example, with a pool of 10 rows and 7
		// entries received, rows 7 through 9 become inactive.
		for(int i = garmunRankingList.Count; i < garmunRankingRenderList.Count; ++i)
		{
			garmunRankingRenderList[i].gameObject.SetActive(false);
		}
		
		// The grid is re-laid out after row visibility changes, then the scroll view is moved back
		// to its start with no drag offset.
		m_grid.Reposition();
		m_scrollView.ResetPosition();
		m_scrollView.SetDragAmount(0f, 0f, false);
	}
}
