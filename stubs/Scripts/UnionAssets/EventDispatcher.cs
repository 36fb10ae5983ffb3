// Stands in for UnionAssets.FLE's EventDispatcher: listeners by event name or id (the two kept apart),
// taking no argument or a CEvent; dispatch calls those listening at that moment, in the order added.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
	public class EventDispatcher : MonoBehaviour, IDispatcher
	{
		readonly Dictionary<object, List<Delegate>> m_listeners = new Dictionary<object, List<Delegate>>();

		void Add(object key, Delegate handler)
		{
			List<Delegate> list;
			if (!m_listeners.TryGetValue(key, out list)) m_listeners[key] = list = new List<Delegate>();
			list.Add(handler);
		}

		void Remove(object key, Delegate handler)
		{
			List<Delegate> list;
			if (m_listeners.TryGetValue(key, out list)) list.Remove(handler);
		}

		void Dispatch(object key, int id, string name, object data)
		{
			List<Delegate> list;
			if (!m_listeners.TryGetValue(key, out list)) return;
			CEvent e = new CEvent(id, name, data, this);
			foreach (Delegate handler in list.ToArray())
			{
				if (handler is EventHandlerFunction) ((EventHandlerFunction)handler)();
				else ((DataEventHandlerFunction)handler)(e);
			}
		}

		public void addEventListener(string eventName, EventHandlerFunction handler) { Add(eventName, handler); }
		public void addEventListener(int eventID, EventHandlerFunction handler) { Add(eventID, handler); }
		public void addEventListener(string eventName, DataEventHandlerFunction handler) { Add(eventName, handler); }
		public void addEventListener(int eventID, DataEventHandlerFunction handler) { Add(eventID, handler); }

		public void removeEventListener(string eventName, EventHandlerFunction handler) { Remove(eventName, handler); }
		public void removeEventListener(int eventID, EventHandlerFunction handler) { Remove(eventID, handler); }
		public void removeEventListener(string eventName, DataEventHandlerFunction handler) { Remove(eventName, handler); }
		public void removeEventListener(int eventID, DataEventHandlerFunction handler) { Remove(eventID, handler); }

		public void dispatchEvent(int eventID) { Dispatch(eventID, eventID, "", null); }
		public void dispatchEvent(int eventID, object data) { Dispatch(eventID, eventID, "", data); }
		public void dispatchEvent(string eventName) { Dispatch(eventName, 0, eventName, null); }
		public void dispatchEvent(string eventName, object data) { Dispatch(eventName, 0, eventName, data); }

		public void dispatch(int eventID) { dispatchEvent(eventID); }
		public void dispatch(int eventID, object data) { dispatchEvent(eventID, data); }
		public void dispatch(string eventName) { dispatchEvent(eventName); }
		public void dispatch(string eventName, object data) { dispatchEvent(eventName, data); }

		public void clearEvents() { m_listeners.Clear(); }
	}
}
