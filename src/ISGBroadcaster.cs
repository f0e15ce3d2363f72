/*
 * Typed publish-subscribe contract: add or remove receivers for type T, broadcast or cancel an
 * object, and clear the receivers for one type or for all types.
 */
using UnityEngine.Events;

namespace RENNOTIA
{
	public interface ISGBroadcaster
	{
		void Add<T>(UnityAction<T> receiver, uint priority = uint.MaxValue);
		bool Broadcast(object args);
		void Cancel(object args);
		void Remove<T>(UnityAction<T> receiver);
		void RemoveAll<T>();
		void RemoveAll();
	}
}
