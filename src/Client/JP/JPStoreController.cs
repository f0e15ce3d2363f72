/*
 * Builds the purchase popup for StoreType from the store service, with one button per item, and
 * shows the purchase service's outcomes in statusText. Start subscribes to the service's three
 * events and OnDestroy removes them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// The store's view: one buy button per item of its store, labelled with the credits and the
	/// cost; a purchase's outcome shows in the status text. Closing it broadcasts StoreClosedEvent.
	/// </summary>
	public class JPStoreController : JPPopup, IJPStoreController
	{
		[SerializeField]
		public Button ItemPrefab;

		[SerializeField]
		public Transform itemsPanelTransform;

		[SerializeField]
		public Text statusText;

		/// <summary>
		/// Set by the popup request before the view starts.
		/// </summary>
		public JPStoreTypes StoreType { get; set; }

		public override IEnumerator Start()
		{
			IJPPurchaseService purchases = Client.PurchaseService;
			purchases.OnPurchaseComplete.AddListener(OnPurchaseComplete);
			purchases.OnPurchaseFailed.AddListener(OnPurchaseFailed);
			purchases.OnPurchaseCancelled.AddListener(OnPurchaseCancelled);

			JPStoreModel store = Client.StoreService.GetStore(StoreType);
			// An unknown store leaves the popup empty and sends no impression.
			if (store != null)
			{
				Broadcast(new StoreAnalyticsEvent(AnalyticsStoreEventType.Impression, store, null, null));
				foreach (JPStoreItemModel item in store.Items)
				{
					Button button = (Instantiate(ItemPrefab.gameObject) as GameObject).GetComponent<Button>();
					button.name = "Buy" + item.ID;
					button.transform.SetParent(itemsPanelTransform, false);
					// For example, 50000 credits at cost 4.99 reads "50,000 COINS $4.99" under an
					// English culture.
					button.GetComponentInChildren<Text>().text = string.Format("{0:N0} COINS ${1}", item.Credits, item.Cost);
					// A separate copy so that each click handler keeps its own item.
					JPStoreItemModel bought = item;
					button.onClick.AddListener(() => Buy(bought));
				}
			}
			// The buttons exist before the base popup's Start runs.
			yield return base.Start();
		}

		private void Buy(JPStoreItemModel item)
		{
			// Clears the previous outcome before a new attempt.
			statusText.text = string.Empty;
			try
			{
				Client.PurchaseService.InitiatePurchase(item, StoreType);
			}
			catch (SGException e)
			{
				Log(e.Message);
				// A purchase that throws at once shows as failed, the same as the service's
				// failure event.
				OnPurchaseFailed();
			}
		}

		protected void OnDestroy()
		{
			// Removes the listeners so the service no longer calls into this destroyed view.
			if (Client != null && Client.PurchaseService != null)
			{
				Client.PurchaseService.OnPurchaseComplete.RemoveListener(OnPurchaseComplete);
				Client.PurchaseService.OnPurchaseFailed.RemoveListener(OnPurchaseFailed);
				Client.PurchaseService.OnPurchaseCancelled.RemoveListener(OnPurchaseCancelled);
			}
		}

		public void OnClose()
		{
			Broadcast(new StoreClosedEvent());
			Close();
		}

		public void OnPurchaseComplete()
		{
			statusText.text = "PURCHASE COMPLETE";
		}

		public void OnPurchaseFailed()
		{
			statusText.text = "PURCHASE FAILED";
		}

		public void OnPurchaseCancelled()
		{
			statusText.text = "PURCHASE CANCELLED";
		}
	}
}
