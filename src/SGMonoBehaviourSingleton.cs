using System;
using UnityEngine;

namespace RENNOTIA
{
	/// <summary>
	/// One component instance per T, on its own GameObject that survives scene loads. Release
	/// disposes and destroys the current instance, so the next read of Instance creates a new one.
	/// </summary>
	public class SGMonoBehaviourSingleton<T> : SGMonoBehaviour, IDisposable
		where T : SGMonoBehaviourSingleton<T>
	{
		private static T s_instance;

		public static T Instance {
			get {
				if (s_instance == null) {
					var gameObject = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(gameObject);
					s_instance = gameObject.AddComponent<T>();
				}
				return s_instance;
			}
		}

		public static void Release() {
			if (s_instance == null)
				return;
			var instance = s_instance;
			s_instance = null;
			instance.Dispose();
			Destroy(instance.gameObject);
		}

		/// <summary>
		/// Overrides must call base.Awake, which claims the instance when none is set.
		/// </summary>
		protected virtual void Awake() {
			if (s_instance == null)
				s_instance = (T)this;
		}

		public virtual void Dispose() {
		}
	}
}
