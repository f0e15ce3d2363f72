using UnityEngine;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// JP don't destroy on load.
	/// </summary>
	public class JPDontDestroyOnLoad : JPMonoBehaviour 
	{
		//Sets this game object to not destroy
		private void Awake()
		{
			// Keeps the object across scene loads; Unity applies this only to root GameObjects.
			DontDestroyOnLoad (gameObject);
		}
	}
}
