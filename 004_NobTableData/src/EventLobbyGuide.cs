/*
 * Event guide window that only forwards UiInit and Show to WindowBase unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

using NobTableData;
using NetWork;
using noblesse;

// Event Guide
public class EventLobbyGuide : WindowBase {
	public EventLobbyGuide(){}

	public override void UiInit ()
	{
		base.UiInit ();
	}

	public override void Show ()
	{
		base.Show ();
	}
}
