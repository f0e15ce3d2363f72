using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Client {
	/// <summary>
	/// .:Interface:.
	/// Defines of structure of our event object.
	/// </summary>
	public interface ISGAnalyticsEvent {
		
		string EventName { get; }
		/// <summary>
		/// Custom parameters sent with the event, keyed by parameter name.
		/// </summary>
		Dictionary<string, string> BuildDictionary ();
	}
	
	/// <summary>
	/// .:Base class:.
	/// Generic Event class for the custom event.
	/// </summary>
	public abstract class SGAnalyticsEvent<T> : ISGAnalyticsEvent where T: ISGAnalyticsEventData {
		#region P_PROPERTIES
		
		public abstract string EventName { get;}
		public abstract T EventData { get;}
		
		#endregion
		
		#region M_PROTOTYPE

		/// <summary>
		/// Build the custom data.
		/// </summary>
		/// <returns>Dictionary of key value pairs</returns>
		public Dictionary<string, string> BuildDictionary () {
			// Delegates to the event data, so EventData must be non-null when the event is
			// reported.
			return EventData.EventDictionary();
		}

		#endregion   
	}
}
