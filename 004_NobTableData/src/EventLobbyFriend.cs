/*
 * Friend list window that does nothing beyond forwarding UiInit and Show to its WindowBase parent.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

using NobTableData;
using NetWork;
using noblesse;

// Friend List
public class EventLobbyFriend : WindowBase {
	public EventLobbyFriend(){}

	public override void UiInit ()
	{
		base.UiInit ();
	}

	public override void Show ()
	{
		base.Show ();
	}
}
