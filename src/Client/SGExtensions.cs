using System.IO;
using UnityEngine;

namespace RENNOTIA.Client
{
	public static class SGExtensions
	{
		/// <summary>
		/// The first component of the object that is a T, which may be an interface.
		/// </summary>
		public static T GetIComponent<T>(this GameObject gameObject) where T : class {
			foreach (var component in gameObject.GetComponents<Component>()) {
				if (component is T)
					return component as T;
			}
			return null;
		}

		/// <summary>
		/// A '/'-separated path in the separators of this system; null stays null.
		/// </summary>
		public static string ToSystemPath(this string path) {
			return path == null ? null : path.Replace('/', Path.DirectorySeparatorChar);
		}
	}
}
