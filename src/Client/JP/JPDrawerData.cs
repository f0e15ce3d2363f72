/*
 * Plain delegate for a drawer popup: holds the text to show, two sound name strings and an
 * optional close callback, which OnClose invokes only when it is not null.
 */
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
	public class JPDrawerData : IJPOnClosePopupDelegate, IJPPopupDelegate, IJPDrawerDelegate
	{

		public JPDrawerData(string displayText, string downSound, string upSound, UnityAction closeAction)
		{
			TextToDisplay = displayText;
			this.downSound = downSound;
			this.upSound = upSound;
			CloseAction = closeAction;
		}

		public string TextToDisplay
		{
			get;
			protected set;
		}

		public string downSound
		{
			get;
			protected set;
		}

		public string upSound
		{
			get;
			protected set;
		}

		protected UnityAction CloseAction { get; set; }

		public void OnClose()
		{
			if (CloseAction != null)
			{
				CloseAction();
			}
		}
	}
}
