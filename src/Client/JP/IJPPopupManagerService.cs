/*
 * Declares the popup manager. Providers are added, removed or nested, held in PopupQueue and shown
 * under PopupRoot. CurrentState and PopupQueue both have setters, so code outside the manager can
 * replace the state or the whole queue.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;

namespace RENNOTIA.Client.JP
{
	public interface IJPPopupManagerService : IDisposable, ISGLogging, ISGMonoBehaviourService, ISGService, ISGMonoBehaviour, ISGJsonReference {
		UnityEngine.RectTransform PopupRoot { get; }
		ISGAssetService Assets { get; }
        bool bDrawWindow { get; set; }

        void PausePopups(bool pause);
		void AddPopup(IJPPopupProvider content);
		void RemovePopup(IJPPopupProvider content);
		/// <summary>
		/// Nested popups take the narrower IJPNestedPopupProvider, which also supplies popup and
		/// parent RectTransforms.
		/// </summary>
		void AddNestedPopup(IJPNestedPopupProvider content);
		void ClearSettingsPopup();

		void FlushPopups();
		void PrintPopupData();

		JPPopupManagerState CurrentState { get; set; }
		List<IJPPopupProvider> PopupQueue { get; set; }
	}
}
