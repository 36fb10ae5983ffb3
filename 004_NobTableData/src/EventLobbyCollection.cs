/*
 * Daily collection window that only forwards UiInit and Show to WindowBase, adding no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

using NobTableData;
using NetWork;
using noblesse;

// Daily Collection
public class EventLobbyCollection : WindowBase {
	public EventLobbyCollection(){}

	public override void UiInit ()
	{
		base.UiInit ();
	}

	public override void Show ()
	{
		base.Show ();
	}
}
