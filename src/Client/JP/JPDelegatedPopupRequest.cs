/*
 * Carries a typed delegate with a popup request and hands it to the loaded popup, so the popup can
 * read content and report actions without knowing the concrete delegate class.
 */
using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    public class JPDelegatedPopupRequest<T> : JPPopupRequest where T: IJPPopupDelegate
    {
        public JPDelegatedPopupRequest(string popupName, PopupPriority priority, JPPopupType popupType, T popupDelegate, bool unique = true) : base(popupName, priority, popupType, unique)
        {
            PopupDelegate = popupDelegate;
        }

        public T PopupDelegate { get; protected set; }

        protected override void LoadComplete(RectTransform asset)
        {
            // The popup component is searched for on the asset and its ancestors, and it gets the
            // delegate before base handling runs.
            JPDelegatedPopup<T> popup = asset.GetComponentInParent<JPDelegatedPopup<T>>();
            popup.PopupDelegate = PopupDelegate;

            base.LoadComplete(asset);
        }
    }
}
