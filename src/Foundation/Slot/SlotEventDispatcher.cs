using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot {
	/// <summary>
	/// Delivers slot events to the listeners of their eventType, in the order they were added.
	/// </summary>
	public static class SlotEventDispatcher {
		public delegate void EventHandler(SlotEvent e);

		private static Dictionary<SlotEventTypes, List<EventHandler>> listeners = new Dictionary<SlotEventTypes, List<EventHandler>>();

		public static void AddSlotEventListener(SlotEventTypes type, EventHandler handler) {
			List<EventHandler> list;
			if (!listeners.TryGetValue(type, out list))
				listeners[type] = list = new List<EventHandler>();
			list.Add(handler);
		}

		public static void RemoveSlotEventListener(SlotEventTypes type, EventHandler handler) {
			List<EventHandler> list;
			if (listeners.TryGetValue(type, out list))
				list.Remove(handler);
		}

		/// <summary>
		/// A listener may add or remove listeners while it runs; the event still reaches those
		/// that were listening when it was sent.
		/// </summary>
		public static void Broadcast(SlotEvent e) {
			List<EventHandler> list;
			if (listeners.TryGetValue(e.eventType, out list))
				foreach (var handler in list.ToArray())
					handler(e);
		}

		/// <summary>
		/// Forgets every listener, as when a slot game closes.
		/// </summary>
		public static void DeInit() {
			listeners.Clear();
		}
	}
}
