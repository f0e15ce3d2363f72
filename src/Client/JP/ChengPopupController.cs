/*
 * Popup component that shows a message in a UI Text and destroys its own GameObject when closed.
 */
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	public class ChengPopupController : JPMonoBehaviour
	{
		public Text text;
		
		void Start ()
		{
		
		}
	
		void Update ()
		{
		
		}
		
		public void ClosePopup ()
		{
			Destroy (gameObject);
		}
		
		public void SetText (string inText)
		{
			text.text = inText;
		}
	}
}
