/*
 * Base component for client UI scripts, typed to IJPClient. Its helpers spawn UI assets through
 * Client.Assets, move a hierarchy between layers, and queue error popups on Client.PopupManager.
 * The coroutine variant wraps the caller's callbacks so that it finishes only after the popup
 * reports a close or a recovery.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	public class JPMonoBehaviour : SGClientMonoBehaviour<IJPClient>
	{
		/// <summary>
		/// worldPosStays goes to SetParent: true keeps the world position, false keeps the local
		/// values under the new parent. asLastSibling moves the asset to the end of the parent's
		/// children, so UI draws it above its siblings.
		/// </summary>
		public void InstantiateUIAsset (string assetName, Transform parent, bool worldPosStays, bool asLastSibling)
		{
			RectTransform asset = Client.Assets.CreateInstance<RectTransform> (assetName);
			asset.SetParent (parent, worldPosStays);
			if (asLastSibling) {
				asset.SetAsLastSibling ();
			}
		}

		public void InstantiateUIAsset (string assetName, Transform parent, bool worldPosStays, bool asLastSibling, out GameObject createdGO)
		{
			RectTransform asset = Client.Assets.CreateInstance<RectTransform> (assetName);
			asset.SetParent (parent, worldPosStays);
			if (asLastSibling) {
				asset.SetAsLastSibling ();
			}
			createdGO = asset.gameObject;
		}
		
		/// <summary>
		/// Sets the GameObject and associated children to the specified layer
		/// </summary>
		/// <param name="root">Transform whose gameObject will be set to layer</param>
		/// <param name="layer">LayerID</param>
		public void SetGameObjectToLayer (Transform root, LayerMaskID layer)
		{
			GraphicRaycaster gr = root.gameObject.GetComponent<GraphicRaycaster>();
			if (gr != null) {
				// Only DontRender and UI change the raycaster, turning input off or on; other
				// layers leave it as it was.
				if (layer == LayerMaskID.DontRender) {
					gr.enabled = false;
				}
				else if (layer == LayerMaskID.UI) {
					gr.enabled = true;
				}
			}
			
			// An object is never moved onto the NonBlockingUI layer here, but the recursion below
			// still visits its children.
			if ((int)layer != LayerMask.NameToLayer("NonBlockingUI")) {
				root.gameObject.layer = (int)layer;
			}
			
			foreach (Transform child in root) {
				SetGameObjectToLayer (child, layer);
			}
		}

		protected virtual void SpawnErrorPopup (Exception error, UnityAction closeAction, UnityAction recoveryAction)
		{
			Client.PopupManager.AddPopup (new JPErrorPopupRequest (new JPErrorPopupData (error, closeAction, recoveryAction)));
		}
		
		/// <summary>
		/// Run with StartCoroutine or yield it. It yields one frame at a time until either callback
		/// fires; both wrappers set closed before calling the caller's action, which may be null.
		/// </summary>
		protected IEnumerator DoSpawnErrorPopup(Exception error, UnityAction closeAction, UnityAction recoveryAction)
		{
			bool closed = false;
			UnityAction onClose = () => {
				closed = true;
				if(closeAction != null) {
					closeAction();
				}
			};

			UnityAction onRecover = () => {
				closed = true;
				if(recoveryAction != null) {
					recoveryAction();
				}
			};			
			
			Client.PopupManager.AddPopup (new JPErrorPopupRequest (new JPErrorPopupData (error, onClose, onRecover)));
						
			while(!closed)
			{
				yield return null;
			}
		}

		protected virtual void SpawnErrorPopup (IJPErrorPopupDelegate error)
		{
			Client.PopupManager.AddPopup (new JPErrorPopupRequest (error));
		}
	}
}
