/*
 * Exposes the main screen's Inspector-assigned connection error GameObject through a read-write
 * property.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class JPMainScreenController : MonoBehaviour
	{
		[SerializeField]
		private GameObject connectionError;
		
		public GameObject ConnectionError {
			get { return connectionError; }
			set { connectionError = value; }
		}
	}
}
