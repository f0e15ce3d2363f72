using System;
using UnityEngine;

namespace RENNOTIA
{
	/// <summary>
	/// Shared helpers, reached through SGSingleton&lt;SGUtils&gt;.Instance.
	/// </summary>
	public class SGUtils
	{
		protected SGUtils() {
		}

		/// <summary>
		/// Resolves a full type name without an assembly name by searching every loaded assembly.
		/// </summary>
		public Type FindType(string fullName) {
			var type = Type.GetType(fullName);
			if (type != null)
				return type;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				type = assembly.GetType(fullName);
				if (type != null)
					return type;
			}
			return null;
		}

		/// <summary>
		/// The listed ratio nearest to the screen's width over height.
		/// </summary>
		public SGAspectRatio CurrentAspectRatio {
			get {
				float ratio = (float)Mathf.Max(Screen.width, Screen.height) / Mathf.Max(1, Mathf.Min(Screen.width, Screen.height));
				var ratios = new[] { 5f / 4f, 4f / 3f, 3f / 2f, 16f / 10f, 16f / 9f };
				int nearest = 0;
				for (int i = 1; i < ratios.Length; i++) {
					if (Mathf.Abs(ratios[i] - ratio) < Mathf.Abs(ratios[nearest] - ratio))
						nearest = i;
				}
				return (SGAspectRatio)nearest;
			}
		}

		/// <summary>
		/// Leaves play mode in the editor; a player build goes on.
		/// </summary>
		public void StopEditor() {
#if UNITY_EDITOR
			UnityEditor.EditorApplication.isPlaying = false;
#endif
		}
	}
}
