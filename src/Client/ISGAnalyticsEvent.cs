/*
 * Analytics event that gives its name and builds its parameters as a string-to-string dictionary
 * when asked.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client
{
	public interface ISGAnalyticsEvent
	{	
		string EventName{ get; }
		Dictionary<string, string> BuildDictionary();
	}
}
