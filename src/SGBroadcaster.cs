using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace RENNOTIA
{
	/// <summary>
	/// Receivers are kept per argument type. A broadcast reaches every receiver whose type the
	/// argument is assignable to, lowest priority value first, and in the order they were added
	/// within one priority. Cancel stops the delivery of that argument object.
	/// </summary>
	public class SGBroadcaster<T> : SGSingleton<T>, ISGBroadcaster where T : class
	{
		private class Receiver
		{
			public Delegate Action;
			public uint Priority;
			public long Order;
			public Action<object> Invoke;
		}

		private readonly Dictionary<Type, List<Receiver>> m_receivers = new Dictionary<Type, List<Receiver>>();
		private readonly HashSet<object> m_cancelled = new HashSet<object>();
		private long m_order;

		public void Add<U>(UnityAction<U> receiver, uint priority = uint.MaxValue) {
			List<Receiver> list;
			if (!m_receivers.TryGetValue(typeof(U), out list))
				m_receivers[typeof(U)] = list = new List<Receiver>();
			list.Add(new Receiver { Action = receiver, Priority = priority, Order = m_order++, Invoke = args => receiver((U)args) });
		}

		/// <summary>
		/// Returns true when at least one receiver was reached.
		/// </summary>
		public bool Broadcast(object args) {
			if (args == null)
				return false;
			var targets = new List<Receiver>();
			foreach (var entry in m_receivers) {
				if (entry.Key.IsInstanceOfType(args))
					targets.AddRange(entry.Value);
			}
			targets.Sort((a, b) => a.Priority != b.Priority ? a.Priority.CompareTo(b.Priority) : a.Order.CompareTo(b.Order));

			bool delivered = false;
			m_cancelled.Remove(args);
			foreach (var receiver in targets) {
				if (m_cancelled.Contains(args))
					break;
				receiver.Invoke(args);
				delivered = true;
			}
			m_cancelled.Remove(args);
			return delivered;
		}

		public void Cancel(object args) {
			if (args != null)
				m_cancelled.Add(args);
		}

		public void Remove<U>(UnityAction<U> receiver) {
			List<Receiver> list;
			if (m_receivers.TryGetValue(typeof(U), out list))
				list.RemoveAll(r => r.Action.Equals(receiver));
		}

		public void RemoveAll<U>() {
			m_receivers.Remove(typeof(U));
		}

		public void RemoveAll() {
			m_receivers.Clear();
		}
	}
}
