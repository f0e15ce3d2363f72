/*
 * Model with disabled, visible and paused flags, child lookup, an event raised on disabled
 * toggles, and a call that triggers the model-updated signal.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	public interface ISGModel
	{	
		bool Disabled { get; set; }
		bool Visible { get; set; }
		bool Paused { get; set; }
		bool HasChildren { get; }

		bool ContainsChild(ISGModel model);
		/// <summary>
		/// force defaults to false when the caller omits it.
		/// </summary>
		void TriggerOnModelUpdatedIfChanged(bool force = false);
		UnityEvent OnDisabledToggled { get; }
	}
}
