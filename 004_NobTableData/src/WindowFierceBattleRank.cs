/*
 * Shows the fierce battle ranking popup. Init caches controls, wires both the close button and the
 * dark overlay to OnClose, and initializes a template row that also serves as the player's
 * own-record row. Each Draw fills that row from player data and requests the ranking list. The
 * response grows a pool of rows cloned from the template, fills one row per entry, hides any extra
 * rows and resets the scroll position.
 */
using static noblesse.Common;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WindowFierceBattleRank : WindowBase
{
	/// <summary>
	/// Pooled rows cloned from the template; the pool only grows, and row i shows ranking entry i.
	/// </summary>
	private List<FierceRankSlot> list_childPrefab = new List<FierceRankSlot>();

	private Transform m_transform;

	private NoblessButton m_btnClose;

	private UIScrollView m_scrollView;

	private UIGrid m_grid;

	private FierceRankSlot m_fierceRankSlot;

	public override void UiInit()
	{
		base.UiInit();
		this.Init();
	}

	public void Init()
	{
		this.m_transform = base.transform;
		this.m_btnClose = this.m_transform.FindChild("Background/BtnClose").GetComponent<NoblessButton>();
		this.m_btnClose.setMethod(base.gameObject, "OnClose", string.Empty, string.Empty);
		this.m_transform.FindChild("RewardDark").GetComponent<NoblessButton>().IsScaleChange = false;
		this.m_transform.FindChild("RewardDark").GetComponent<NoblessButton>().setMethod(base.gameObject, "OnClose", string.Empty, string.Empty);
		this.m_scrollView = this.m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		this.m_grid = this.m_transform.FindChild("ScrollView/grid").GetComponent<UIGrid>();
		GameObject gameObject = this.m_transform.FindChild("FierceRankSlot").gameObject;
		if (null != gameObject)
		{
			this.m_fierceRankSlot = gameObject.GetComponent<FierceRankSlot>();
			this.m_fierceRankSlot.Init();
		}
	}

	protected override void Draw()
	{
		base.Draw();
		this.m_fierceRankSlot.SetData(Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData);
		this.RequestFierceBattleRank();
	}

	private void RequestFierceBattleRank()
	{
		global::noblesse.Request request = new global::noblesse.Request();
		request.command = global::noblesse.Request.Command.STAMINA_BATTLE_RANK;
		// Only a success callback is given, so this window does nothing itself when the request
		// fails.
		Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<global::noblesse.Response>(this.ReceiveFierceBattleRank), null, true);
	}

	private void ReceiveFierceBattleRank(global::noblesse.Response res)
	{
		// Example: 12 entries with 8 pooled rows makes AddSlot clone 4 more. A later response with
		// 5 entries fills rows 0 to 4 and hides rows 5 to 11.
		int count = res.stamina_battle_rank.rank_info.Count;
		this.AddSlot(count);
		for (int i = 0; i < count; i++)
		{
			PVPListInfo data = res.stamina_battle_rank.rank_info[i];
			this.list_childPrefab[i].SetData(data);
		}
		for (int j = count; j < this.list_childPrefab.Count; j++)
		{
			this.list_childPrefab[j].SetActive(false);
		}
		// Moves the scroll back to its start so each new list is viewed from the first entry.
		this.m_scrollView.SetDragAmount(0f, 0f, false);
		this.m_transform.gameObject.SetActive(true);
	}

	public void OnClose()
	{
		LobbyUIManager.Instance.CloseWindow();
	}

	private void AddSlot(int count)
	{
		Transform transform = this.m_fierceRankSlot.transform;
		for (int i = this.list_childPrefab.Count; i < count; i++)
		{
			// Clones are created inactive and Init'd so they cache their own children. SetData
			// activates them later and overwrites any state copied from the template.
			Transform transform2 = UnityEngine.Object.Instantiate<Transform>(transform);
			FierceRankSlot component = transform2.GetComponent<FierceRankSlot>();
			this.list_childPrefab.Add(component);
			transform2.parent = this.m_grid.transform;
			transform2.localScale = Vector3.one;
			transform2.localPosition = Vector3.zero;
			transform2.gameObject.SetActive(false);
			component.Init();
		}
		// The grid is laid out again after any new children are added under it.
		this.m_grid.Reposition();
	}
}
