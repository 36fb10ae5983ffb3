/*
 * Empty MonoBehaviour with a constructor and no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;

using NobTableData;
using NetWork;

public class EventLobbyItem : MonoBehaviour {
	public EventLobbyItem(){}
}
