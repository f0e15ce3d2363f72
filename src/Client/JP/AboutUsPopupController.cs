/*
 * Button handlers open three fixed external web pages, and closing broadcasts a
 * settings-popup-closed event before the base Close dismisses the popup through its presenter.
 */
using UnityEngine;
using RENNOTIA;

namespace RENNOTIA.Client.JP
{
	public class AboutUsPopupController : JPPopup
	{
		public void GoToFacebookPage()
		{
			Application.OpenURL("http://slots.example/pc/");
		}

		public void GoToTermsOfServicePage()
		{
			Application.OpenURL("http://slots.example/terms-of-service/");
		}

		public void GoToPrivacyPolicyPage()
		{
			Application.OpenURL("http://slots.example/privacy-policy/");
		}

		public void CloseAboutUsPopup()
		{
			Broadcast(new SettingsPopupClosedEvent());
			Close();
		}
	}
}
