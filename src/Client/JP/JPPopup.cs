using System;
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// Base for all popups. Presenter must be set before ButtonClicked or Close runs, since both
	/// call it directly.
	/// </summary>
	[RequireComponent(typeof(CanvasGroup))]
	public class JPPopup : JPMonoBehaviour
	{
		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------
		public IJPPopupPresenter Presenter
		{
			get; set;
		}

		public JPPopupType Type
		{
			get; set;
		}

		protected CanvasGroup Group
		{
			get; set;
		}

		//---------------------------------------------------------------------
		// Init
		//---------------------------------------------------------------------
		
		//The object may not be entirely set up at Awake, but should be ready by start. Wait for data at Start.
		public virtual IEnumerator Start()
		{
			// Group stays null until Start has run.
			Group = GetComponent<CanvasGroup>();

			yield return null;
		}

		public void ButtonClicked(string button)
		{
			Presenter.HandleButtonSelected(button, gameObject.GetComponent<RectTransform>());
		}

		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------
		public virtual void Close()
		{
			// Dismissal is left to the presenter. Overrides do their own work first and then call
			// this.
			Presenter.DismissPopup(gameObject.GetComponent<RectTransform>());
		}
	}

}
