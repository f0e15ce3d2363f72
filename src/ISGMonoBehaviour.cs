/*
 * Coroutine contract whose members match UnityEngine.MonoBehaviour's coroutine methods, except
 * ParallelCoroutine, which takes several enumerators and returns one IEnumerator that can itself
 * be passed to StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA
{
	public interface ISGMonoBehaviour
	{
		Coroutine StartCoroutine(IEnumerator coroutine);
		Coroutine StartCoroutine(string coroutine, object value = null);
		IEnumerator ParallelCoroutine(IEnumerable<IEnumerator> coroutines);
		void StopAllCoroutines();
		void StopCoroutine(IEnumerator coroutine);
		void StopCoroutine(string coroutine);
	}
}
