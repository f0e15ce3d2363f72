/*
 * Describes one popup's life cycle as the manager sees it. It exposes the popup's name, priority,
 * type and JPPopupState, and a coroutine loads the popup and reports back through
 * JPPopupLoadedCallback. After loading, the popup can be attached to a RectTransform, given nested
 * children, and cleaned up through an asset service.
 */
using RENNOTIA.Foundation;
using System.Collections;
using System;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public interface IJPPopupProvider
    {
        string PopupName { get; }
        PopupPriority Priority { get; }
        JPPopupType Type { get; }
        JPPopupState PopupState { get; }

        void ResetPopupRequest();
        void CancelPopupRequest();
        /// <summary>
        /// LoadPopup is a coroutine, and its callback receives a provider typed as
        /// IJPPopupProvider.
        /// </summary>
        IEnumerator LoadPopup(IJPPopupManagerService popupManager, JPPopupLoadedCallback callback);
        void AttachPopup(RectTransform target);
        void NestPopup(IJPNestedPopupProvider child);
        void CleanUpPopup(ISGAssetService source);
        /// <summary>
        /// PopupEquals matches a RectTransform, whereas Compare matches another provider.
        /// </summary>
        bool PopupEquals(RectTransform rt);
        bool Compare(IJPPopupProvider comparator);
    }

    public delegate void JPPopupLoadedCallback(IJPPopupProvider content);
}
