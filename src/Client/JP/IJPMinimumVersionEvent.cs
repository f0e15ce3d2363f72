/*
 * Declares an event that carries the minimum app version as an integer.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP { 
	public interface IJPMinimumVersionEvent {
        int MinimumVersion { get; }
	}
}
