using System;

namespace RENNOTIA
{
	/// <summary>
	/// One lazily created instance per T. Non-public constructors are allowed, so a class can keep
	/// creation to the singleton.
	/// </summary>
	public class SGSingleton<T> where T : class
	{
		private static T s_instance;

		public static T Instance {
			get {
				if (s_instance == null)
					s_instance = (T)Activator.CreateInstance(typeof(T), true);
				return s_instance;
			}
		}
	}
}
