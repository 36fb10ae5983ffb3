/*
 * Shows the guild-battle log in a scrolling grid, requesting it from the server each time the
 * panel is shown. The first Show does the lookup work and uses the grid's existing child as both
 * the first row and the template for cloning more. Each reply reverses the log list, grows the row
 * pool to the log count and fills one row per entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnGarmunBattleRecord : MonoBehaviour
{
	private Transform m_transform;
	private UIScrollView m_scroll;
	private UIGrid m_grid;

	/// <summary>
	/// The template row taken from the scene; it is also element 0 of list_battleRecord, so it
	/// displays the first log entry.
	/// </summary>
	private GarmunBattleRecordRender m_battleRecordRender;
	private List<GarmunBattleRecordRender> list_battleRecord;

	private void Init()
	{
		m_transform = this.transform;
		m_scroll = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.FindChild("ScrollView/grid").GetComponent<UIGrid>();
		list_battleRecord = new List<GarmunBattleRecordRender>();

		m_battleRecordRender = m_transform.FindChild("ScrollView/grid/child").GetComponent<GarmunBattleRecordRender>();
		m_battleRecordRender.Init();

		list_battleRecord.Add(m_battleRecordRender);

		SendGarmunBattleLog();
	}

	public void Show()
	{
		// m_transform doubles as the initialised flag: null means Init has not run, and Init sends
		// the log request itself.
		if (m_transform == null)
			Init();
		else
			SendGarmunBattleLog();
		// Resets the scroll to the top on every Show, before the new reply arrives.
		m_scroll.SetDragAmount(0, 0, false);
		this.gameObject.SetActive(true);
	}

	void OnDestroy()
	{
		list_battleRecord = null;
	}

	void SendGarmunBattleLog()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = (noblesse.Request.Command)18030005;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveGarmunBattleLog);
	}

	void ReceiveGarmunBattleLog(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			var battleLogs = res.guild_battle_log.battle_log;
			// The list from the response is reversed in place before rows are filled.
			battleLogs.Reverse();
			var count = battleLogs.Count;
			// The pool only grows; rows past the current count keep their earlier data.
			AddSlot(count);
			for (int i = 0; i < count; i++)
			{
				list_battleRecord[i].SetData(battleLogs[i]);
			}
		}
		else
			CommonMsgBox.ShowToastMessage(res.result.ToString());
	}

	void AddSlot(int count)
	{
		var origin = m_battleRecordRender.transform;
		// Starts at the current pool size, so only missing rows are cloned, e.g. 1 existing row
		// and 5 logs clones 4; clones start hidden.
		for (int i = list_battleRecord.Count; i < count; i++)
		{
			var slotTransform = GameObject.Instantiate(origin) as Transform;
			var record = slotTransform.GetComponent<GarmunBattleRecordRender>();
			record.Init();
			list_battleRecord.Add(record);

			slotTransform.parent = m_grid.transform;
			slotTransform.localScale = Vector3.one;
			slotTransform.localPosition = Vector3.zero;
			slotTransform.gameObject.SetActive(false);
		}
		m_grid.Reposition();
	}
}
