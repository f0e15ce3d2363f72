/*
 * Handles in-app purchases. Products are initialized from a string array, and a purchase is
 * started for a store item and store type. Outcomes are announced through the UnityEvent
 * properties rather than callbacks. IsPurchasing shows whether a purchase is under way.
 */
using System;

using UnityEngine;
using UnityEngine.Events;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	public interface IJPPurchaseService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
        bool IsPurchasing { get; }

        JPProductListModel products { get; set; }

        void InitializeProducts(string[] products);
        void InitiatePurchase(JPStoreItemModel item, JPStoreTypes storeType);
        void RestorePendingPurchases();


        void RestoreTransactions();


		/// <summary>
		/// Each outcome has its own argument-less UnityEvent, so a listener learns which outcome
		/// happened only from the event it subscribed to.
		/// </summary>
		UnityEvent OnInitialized { get; }
		UnityEvent OnPurchaseComplete { get; }
		UnityEvent OnPurchaseDeferred { get; }
		UnityEvent OnPurchaseFailed { get; }
		UnityEvent OnPurchaseCancelled { get; }
		UnityEvent OnPurchaseRefunded { get; }
		UnityEvent OnTransactionsRestored { get; }
	}
}
