/*
 * Describes one popup to show: its asset name, priority, type, extra assets to load with it, and
 * its state. The state goes Idle, Loading, Active, or becomes Cancelled, or returns to Idle on
 * reset. LoadPopup, run by the popup manager, broadcasts an asset load request, waits for it, and
 * hands the created view to the manager's callback, which calls AttachPopup to parent it. The
 * view's JPPopup gets this request as its Presenter, so button presses and dismissals come back
 * here. They end in the manager's RemovePopup, which calls CleanUpPopup to destroy the view and
 * release the assets this request loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    public class JPPopupRequest : SGClientObject<IJPClient>, IJPPopupPresenter, IJPPopupProvider
    {
        public JPPopupRequest(string popupName, PopupPriority priority, JPPopupType popupType, bool unique = true, params string[] otherAsset)
        {
            AssetsInPopup = new List<string>();
            // Covers a caller passing null explicitly for the params array.
            if (otherAsset != null)
            {
                AssetsInPopup.AddRange(otherAsset);
            }          

			PopupName = popupName;
            Priority = priority;
            Type = popupType;
            PopupState = JPPopupState.Idle;
            Reset = false;
            // Unique drives Compare, and with it whether the manager rejects a later request with
            // the same name.
            Unique = unique;
        }

        private JPAssetServiceLoadRequest LoadRequest { get; set; }

        #region Properties
        // Receive this in constructor
        public string PopupName { get; protected set; }
        // Not Used
        public string ResourcePath { get; protected set; }

        public List<string> AssetsInPopup { get; set; }

        // So it can be removed from the queue once it has loaded
        protected IJPPopupManagerService PopupManager { get; set; }

        protected JPPopupLoadedCallback Callback { get; set; }

        protected RectTransform PopupRectTransform { get; set; }

        public bool Unique { get; protected set; }

        public PopupPriority Priority { get; protected set; }

        public JPPopupType Type { get; protected set; }

        public UnityAction OnDismissed { get; set; }

        public UnityAction<string, JPPopupRequest> OnButtonSelected { get; set; }

        public JPPopupState PopupState { get; protected set; }

        protected bool Reset { get; set; }
        #endregion

        public virtual void CancelPopupRequest()
        {
            PopupState = JPPopupState.Cancelled;
        }

        public virtual IEnumerator LoadPopup(IJPPopupManagerService popupManager, JPPopupLoadedCallback callback)
        {
            PopupManager = popupManager;
            Callback = callback;

            RectTransform popup = null;
            LoadRequest = ScriptableObject.CreateInstance<JPAssetServiceLoadRequest>();
            // All we are looking to load here is the popup
            bool isLoaded = Client.Assets.IsLoaded(PopupName);
            // Each asset is marked for loading only if the service hasn't loaded it yet.
            // CleanUpPopup later releases just the marked ones, leaving assets loaded by others in
            // place. The callback keeps the created instance for LoadComplete.
            LoadRequest.AddAsset(PopupName, !isLoaded, false, 1, (instance, index) =>
            {
                popup = instance.transform as RectTransform;
            });

            foreach (string asset in AssetsInPopup)
            {
                isLoaded = Client.Assets.IsLoaded(asset);
                LoadRequest.AddAsset(asset, !isLoaded, false);
            }
            PopupState = JPPopupState.Loading;
            Broadcast(LoadRequest);

            // Polls once per frame until the asset service has finished the broadcast request.
            while (!LoadRequest.IsDone)
            {
                yield return null;
            }

            if (LoadRequest.Exception != null)
            {
                // On a load failure every queued popup is cancelled and an error popup is queued;
                // this request is not presented.
                Client.PopupManager.FlushPopups();

                JPErrorPopupData errorData = new JPErrorPopupData(LoadRequest.Exception, null, null);
                Client.PopupManager.AddPopup(new JPErrorPopupRequest(errorData));

                LoadRequest = null;
                yield break;
            }
            LoadComplete(popup);
        }

        public void AttachPopup(RectTransform target)
        {
            if (PopupRectTransform != null)
            {
                // Being Active lets nested popups attach and lets cleanup run when the popup is
                // removed. Drawer popups keep the parent they were created under; other types move
                // under the popup root.
                PopupState = JPPopupState.Active;
                JPPopup popup = PopupRectTransform.GetComponentInParent<JPPopup>();
                popup.Presenter = this;
                if (Type != JPPopupType.Drawer)
                {
                    PopupRectTransform.SetParent(target, false);
                }
            }
            else
            {
                // With no created view there is nothing to show, so the request removes itself and
                // the manager moves on.
                PopupManager.RemovePopup(this);
            }
        }

        public void NestPopup(IJPNestedPopupProvider child)
        {
            JPPopup popup;
            popup = child.PopupRectTransform.GetComponentInParent<JPPopup>();
            // With this request as presenter, the nested popup's buttons and dismissal come to
            // DismissPopup here, which destroys it as a child.
            popup.Presenter = this;
            child.PopupRectTransform.SetParent(PopupRectTransform, false);
        }

        public void CleanUpPopup(ISGAssetService source)
        {
            // Does nothing if no view is kept, as for a request that was never presented.
            if (PopupRectTransform != null)
            {
                GameObject.Destroy(PopupRectTransform.gameObject);
                PopupRectTransform = null;

                JPAssetServiceLoadRequest request = new JPAssetServiceLoadRequest();

                foreach (ISGAssetServiceLoadRequestItem loadedAssets in LoadRequest.Items)
                {
                    // Only items this request loaded itself go into the release request.
                    if (loadedAssets.Load)
                    {
                        request.AddAsset(loadedAssets.AssetName, false, true);
                    }
                }

                LoadRequest = null;
                Broadcast(request);
            }
        }

        public void ResetPopupRequest()
        {
            // A shown view is destroyed at once. A view still loading is flagged with Reset so
            // that LoadComplete discards it. Either way the state returns to Idle, so the manager
            // loads it again.
            if (PopupRectTransform != null)
            {
                GameObject.Destroy(PopupRectTransform.gameObject);
                PopupRectTransform = null;
                Resources.UnloadUnusedAssets();
            }
            else
            {
                Reset = true;
            }
            
            PopupState = JPPopupState.Idle;
        }

        public bool PopupEquals(RectTransform rt)
        {
            return rt == PopupRectTransform;
        }

        public bool Compare(IJPPopupProvider comparator)
        {
            // Only this instance's Unique flag counts. A queued unique "A" matches any new "A",
            // while a queued non-unique "A" matches nothing.
            if (PopupName.Equals(comparator.PopupName) && Unique)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void DismissPopup(RectTransform popup)
        {
            if (OnDismissed != null)
            {
                OnDismissed();
            }

            // The request's own view closes the whole popup through the manager. Any other
            // transform is looked for among the view's children, a nested popup, and only that
            // child is destroyed.
            if (PopupEquals(popup))
            {
                ((IJPPopupManagerService)PopupManager).RemovePopup(this);
            }
            else
            {
                RectTransform[] popups = PopupRectTransform.GetComponentsInChildren<RectTransform>();
                foreach (RectTransform t in popups)
                {
                    if (popup == t)
                    {
                        GameObject.Destroy(t.gameObject);

                        Resources.UnloadUnusedAssets();
                        break;
                    }
                }
            }
        }

        public void HandleButtonSelected(string button, RectTransform popup)
        {
            if (OnButtonSelected != null)
            {
                // The callback runs first, then the popup closes.
                OnButtonSelected(button, this);
            }
            DismissPopup(popup);
        }

        #region Protected Methods
        /// <summary>
        /// A cancelled or reset request does not call back, so it is not presented: the view it
        /// loaded is destroyed and the assets it loaded are released. A reset one loads again
        /// when it is back at the front.
        /// </summary>
        protected virtual void LoadComplete(RectTransform asset)
        {
            if (GoodToGo())
            {
                PopupRectTransform = asset;
                Callback(this);
            }
            else
            {
                // Kept so CleanUpPopup can destroy the view and release the assets it loaded.
                // Clearing Reset lets the next load present normally.
                PopupRectTransform = asset;
                CleanUpPopup(Client.Assets);
                Reset = false;
            }
        }

        protected virtual bool GoodToGo()
        {
            return PopupState != JPPopupState.Cancelled && !Reset;
        }
        #endregion

        public override string ToString()
        {
            return "Popup Name: " + PopupName + ", Popup Type: " + Type + ", Popup Priority: " + Priority;
        }
    }
}
