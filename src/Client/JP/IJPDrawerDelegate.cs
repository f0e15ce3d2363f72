/*
 * Popup delegate for a drawer that supplies display text plus down and up sound strings.
 */
using UnityEngine;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	public interface IJPDrawerDelegate : IJPOnClosePopupDelegate, IJPPopupDelegate
	{	
		string TextToDisplay { get; }
		string downSound { get; }
		string upSound { get; }
	}
}
