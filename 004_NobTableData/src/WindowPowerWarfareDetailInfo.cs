/*
 * Shows a two-tab power-warfare detail window: an info tab filled from faction reports already
 * held in player data, and a rank tab filled by a server request. UiInit looks up every child
 * widget, binds the button callbacks once and hides both panels. Draw then always opens on the
 * info tab. Choosing the rank tab selects the total sub-tab, and each sub-tab click sends a rank
 * request whose type is kept in m_savePowerWarfare for the reply. The reply fills the player's own
 * row and a pool of cloned row renderers that only grows, up to a fixed cap.
 */
using NetWork;
using NobDefine;
using static noblesse.Define;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WindowPowerWarfareDetailInfo : WindowBase
{
	private Transform m_transform;

	private GameObject m_powerWarfareInfo;

	private UILabel m_lbUnionOccupyCount;

	private UILabel m_lbUnionPointScore;

	private UILabel m_lbNoblessOccupyCount;

	private UILabel m_lbNoblessPointScore;

	private UILabel m_lbWerewolfOccupyCount;

	private UILabel m_lbWerewolfPointScore;

	/// <summary>
	/// Rank type of the latest request (0 total, 1, 2 or 3 for a faction). The response handler
	/// reads it back, since it gets no type of its own.
	/// </summary>
	private int m_savePowerWarfare;

	private GameObject m_powerWarfareRank;

	private NoblessButton m_btnTotalRank;

	private NoblessButton m_btnUnionRank;

	private NoblessButton m_btnNoblessRank;

	private NoblessButton m_btnWerewolfRank;

	private UIScrollView m_scroll;

	private UIGrid m_grid;

	/// <summary>
	/// The player's own rank row. Its transform is also the template that AddSlot clones for the
	/// list rows.
	/// </summary>
	private PowerWarfareRankChildRender m_myRankData;

	/// <summary>
	/// Pooled list rows under m_grid, created on demand and kept across requests. Rows past the
	/// latest result count are reused with null data.
	/// </summary>
	private List<PowerWarfareRankChildRender> RankDatas;

	private NoblessButton m_btnInfo;

	private NoblessButton m_btnRank;

	private NoblessButton m_btnClose;

	public override void UiInit()
	{
		base.UiInit();
		this.m_transform = base.transform;
		this.m_powerWarfareInfo = this.m_transform.FindChild("PowerWarfareInfo").gameObject;
		this.m_lbUnionOccupyCount = this.m_powerWarfareInfo.transform.FindChild("lb_UnionOccupyCount").GetComponent<UILabel>();
		this.m_lbUnionPointScore = this.m_powerWarfareInfo.transform.FindChild("lb_UnionScore").GetComponent<UILabel>();
		this.m_lbNoblessOccupyCount = this.m_powerWarfareInfo.transform.FindChild("lb_NoblessOccupyCount").GetComponent<UILabel>();
		this.m_lbNoblessPointScore = this.m_powerWarfareInfo.transform.FindChild("lb_NoblessScore").GetComponent<UILabel>();
		this.m_lbWerewolfOccupyCount = this.m_powerWarfareInfo.transform.FindChild("lb_WerewolfOccupyCount").GetComponent<UILabel>();
		this.m_lbWerewolfPointScore = this.m_powerWarfareInfo.transform.FindChild("lb_WerewolfScore").GetComponent<UILabel>();
		this.m_powerWarfareRank = this.m_transform.FindChild("PowerWarfareRank").gameObject;
		this.m_btnTotalRank = this.m_powerWarfareRank.transform.FindChild("btnRank_1").GetComponent<NoblessButton>();
		// The handler is named by a string, so renaming OnClickTotalRank or any other bound method
		// means changing its string here as well.
		this.m_btnTotalRank.setMethod(base.gameObject, "OnClickTotalRank", string.Empty, string.Empty);
		this.m_btnUnionRank = this.m_powerWarfareRank.transform.FindChild("btnRank_2").GetComponent<NoblessButton>();
		this.m_btnUnionRank.setMethod(base.gameObject, "OnClickUnionRank", string.Empty, string.Empty);
		this.m_btnNoblessRank = this.m_powerWarfareRank.transform.FindChild("btnRank_3").GetComponent<NoblessButton>();
		this.m_btnNoblessRank.setMethod(base.gameObject, "OnClickNoblessRank", string.Empty, string.Empty);
		this.m_btnWerewolfRank = this.m_powerWarfareRank.transform.FindChild("btnRank_4").GetComponent<NoblessButton>();
		this.m_btnWerewolfRank.setMethod(base.gameObject, "OnClickWerewolfRank", string.Empty, string.Empty);
		this.m_scroll = this.m_powerWarfareRank.transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		this.m_grid = this.m_powerWarfareRank.transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
		this.m_myRankData = this.m_powerWarfareRank.transform.FindChild("RankChild").GetComponent<PowerWarfareRankChildRender>();
		// Initialised before AddSlot uses it as a clone template; each clone is initialised again
		// on its own.
		this.m_myRankData.Init();
		this.RankDatas = new List<PowerWarfareRankChildRender>();
		this.m_btnInfo = this.m_transform.FindChild("btnInfo").GetComponent<NoblessButton>();
		this.m_btnInfo.setMethod(base.gameObject, "OnClickPowerWarfareInfo", string.Empty, string.Empty);
		this.m_btnRank = this.m_transform.FindChild("btnRank").GetComponent<NoblessButton>();
		this.m_btnRank.setMethod(base.gameObject, "OnClickPowerWarfareRank", string.Empty, string.Empty);
		this.m_btnClose = this.m_transform.FindChild("btnClose").GetComponent<NoblessButton>();
		this.m_btnClose.setMethod(base.gameObject, "OnClose", string.Empty, string.Empty);
		// Both panels stay hidden until Draw selects the info tab.
		this.SetActive(false, false);
	}

	protected override void Draw()
	{
		base.Draw();
		// Every redraw resets the window to the info tab.
		this.OnClickPowerWarfareInfo();
	}

	private void OnClose()
	{
		LobbyUIManager.Instance.CloseWindow();
	}

	private void OnClickPowerWarfareInfo()
	{
		this.m_btnInfo.GetComponent<UISprite>().spriteName = "Tab_100";
		this.m_btnRank.GetComponent<UISprite>().spriteName = "Tab_101";
		// Reports are read from data already held in player data; this tab sends no request of its
		// own, so it shows whatever was last stored there.
		noblesse.Response.PowerWarfareInfo.PowerWarfareReport unionReport = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.GetPowerWarfareInfo(PowerWarfareType.UNION);
		// The occupy count goes through the localized AreaWarTxt_60 format, and scores get
		// thousands separators from Util.NumToCommaStr.
		this.m_lbUnionOccupyCount.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), unionReport.power_warfare_occupy);
		this.m_lbUnionPointScore.text = Util.NumToCommaStr(unionReport.power_warfare_score);
		noblesse.Response.PowerWarfareInfo.PowerWarfareReport noblessReport = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.GetPowerWarfareInfo(PowerWarfareType.NOBLESS);
		this.m_lbNoblessOccupyCount.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), noblessReport.power_warfare_occupy);
		this.m_lbNoblessPointScore.text = Util.NumToCommaStr(noblessReport.power_warfare_score);
		noblesse.Response.PowerWarfareInfo.PowerWarfareReport werewolfReport = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.GetPowerWarfareInfo(PowerWarfareType.WEREWOLF);
		this.m_lbWerewolfOccupyCount.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), werewolfReport.power_warfare_occupy);
		this.m_lbWerewolfPointScore.text = Util.NumToCommaStr(werewolfReport.power_warfare_score);
		this.SetActive(true, false);
	}

	private void OnClickPowerWarfareRank()
	{
		this.m_btnInfo.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnRank.GetComponent<UISprite>().spriteName = "Tab_100";
		// Entering the rank tab always resets the sub-tab to total and sends a new request. The
		// panel is shown right away, before the reply arrives.
		this.OnClickTotalRank();
		this.SetActive(false, true);
	}

	private void SetActive(bool b_info, bool b_rank)
	{
		this.m_powerWarfareInfo.SetActive(b_info);
		this.m_powerWarfareRank.SetActive(b_rank);
	}

	/// <summary>
	/// Each sub-tab handler gives its own button the Tab_100 sprite and the other three Tab_101,
	/// then requests its rank type: total 0, nobless 1, werewolf 2, union 3. This order is not the
	/// btnRank_1..4 button order.
	/// </summary>
	private void OnClickTotalRank()
	{
		this.m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_100";
		this.m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.OnPowerWarfareRank(0);
	}

	private void OnClickUnionRank()
	{
		this.m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_100";
		this.m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.OnPowerWarfareRank(3);
	}

	private void OnClickNoblessRank()
	{
		this.m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_100";
		this.m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.OnPowerWarfareRank(1);
	}

	private void OnClickWerewolfRank()
	{
		this.m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_101";
		this.m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_100";
		this.OnPowerWarfareRank(2);
	}

	/// <summary>
	/// Builds a POWER_WARFARE_RANK request. The same method is passed as both the success and the
	/// failure callback, so ResponsePowerWarfareRank branches on res.result.
	/// </summary>
	private void OnPowerWarfareRank(int rankType)
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.POWER_WARFARE_RANK;
		request.power_warfare_rank = new noblesse.Request.PowerWarfareRank();
		request.power_warfare_rank.rank_type = rankType;
		// Saved before sending so that the reply can pass the type to SetMyData.
		this.m_savePowerWarfare = rankType;
		Singleton<NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.ResponsePowerWarfareRank), new Action<noblesse.Response>(this.ResponsePowerWarfareRank), true);
	}

	private void ResponsePowerWarfareRank(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			// The scroll is reset to its start before the rows are refilled, and again at the end
			// after their content has changed.
			this.m_scroll.SetDragAmount(0f, 0f, false);
			this.m_myRankData.SetMyData(res.power_warfare_rank.user_power_warfare_rank, res.power_warfare_rank.user_power_warfare_score, this.m_savePowerWarfare);
			int count = res.power_warfare_rank.power_warfare_rank.Count;
			// AddSlot only adds rows, so RankDatas can hold more rows than this reply has, left
			// over from an earlier, longer reply.
			this.AddSlot(count);
			for (int i = 0; i < this.RankDatas.Count; i++)
			{
				// Example: an earlier reply of 5 rows left 5 slots. A reply of 3 fills slots 0 to
				// 2 and passes null to slots 3 and 4.
				if (i >= count)
				{
					this.RankDatas[i].SetData(null);
				}
				else
				{
					this.RankDatas[i].SetData(res.power_warfare_rank.power_warfare_rank[i]);
				}
			}
			this.m_scroll.SetDragAmount(0f, 0f, false);
		}
		else if (res.result == noblesse.Response.Result.SESSION_EXPIRED)
		{
		}
		else if (res.result == noblesse.Response.Result.CASH_LACK || res.result == noblesse.Response.Result.MONEY_LACK)
		{
			// Resource-shortage results are handed to LobbyUIManager. Any other non-success
			// result, except SESSION_EXPIRED, is shown as a toast of the enum name.
			LobbyUIManager.Instance.MoveToUIMessage(res.result);
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	/// <summary>
	/// Grows the row pool to count, capped at Constant.MAX_GARMUN_RANKING, and never removes rows.
	/// Example: with 4 existing rows, count 10 creates rows 4 to 9, and count 2 creates none.
	/// </summary>
	private void AddSlot(int count)
	{
		if (count > Constant.MAX_GARMUN_RANKING)
		{
			count = Constant.MAX_GARMUN_RANKING;
		}
		Transform template = this.m_myRankData.transform;
		for (int i = this.RankDatas.Count; i < count; i++)
		{
			// Clones the player's row and reparents it under the grid. Local scale and position
			// are reset afterwards because setting parent keeps world values.
			Transform slotTransform = UnityEngine.Object.Instantiate(template) as Transform;
			PowerWarfareRankChildRender rankChild = slotTransform.GetComponent<PowerWarfareRankChildRender>();
			this.RankDatas.Add(rankChild);
			slotTransform.parent = this.m_grid.transform;
			slotTransform.localScale = Vector3.one;
			slotTransform.localPosition = Vector3.zero;
			// New rows start inactive and are initialised before first use.
			slotTransform.gameObject.SetActive(false);
			rankChild.Init();
		}
		// Lays out the grid's children again after any additions.
		this.m_grid.Reposition();
	}
}
