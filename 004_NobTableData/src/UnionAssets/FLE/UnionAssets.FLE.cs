/*
 * Declares the listener delegates and a dispatcher contract: handlers are added and removed per
 * event, keyed by either a string name or an int ID, and either take no arguments or take a
 * CEvent.
 */
using UnityEngine;
using UnionAssets.FLE;

namespace UnionAssets.FLE
{
	#region Events
	public delegate void EventHandlerFunction();
	public delegate void DataEventHandlerFunction (CEvent e);
	#endregion

	#region Dispatcher
	public interface IDispatcher
	{
		void addEventListener (string eventName, EventHandlerFunction handler);
		void addEventListener (int eventID, EventHandlerFunction handler);

		void addEventListener (string eventName, DataEventHandlerFunction handler );
		void addEventListener (int eventID, DataEventHandlerFunction handler);


		void removeEventListener (string eventName, EventHandlerFunction handler );
		void removeEventListener (int eventID, EventHandlerFunction handler);

		void removeEventListener (string eventName, DataEventHandlerFunction handler            );
		void removeEventListener (int eventID, DataEventHandlerFunction handler);


		void dispatchEvent (int eventID);
		void dispatchEvent (int eventID, object data);

		void dispatchEvent (string eventName);
		void dispatchEvent (string eventName, object data);


		/// <summary>
		/// dispatch repeats the four overloads of dispatchEvent, by ID or by name with optional
		/// object data; the interface sets no difference between the two sets.
		/// </summary>
		void dispatch (int eventID);
		void dispatch (int eventID, object data);

		void dispatch (string eventName);
		void dispatch (string eventName, object data);


		void clearEvents ();
	}


	#endregion
}
