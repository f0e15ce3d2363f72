/*
 * Dismisses a popup or handles a named button on it, each identified by the popup's RectTransform.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public interface IJPPopupPresenter
    {
        void DismissPopup(RectTransform popup);
        void HandleButtonSelected(string button, RectTransform popup);
    }
}
