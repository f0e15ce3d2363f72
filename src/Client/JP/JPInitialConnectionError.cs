/*
 * Holds the connection error screen's dim image and panels, and quits the application when
 * CloseApplication is called.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	public class JPInitialConnectionError : MonoBehaviour
	{
		#pragma warning disable 0414
		
		public Image dim;
		
		public GameObject RegPanel;
		public GameObject ContentPanel;		
		
		#pragma warning restore 0414
		
		public void CloseApplication()
		{
			Application.Quit();
		}
		
	}
}
