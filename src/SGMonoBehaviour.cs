using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA
{
	/// <summary>
	/// MonoBehaviour with the one ISGMonoBehaviour member that Unity lacks.
	/// </summary>
	public class SGMonoBehaviour : MonoBehaviour, ISGMonoBehaviour
	{
		/// <summary>
		/// Starts every coroutine at once; yielding the result waits until all of them have finished.
		/// </summary>
		public IEnumerator ParallelCoroutine(IEnumerable<IEnumerator> coroutines) {
			var running = new List<Coroutine>();
			foreach (var coroutine in coroutines)
				running.Add(StartCoroutine(coroutine));
			foreach (var coroutine in running)
				yield return coroutine;
		}
	}
}
