/*
 * Supplies an event's parameters as a string-keyed dictionary of string values.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client
{
	public interface ISGAnalyticsEventData
	{
		Dictionary<string, string> EventDictionary();
	}
}
