/*
 * Record that raises OnUpdated and can reset itself to its defaults.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA
{	
	public interface ISGRecord
	{
		UnityEvent OnUpdated { get; }

		void ResetToDefaults();
	}
}
