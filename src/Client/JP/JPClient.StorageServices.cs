/*
 * Wraps the Unibill billing library to sell store items: products are registered with Unibiller, a
 * purchase starts from a store item, and the receipt of a completed purchase is normally sent to
 * the game server for verification before completion is announced through UnityEvents. The
 * abstract JPPurchaseService creates those events in Initialize. JPUnibillPurchaseService keeps
 * the item and store of the purchase in progress in fields that the asynchronous Unibiller and
 * server callbacks read and then clear. Unconfirmed receipts and deferred items are kept in
 * PlayerPrefs as serialized lists, so a receipt still unconfirmed when the app stops is resent
 * after the next successful initialization. StartService must run before InitializeProducts, and
 * InitiatePurchase throws until the biller reports itself initialised. JPUnibillReceiptData parses
 * the library's receipt, JPVerifyPurchaseData reshapes it by billing platform, and
 * JPVerifyPurchaseRequest posts it to the verify endpoint.
 */
using UnityEngine;
using UnityEngine.Events;
using Unibill;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{                    
    /// <summary>
    /// Base for purchase services: it holds the UnityEvents that callers listen to and declares the
    /// store operations a concrete biller must supply. The event properties are null until
    /// Initialize runs, so listeners can only be added after it.
    /// </summary>
    public abstract class JPPurchaseService : JPService, IDisposable, IJPPurchaseService
    {
        #region Dependencies
        #endregion

        #region Public Properties
        public JPProductListModel products { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is purchasing.
        /// </summary>
        /// <value><c>true</c> if this instance is purchasing; otherwise, <c>false</c>.</value>
        public virtual bool IsPurchasing { get; protected set; }
        #endregion
        #region Public Events
        /// <summary>
        /// On initialized event.
        /// </summary>
        public UnityEvent OnInitialized { get; protected set; }
        /// <summary>
        /// On purchase complete event.
        /// </summary>
        public UnityEvent OnPurchaseComplete { get; protected set; }
        /// <summary>
        /// On purchase deferred event.
        /// </summary>
        public UnityEvent OnPurchaseDeferred { get; protected set; }
        /// <summary>
        /// On purchase failed event.
        /// </summary>
        public UnityEvent OnPurchaseFailed { get; protected set; }
        /// <summary>
        /// Occurs when on purchase cancelled.
        /// </summary>
        public UnityEvent OnPurchaseCancelled { get; protected set; }
        /// <summary>
        /// Occurs when on purchase refunded.
        /// </summary>
        public UnityEvent OnPurchaseRefunded { get; protected set; }
        /// <summary>
        /// Occurs when the transactions are restored.
        /// </summary>
        public UnityEvent OnTransactionsRestored { get; protected set; }
        #endregion

        /// <summary>
        /// Initialize the specified service.
        /// </summary>
        /// <param name="provider">Client.</param>
        public override void Initialize (ISGClient provider)
		{
            // - Call base
			base.Initialize (provider);

            // - Create Events
            OnInitialized = new UnityEvent();

            // The concrete service invokes each of these outcome events only after
            // ClearPurchaseData, so handlers already see IsPurchasing as false.
            OnPurchaseComplete = new UnityEvent();
            OnPurchaseDeferred = new UnityEvent();
            OnPurchaseFailed = new UnityEvent();
            OnPurchaseCancelled = new UnityEvent();
            OnPurchaseRefunded = new UnityEvent();

            OnTransactionsRestored = new UnityEvent();
        }

        #region IPurchaseService implementation
        /// <summary>
        /// Initialize the store items
        /// </summary>
		public abstract void InitializeProducts(string[] products);

        /// <summary>
        /// Start a purchase 
        /// </summary>
        public abstract void InitiatePurchase (JPStoreItemModel item, JPStoreTypes storeType);
        #endregion

        #region Receipts, pending transactions
        /// <summary>
        /// Attempt to restore pending transactions
        /// </summary>
        public abstract void RestorePendingPurchases ();

        /// <summary>
        /// Restore previously purchased items for the player
        /// </summary>
        /// <remarks><see href="https://unity3d.com/learn/tutorials/topics/mobile-touch/restore-purchase">Restoring Previously Purchased Items</see></remarks>
        public abstract void RestoreTransactions ();
        #endregion

        #region Tear Down
        #endregion
	}

    /// <summary>
    /// Opt-in serialization means that only members tagged with JsonProperty, here just Serializer,
    /// take part when this service itself is serialized.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class JPUnibillPurchaseService : JPPurchaseService
	{
        #region Constants
        /// <summary>
        /// Prefix for the log lines that this class builds with string.Format.
        /// </summary>
        const string LogTag = "JPUnibillPurchaseService - ";
        /// <summary>
        /// PlayerPrefs key for a serialized List&lt;JPVerifyPurchaseData&gt; of receipts saved for
        /// server verification and not yet confirmed; an empty string stored under it means no
        /// list.
        /// </summary>
        const string PendingItemsKey = "purchase_pending_items";
        /// <summary>
        /// PlayerPrefs key for a serialized List&lt;JPStoreItemModel&gt; of items whose purchase
        /// the biller reported as deferred; CheckDeferredPurchases empties and rebuilds it.
        /// </summary>
        const string DeferredItemsKey = "purchase_deferred_items";
        #endregion
        #region Dependencies
        /// <summary>
        /// Converts biller receipts and the PlayerPrefs lists to and from text. It has only a
        /// private setter, so it is set by this class or through the tag during JSON
        /// deserialization.
        /// </summary>
        [JsonProperty("serializer")]
        protected ISGSerializationService Serializer { get; private set; }
        #endregion

        #region Public Properties
        #endregion
        #region Public Events
        #endregion

        #region Private Fields
        /// <summary>
        /// Gets or sets the purchase item.
        /// </summary>
        protected JPStoreItemModel PurchaseItem;
        /// <summary>
        /// The purchase store to reference on purchase results
        /// </summary>
        protected JPStoreModel PurchaseStore;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is deferred purchase.
        /// </summary>
        /// <value><c>true</c> if this instance is deferred purchase; otherwise, <c>false</c>.</value>
        bool IsDeferredPurchase;
        /// <summary>
        /// The receipt of the purchase being verified.
        /// </summary>
        JPVerifyPurchaseData Receipt;
        #endregion

        #region StoreSetup
        /// <summary>
        /// List of product IDs to initialize with at start up
        /// </summary>
        protected List<ProductDefinition> ProductList = new List<ProductDefinition>(); 
        #endregion

        /// <summary>
        /// Test switches, each replacing one real step with a simulated failure: in
        /// InitializeProducts an empty product list, in InitiatePurchase a connectivity failure,
        /// and in VerifyPurchaseReceipt a server error. They let the failure paths run without the
        /// store or the server.
        /// </summary>
        public bool FailPurchaseInitialization;
        public bool FailPurchaseBillingService;
        public bool FailPurchaseVerification;

        /// <summary>
        /// Per-run counters for RestoreTransactions. The first counts restored purchases reported
        /// by the biller, and the other two count server replies to their verification.
        /// RestoreTransactions resets all three to zero.
        /// </summary>
        int RestoredTransactionCount;
        int RestoredTransactionSuccessCount;
        int RestoredTransactionFailedCount;

        #region Start, Stop, Restart
        /// <summary>
        /// Starts the service. Collects the non-consumable products.
        /// </summary>
        public override void StartService()
        {
            // - Call base
            base.StartService();

            // NonConsumables starts empty and is filled only here, so StartService has to run
            // before InitializeProducts or no non-consumable product is registered. Each call
            // appends all three lists again.
            NonConsumables.AddRange(NonConsumables_kindle);
            NonConsumables.AddRange(NonConsumables_iosSD);
            NonConsumables.AddRange(NonConsumables_iosHD);
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes the billing library with the specified products.
        /// </summary>
        /// <param name="products">Product ids.</param>
        public override void InitializeProducts(string[] products)
        {
            Log("JPUnibillPurchaseService - InitializeProducts()");

            // Tracks the ids already taken from this call's input so that a repeated id is
            // registered once; for input {"a","b","a"} only a and b become definitions. The check
            // covers only this array, not entries already in ProductList or the non-consumable ids
            // added afterwards.
            List<string> productsList = new List<string>();

            // - add in products
            foreach (string p in products)
            {
                if (productsList.Contains(p))
                    continue;

                // Every id from the caller is registered as consumable. ProductList is not cleared
                // first, so a second call appends to the definitions from the first.
                ProductList.Add(new ProductDefinition(p, PurchaseType.Consumable));
                productsList.Add(p);
            }

            // - Initialize non-consumable products
            InitializeNonConsumables();

            // - Simulate an initialization without products
            if (FailPurchaseInitialization)
                ProductList.Clear();

            // - add initialization listeners
            Unibiller.onBillerReady += HandleOnInitialized;

            // - attempt to initalize
            Unibiller.Initialise(ProductList);
        }

        /// <summary>
        /// Initialize the non-consumable items
        /// </summary>
        protected void InitializeNonConsumables() {
            // Appends every id gathered by StartService as a non-consumable definition.
            // InitializeProducts calls this after adding the consumables and before handing the
            // full list to Unibiller.Initialise.
            foreach (string p in NonConsumables)
            {
                ProductList.Add(new ProductDefinition(p, PurchaseType.NonConsumable));
            }
        }

        /// <summary>
        /// Library is initialized
        /// </summary>
        protected void HandleOnInitialized(UnibillState e)
        {
            // The handler detaches itself below, so each InitializeProducts call receives one
            // ready callback; a later InitializeProducts call subscribes it again.
            Log("JPUnibillPurchaseService - onBillerReady()");

            // - remove initialization listeners
            Unibiller.onBillerReady -= HandleOnInitialized;

            // - handle result
            switch (e)
            {
                // SUCCESS and SUCCESS_WITH_ERRORS both end in HandleOnInitializedSuccess.
                // CRITICAL_ERROR only logs, and any other state does nothing.
                case UnibillState.SUCCESS:
                    HandleOnInitializedSuccess();
                    break;
                case UnibillState.SUCCESS_WITH_ERRORS:
                    HandleOnInitializedSuccessWithErrors();
                    break;
                case UnibillState.CRITICAL_ERROR:
                    HandleOnInitializedFailed();
                    break;
            }
        }
        /// <summary>
        /// Library is initialized
        /// </summary>
        protected void HandleOnInitializedSuccess()
        {
            Log("JPUnibillPurchaseService - HandleOnInitializedSuccess()");

            // Runs first, so receipts left unconfirmed by an earlier session are resent as soon as
            // the biller is usable.
            RestorePendingPurchases();

            // Removing before adding keeps each handler subscribed once even if initialization
            // succeeds more than once, because removing a delegate that is not subscribed has no
            // effect.
            RemovePurchaseEventListeners();
            AddPurchaseEventListeners();

            // - fire event
            OnInitialized.Invoke();
        }
        /// <summary>
        /// Library is initialized, with errors
        /// </summary>
        protected void HandleOnInitializedSuccessWithErrors()
        {
            Log("JPUnibillPurchaseService - HandleOnInitializedSuccessWithErrors()");

            // Logs the errors the library reports as minor, then carries on exactly like a clean
            // success.
            HandleOnInitializedLogErrors();
            HandleOnInitializedSuccess();
        }
        /// <summary>
        /// Library failed to initialize
        /// </summary>
        protected void HandleOnInitializedFailed()
        {
            Log("JPUnibillPurchaseService - HandleOnInitializedFailed()");

            // Only logs. OnInitialized is not raised and no purchase listener is added, so callers
            // waiting on OnInitialized keep waiting, and InitiatePurchase throws for as long as
            // Unibiller.Initialised is false.
            HandleOnInitializedLogErrors();
        }
        /// <summary>
        /// Logs the initialization errors.
        /// </summary>
        protected void HandleOnInitializedLogErrors()
        {
            // Reads the error list held by Unibiller, so it reports whatever errors the library
            // has at the time of the call.
            foreach (UnibillError e in Unibiller.Errors)
            {
                LogError(LogLevel.Minor, e);
            }
        }
        #endregion


        #region Events
        #region Add and Remove Event listeners
        /// <summary>
        /// Adds the purchase event listeners.
        /// </summary>
        protected void AddPurchaseEventListeners()
        {
            // These are the four outcomes of a live purchase. RefundPurchase and
            // RestoreTransactions detach them and swap in their own handlers for a while.
            Unibiller.onPurchaseCompleteEvent += HandleOnPurchaseComplete;
            Unibiller.onPurchaseDeferred += HandleOnPurchaseDeferred;
            Unibiller.onPurchaseFailed += HandleOnPurchaseFailed;
            Unibiller.onPurchaseCancelled += HandleOnPurchaseCancelled;
        }
        /// <summary>
        /// Removes the purchase event listeners.
        /// </summary>
        protected void RemovePurchaseEventListeners()
        {
            // Removing handlers that are not attached has no effect, so this can run before
            // AddPurchaseEventListeners has ever been called.
            Unibiller.onPurchaseCompleteEvent -= HandleOnPurchaseComplete;
            Unibiller.onPurchaseDeferred -= HandleOnPurchaseDeferred;
            Unibiller.onPurchaseFailed -= HandleOnPurchaseFailed;
            Unibiller.onPurchaseCancelled -= HandleOnPurchaseCancelled;
        }
        /// <summary>
        /// Leaves the billing library's events when the client goes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unibiller's events are static, so without detaching them the library would keep this
            // instance reachable and keep calling its handlers after disposal.
            Unibiller.onBillerReady -= HandleOnInitialized;
            RemovePurchaseEventListeners();
            base.Dispose(disposing);
        }
        # endregion

        #region Initiating a Purchase
        /// <summary>
        /// Attempts to purchase the item
        /// </summary>
        /// <param name="item">Item.</param>
        /// <param name="storeType">Store type.</param>
        public override void InitiatePurchase(JPStoreItemModel item, JPStoreTypes storeType)
        {
            // A purchase needs the biller to be ready; otherwise this throws SGException before
            // any purchase state is touched.
            if (!Unibiller.Initialised)
            {
                // - Throw an Exception
                throw new SGException("JPUnibillPurchaseService - Unibiller has not been initialized!");
            }

            // These two fields, together with PurchaseStore below, are the state that every later
            // outcome handler reads. They stay set until that handler calls ClearPurchaseData.
            IsPurchasing = true;
            PurchaseItem = item;

            // - Get Store for record keeping
            PurchaseStore = (Client as IJPClient).StoreService.GetStore(storeType);

            // - Analytics: Track the item purchase
            Log("JPUnibillPurchaseService - InitiatePurchase() id:" + item.ProductID);
            (Client as ISGBroadcaster).Broadcast(new StoreAnalyticsEvent(AnalyticsStoreEventType.PurchaseItem, PurchaseStore, PurchaseItem, null));

            // With the test switch set, a connectivity failure is built for the same item and
            // handled at once. HandleOnPurchaseFailed has therefore already cleared the purchase
            // state and raised OnPurchaseFailed before this method returns.
            if (FailPurchaseBillingService)
            {
                // - create a fake purchase fail
                PurchaseFailedEvent purchaseResult = new Unibill.PurchaseFailedEvent(Unibiller.GetPurchasableItemById(item.ProductID),
                    Unibill.PurchaseFailureReason.BillerConnectivityProblem, "FAKE ITEM PURCHASE FAILURE");

                // - manually handle failure
                HandleOnPurchaseFailed(purchaseResult);
            }
            else
            {   
                // The result arrives later through the handlers attached by
                // AddPurchaseEventListeners.
                Unibiller.initiatePurchase(item.ProductID,string.Empty);
            }
        }
        #endregion

        #region Purchase Events
        /// <summary>
        /// Handles the on purchase complete.
        /// </summary>
        protected void HandleOnPurchaseComplete(PurchaseEvent e)
        {
            Log("JPUnibillPurchaseService - HandleOnPurchaseComplete():" + e.ToString());

            // A completed product is taken off the stored deferred list before its receipt is
            // verified.
            CheckDeferredPurchases(e.PurchasedItem.Id, true);

            // OnPurchaseComplete is not raised here. It waits until the server confirms the
            // receipt in OnPurchaseVerifySuccess.
            VerifyPurchaseReceipt (e);
        }

        /// <summary>
        /// Handles the on purchase deferred.
        /// </summary>
        protected void HandleOnPurchaseDeferred(PurchasableItem e)
        {
            // The item passed in by the biller is used only in this log line.
            Log("JPUnibillPurchaseService - HandleOnPurchaseDeferred():" + e.ToString());

            // Saves the item of the purchase in progress, not the one the biller passed. A later
            // completion or failure with the same product id then finds it in
            // CheckDeferredPurchases.
            StoreDeferredItem(PurchaseItem);
            ClearPurchaseData();
            // - Fire event
            OnPurchaseDeferred.Invoke();
        }

        /// <summary>
        /// Handles the on purchase failed.
        /// </summary>
        protected void HandleOnPurchaseFailed(PurchaseFailedEvent e)
        {
            Log("JPUnibillPurchaseService - HandleOnPurchaseFailed():" + e.ToString());

            // A failure also removes the product from the deferred list.
            CheckDeferredPurchases(e.PurchasedItem.Id, false);

            // - Analytics: Track the purchase failure
            (Client as ISGBroadcaster).Broadcast(new StoreAnalyticsEvent(AnalyticsStoreEventType.PurchaseFailed, PurchaseStore, PurchaseItem, e.ToString()));

            // Clearing comes after the analytics broadcast because that broadcast still reads
            // PurchaseStore and PurchaseItem.
            ClearPurchaseData();
            // - Fire event
            OnPurchaseFailed.Invoke();
        }
            
        /// <summary>
        /// Handles the on purchase cancelled.
        /// </summary>
        /// <param name="e">E.</param>
        protected void HandleOnPurchaseCancelled(PurchasableItem e)
        {
            // Unlike completion and failure, a cancellation leaves the deferred list untouched.
            Log("JPUnibillPurchaseService - HandleOnPurchaseCancelled():" + e.ToString());

            ClearPurchaseData();
            // - Fire event
            OnPurchaseCancelled.Invoke();
        }
        /// <summary>
        /// Handles the on purchase refunded.
        /// </summary>
        /// <param name="e">E.</param>
        protected void HandleOnPurchaseRefunded(PurchasableItem e)
        {
            Log("JPUnibillPurchaseService - HandleOnPurchaseRefunded():" + e.ToString());

            // - remove only refund listeners
            Unibiller.onPurchaseRefunded -= HandleOnPurchaseRefunded;
            // - add back purchase listeners
            AddPurchaseEventListeners();

            // Clears the purchase state after the normal listeners are back, so the next purchase
            // starts with empty fields.
            ClearPurchaseData();
            // - Fire event
            OnPurchaseRefunded.Invoke();
        }
            
        /// <summary>
        /// Listens for a refund instead of purchase events
        /// </summary>
        public void RefundPurchase()
        {
            // While the refund listener is attached, completions, deferrals, failures and
            // cancellations from the biller go unhandled; HandleOnPurchaseRefunded restores those
            // handlers when a refund arrives.
            RemovePurchaseEventListeners();
            Unibiller.onPurchaseRefunded += HandleOnPurchaseRefunded;
        }
        #endregion

        #region Restoring Transactions
        /// <summary>
        /// Restores all played/completed transactions on initialized.
        /// </summary>
        public override void RestoreTransactions()
        {
            Log("JPUnibillPurchaseService - RestoreTransactions called "); 
            // The counters restart at zero so that the summary in HandleOnTransactionsRestored
            // covers this run only.
            RestoredTransactionCount = 0;
            RestoredTransactionSuccessCount = 0;
            RestoredTransactionFailedCount = 0;
            // The normal purchase handlers are detached so that each restored completion goes to
            // HandleOnRestoreTransactionComplete instead of the purchase flow.
            // HandleOnTransactionsRestored attaches them again.
            RemovePurchaseEventListeners();
            Unibiller.onPurchaseCompleteEvent += HandleOnRestoreTransactionComplete;
            Unibiller.onTransactionsRestored += HandleOnTransactionsRestored;
            Unibiller.restoreTransactions();  
        }
        /// <summary>
        /// Handles the on restore transaction complete.
        /// </summary>
        /// <param name="e">E.</param>
        protected void HandleOnRestoreTransactionComplete(PurchaseEvent e)
        {
            // Counts reports from the biller, not verifications; the verification counters change
            // later, in the server callbacks.
            RestoredTransactionCount++;
            Log("JPUnibillPurchaseService - HandleRestoreTransaction() - count:" + RestoredTransactionCount.ToString() + " event data:" + e.ToString());
            VerifyRestoredTransactionReceipt (e);
        }

        void VerifyRestoredTransactionReceipt (PurchaseEvent e)
        {
            // Takes the product id from the event itself rather than from PurchaseItem.
            JPVerifyPurchaseData receipt = null;
            receipt = new JPVerifyPurchaseData(
                e.PurchasedItem.Id,
                Serializer.Deserialize<JPUnibillReceiptData>(e.PurchasedItem.receipt));

            if (receipt != null) {
                // Unlike a live purchase, a restored receipt is not stored as pending and is
                // followed by neither UpdateCredits nor any purchase event. The server reply only
                // moves a counter and is logged.
                JPVerifyPurchaseRequest request = new JPVerifyPurchaseRequest(
                                                      (Client as IJPClient).Records.Player.ID, receipt);

                Log ("Unibiller VerifyReceiptData - " + ((receipt==null) ? "null" : receipt.ToString()));

                (Client.Server as IJPServerService).Send<JPVerifyPurchaseResponse>(request, null,
                (JPVerifyPurchaseResponse response) =>
                {
                        RestoredTransactionSuccessCount++;
                        Log( "Unibiller - transaction restore success - response:" + response.ToString() );
                },
                null,
                (System.Exception ex) => {
                        RestoredTransactionFailedCount++;
                        Log( "Unibiller - transaction restore failed - error:" + ex.ToString() );
                }
                );
            }
        }

        /// <summary>
        /// Handles the on transactions restored.
        /// </summary>
        /// <param name="e">E.</param>
        protected void HandleOnTransactionsRestored(bool e)
        {
            // The success and failed counts include only the server replies whose callbacks have
            // run by the time this line logs.
            Log("JPUnibillPurchaseService - HandleOnTransactionsRestored() - restore success:" + e.ToString() + " restored " + RestoredTransactionCount.ToString() + " transactions!");
            Log("JPUnibillPurchaseService - HandleOnTransactionsRestored() - verifed - successful:" + RestoredTransactionSuccessCount + " failed:" + RestoredTransactionFailedCount);

            // Detaches the restore handlers and reattaches the normal purchase ones, which ends
            // the swap made by RestoreTransactions.
            Unibiller.onPurchaseCompleteEvent -= HandleOnRestoreTransactionComplete;
            Unibiller.onTransactionsRestored -= HandleOnTransactionsRestored;
            AddPurchaseEventListeners();

            // - Update the lobby
            Broadcast(new LobbyRequest(false, true));
        }               
        #endregion

        /// <summary>
        /// Checks the deferred purchases.
        /// </summary>
        void CheckDeferredPurchases(string productId, bool success)
        {
            // - Was this deferred purchases?
            string storedDeferredItems = PlayerPrefs.GetString(DeferredItemsKey, string.Empty);
            // An empty stored string means no deferred list, and then the method does nothing.
            if (storedDeferredItems != string.Empty)
            {
                List<JPStoreItemModel> deferredItems = Serializer.Deserialize<List<JPStoreItemModel>>(storedDeferredItems);
                // The stored list is read, cleared and rebuilt from the items whose ProductID
                // differs. For stored items A and B with productId A, storage ends with only B,
                // and IsDeferredPurchase takes the value of success.
                ClearDeferredItems();

                foreach (JPStoreItemModel item in deferredItems)
                {
                    if (item.ProductID == productId)
                    {
                        // Every stored item with this id is dropped, not just the first one.
                        IsDeferredPurchase = success;
                    }
                    else
                    {
                        // Each kept item goes through StoreDeferredItem, so rebuilding n items
                        // reads, writes and saves PlayerPrefs n times.
                        StoreDeferredItem(item);
                    }
                }
            }
        }

        #region Pending and Deferred Purchase Events
            
        #region Deferred Items
        /// <summary>
        /// Stores the deferred item.
        /// </summary>
        /// <param name="item">Item.</param>
        void StoreDeferredItem(JPStoreItemModel item)
        {
            Log(string.Format("{0} Store Deferred item -  item id: {1}", LogTag, item.ProductID));

            // Read-modify-write on the PlayerPrefs list: an empty stored string starts a new list,
            // the item is appended without any duplicate check, and the whole list is written
            // back.
            List<JPStoreItemModel> deferredItems = new List<JPStoreItemModel>();
            string storedDeferredItems = PlayerPrefs.GetString(DeferredItemsKey, string.Empty);
            if (storedDeferredItems != string.Empty)
            {
                // - populate the deferred item
                deferredItems = Serializer.Deserialize<List<JPStoreItemModel>>(storedDeferredItems);
            }

            deferredItems.Add(item);
            storedDeferredItems = Serializer.Serialize(deferredItems);
            PlayerPrefs.SetString(DeferredItemsKey, storedDeferredItems);
            // Save writes PlayerPrefs to disk now, so the change does not depend on the app
            // quitting normally.
            PlayerPrefs.Save();
        }
        /// <summary>
        /// Clears the deferred items.
        /// </summary>
        void ClearDeferredItems()
        {
            // Writing an empty string, rather than deleting the key, is what the readers treat as
            // no stored list.
            PlayerPrefs.SetString(DeferredItemsKey, string.Empty);
            PlayerPrefs.Save();
        }
        #endregion
        #region Pending Items
        /// <summary>
        /// Restores any pending purchases (requires app restart)
        /// </summary>
        public override void RestorePendingPurchases()
        {
            // Reads receipts saved by StorePendingItem in this session or an earlier one.
            // HandleOnInitializedSuccess calls this each time the biller becomes ready.
            string storedPendingItems = PlayerPrefs.GetString(PendingItemsKey, string.Empty);
            // The coroutine runs on the client, cast to ISGMonoBehaviour, so it goes on over later
            // frames after this method returns.
            if (storedPendingItems != string.Empty)
            {
                // Each receipt the server does not confirm is stored again by VerifyPendingPurchases.
                ClearPendingItems();
                (Client as ISGMonoBehaviour).StartCoroutine(VerifyPendingPurchases(storedPendingItems));
            }
        }

        /// <summary>
        /// Verifies the pending purchases.
        /// </summary>
        private IEnumerator VerifyPendingPurchases(string pendingItems)
        {
            // The text is parsed twice, once for this log line and once for the loop below.
            Log(Serializer.Deserialize<List<JPVerifyPurchaseData>>(pendingItems));
            // - Load the pending items
            List<JPVerifyPurchaseData> receipts = Serializer.Deserialize<List<JPVerifyPurchaseData>>(pendingItems);

            // Receipts are verified one at a time: each pass sends one request and waits for its
            // callback before starting the next.
            foreach (JPVerifyPurchaseData receipt in receipts)
            {
                // Captured by both callbacks; whichever one runs sets it, and only then does the
                // wait at the end of this pass end.
                bool done = false;
                JPVerifyPurchaseRequest request = new JPVerifyPurchaseRequest((Client as IJPClient).Records.Player.ID, receipt);

                (Client.Server as IJPServerService).Send<JPVerifyPurchaseResponse>(request, null,
                (JPVerifyPurchaseResponse response) =>
                {
                    Log(string.Format("{0} VerifyPendingPurchase succeeded - item id: {1}", LogTag, receipt.ProductId));
                    // The purchase began in an earlier session: its item and store come from the store service.
                    PurchaseItem = (Client as IJPClient).StoreService.GetItemBySKU(receipt.ProductId);
                    // Picks the first store whose Items contain the item, or null if none does;
                    // UpdateCredits then reports with that store.
                    PurchaseStore = (Client as IJPClient).StoreService.Stores.Values.FirstOrDefault(s => s.Items.Contains(PurchaseItem));
                    // Reports the recovered purchase in the same way as a live one, then clears
                    // the shared purchase fields; OnPurchaseComplete is not raised.
                    UpdateCredits();
                    ClearPurchaseData();
                    done = true;
                },
                null,
                (System.Exception error) =>
                {
                    // Stays -1 for an exception that is not SGServerErrorException. Such an
                    // exception skips the switch, so its receipt is logged but not stored again.
                    int errorCode = -1;

                    if (error is SGServerErrorException)
                    {
                        errorCode = (error as SGServerErrorException).Error.Error;
                        // For ERROR_COMMERCE_VERIFYPRODUCTID_FAILED the receipt is dropped rather
                        // than stored again.
                        switch (errorCode)
                        {
                        // - failures, we are not going to wait for this to succeed
                        case SGServerConstants.ERROR_COMMERCE_VERIFYPRODUCTID_FAILED:
                            break;
                        // - add back for a later start
                        default:
                            // Any other server error code keeps the receipt for the next
                            // RestorePendingPurchases.
                            StorePendingItem(receipt);
                            break;
                    }
                    }

                    Log(string.Format("{0} VerifyPendingPurchase failed - item id: {1} - error code: {2}", LogTag, receipt.ProductId, errorCode));
                    done = true;
                }
                );

                // Yielding null waits one frame per check. If neither callback ever runs, the
                // coroutine stays here indefinitely.
                while (!done)
                    yield return null;
            }
        }
        /// <summary>
        /// Stores the pending item.
        /// </summary>
        /// <param name="receipt">Receipt.</param>
        void StorePendingItem(JPVerifyPurchaseData receipt)
        {
            Log(string.Format("{0} Store Pending item -  item id: {1}", LogTag, receipt.ProductId));

            // Same read-append-write pattern as StoreDeferredItem; storing the same receipt twice
            // keeps two copies.
            List<JPVerifyPurchaseData> pendingItems = new List<JPVerifyPurchaseData>();
            string storedPendingItems = PlayerPrefs.GetString(PendingItemsKey, string.Empty);
            if (storedPendingItems != string.Empty)
            {
                // - populate the pending item
                pendingItems = Serializer.Deserialize<List<JPVerifyPurchaseData>>(storedPendingItems);
            }

            pendingItems.Add(receipt);
            storedPendingItems = Serializer.Serialize(pendingItems);
            PlayerPrefs.SetString(PendingItemsKey, storedPendingItems);
            PlayerPrefs.Save();
        }
        /// <summary>
        /// Takes a confirmed receipt off the stored pending list.
        /// </summary>
        void RemovePendingItem(JPVerifyPurchaseData receipt)
        {
            Log(string.Format("{0} Remove Pending item -  item id: {1}", LogTag, receipt.ProductId));

            List<JPVerifyPurchaseData> pendingItems = new List<JPVerifyPurchaseData>();
            string storedPendingItems = PlayerPrefs.GetString(PendingItemsKey, string.Empty);
            if (storedPendingItems != string.Empty)
            {
                // - populate the pending item
                pendingItems = Serializer.Deserialize<List<JPVerifyPurchaseData>>(storedPendingItems);
            }

            // Matches on product id, Android receipt, purchase token, iOS receipt and transaction
            // id using string equality. Every matching entry is removed, null entries stay, and
            // AndroidSignature and AmazonUserId are not compared.
            pendingItems.RemoveAll(p => p != null
                && p.ProductId == receipt.ProductId
                && p.AndroidReceipt == receipt.AndroidReceipt
                && p.AmazonPurhaseToken == receipt.AmazonPurhaseToken
                && p.IOSReceipt == receipt.IOSReceipt
                && p.TransactionId == receipt.TransactionId);
            // The list is written back even when nothing matched or nothing was stored, so an
            // empty list is still serialized and saved.
            storedPendingItems = Serializer.Serialize(pendingItems);
            PlayerPrefs.SetString(PendingItemsKey, storedPendingItems);
            PlayerPrefs.Save();
        }
        /// <summary>
        /// Clears the pending items.
        /// </summary>
        void ClearPendingItems()
        {
            // Writes an empty string rather than deleting the key, to match the check in the
            // readers.
            PlayerPrefs.SetString(PendingItemsKey, string.Empty);
            PlayerPrefs.Save();
        }
        #endregion
        #endregion            
        #endregion

        #region methods
        #region VerifyPurchaseReceipt
        /// <summary>
        /// The receipt is kept in the Receipt field because OnPurchaseVerifySuccess only receives
        /// the server response and needs it to remove the same pending entry.
        /// </summary>
        void VerifyPurchaseReceipt (PurchaseEvent e)
        {
            // The product id comes from PurchaseItem, the item passed to InitiatePurchase, while
            // the receipt text comes from the biller's event.
            Receipt = new JPVerifyPurchaseData(
                PurchaseItem.ProductID,
                Serializer.Deserialize<JPUnibillReceiptData>(e.PurchasedItem.receipt));

            // Saved before sending, so if the app stops before the server replies,
            // RestorePendingPurchases resends the receipt after the next initialization.
            StorePendingItem (Receipt);
            JPVerifyPurchaseRequest request = new JPVerifyPurchaseRequest(
                (Client as IJPClient).Records.Player.ID, 
                Receipt);

            Log ("Unibiller VerifyReceiptData - " + ((Receipt==null) ? "null" : Receipt.ToString()));

            // The test switch skips the server and fails at once with ERROR_UNKNOWN, wrapped as a
            // server error for this request's endpoint.
            if (FailPurchaseVerification)
            {
                OnPurchaseVerifyFailed(new SGServerErrorException(request.EndPoint, new SGServerErrorResponse(SGServerConstants.ERROR_UNKNOWN)));
            }
            else
            {
                (Client.Server as IJPServerService).Send<JPVerifyPurchaseResponse>(request, null,
                    OnPurchaseVerifySuccess,
                    null,
                    OnPurchaseVerifyFailed
                );
            }
        }
        /// <summary>
        /// Raises the purchase verify success event.
        /// </summary>
        /// <param name="response">Response.</param>
        void OnPurchaseVerifySuccess(JPVerifyPurchaseResponse response)
        {
            Log("JPUnibillPurchaseService - OnPurchaseVerifySUCCESS()");

            // Order matters here: the pending entry is removed and UpdateCredits reports with
            // PurchaseItem and PurchaseStore before ClearPurchaseData sets them to null, and only
            // then is OnPurchaseComplete raised.
            RemovePendingItem(Receipt);
            UpdateCredits();
            ClearPurchaseData();
            // - Fire event
            OnPurchaseComplete.Invoke();
        }
        /// <summary>
        /// Raises the purchase verify failed event.
        /// </summary>
        /// <param name="error">Error.</param>
        void OnPurchaseVerifyFailed(System.Exception error)
        {
            // -1 marks an exception that is not SGServerErrorException; otherwise the server's
            // error code is used.
            int errorCode = -1;

            if (error is SGServerErrorException)
            {
                errorCode = (error as SGServerErrorException).Error.Error;
            }

            // The placeholders follow a different order from the arguments: {3} is LogTag, so the
            // message opens with the tag, followed by PurchaseItem.ID, the error code and the
            // exception message.
            string failMessage = string.Format("{3} OnPurchaseVerifyFAILED() - Server failed to verify the payment for {0}, error code: {1}, Exception: {2}", PurchaseItem.ID, errorCode, error.Message, LogTag);

            Log(failMessage);

            // - Analytics: Track the purchase failure
            (Client as ISGBroadcaster).Broadcast(new StoreAnalyticsEvent(AnalyticsStoreEventType.PurchaseFailed, PurchaseStore, PurchaseItem, failMessage));

            // The pending receipt stays in storage, so a failed verification is resent after the
            // next initialization, while the live purchase ends here with OnPurchaseFailed.
            ClearPurchaseData();
            // - Fire event
            OnPurchaseFailed.Invoke();
        }
        #endregion

        #region PurchaseCreditsCheat
        /// <summary>
        /// Grants the item's credits through a special award request instead of the store, then
        /// finishes the purchase as a success.
        /// </summary>
        IEnumerator PurchaseCreditsInEditor()
        {
            JPSpecialAwardServerRequest request = new JPSpecialAwardServerRequest(
                (this.Client as IJPClient).Records.Player.ID,
                PurchaseItem.Credits,
                (this.Client as IJPClient).Records.Player.LifetimeSpins,
                0L,
                -1
            );

            // Yielding on the inner coroutine waits for the request to finish, so the lines below
            // run after either callback, success or error.
            yield return (this.Client as ISGMonoBehaviour).StartCoroutine((this.Client.Server as IJPServerService).DoSend<JPServerResponse>(request, null,
                (JPServerResponse response) =>
                {
                    Log("received credits:" + PurchaseItem.Credits);
                },
                null,
                (Exception error) =>
                {
                    Log(error);
                }
            ));

            // - Analytics: Track the purchase success
            UpdateCredits();
            // The purchase is reported and completed whichever callback ran, because nothing here
            // reads the response.
            ClearPurchaseData();
            // - Fire event
            OnPurchaseComplete.Invoke();
        }
        #endregion

        #region Utility
        /// <summary>
        /// Reports a successful purchase. Revenue of PurchaseItem.Cost goes to AdjustService with
        /// the first-purchase token when the player's LifetimePurchases equals 1, and with the
        /// regular token otherwise, for example at 0 or 2. The PurchaseSuccess analytics event
        /// follows. PurchaseItem must still be set.
        /// </summary>
        void UpdateCredits()
        {
            if ((Client as IJPClient).Records.Player.LifetimePurchases == 1) {
                (Client as IJPClient).AdjustService.TrackRevenue (new JPAdjustTokenFirstPurchase (), PurchaseItem.Cost);
            } else {
                (Client as IJPClient).AdjustService.TrackRevenue (new JPAdjustTokenPurchase (), PurchaseItem.Cost);
            }

            (Client as ISGBroadcaster).Broadcast(new StoreAnalyticsEvent(AnalyticsStoreEventType.PurchaseSuccess, PurchaseStore, PurchaseItem, null));
        }
        /// <summary>
        /// Clears the purchase data.
        /// </summary>
        void ClearPurchaseData()
        {
            // Resets only the purchase-in-progress fields. Receipt keeps the last verified data
            // until the next VerifyPurchaseReceipt replaces it.
            IsPurchasing = false;
            IsDeferredPurchase = false;
            PurchaseItem = null;
            PurchaseStore = null;
        }
        #endregion
        #endregion

        #region hardcoded non consumables from store tables
        /// <summary>
        /// Filled by StartService from the three lists below; InitializeNonConsumables registers
        /// each of its ids as non-consumable.
        /// </summary>
        private List<string> NonConsumables = new List<string>();

        /// <summary>
        /// Store ids kept exactly as written and passed to the biller unchanged.
        /// </summary>
        private List<string> NonConsumables_kindle = new List<string>(){
                "AWSHD_game_alice_for1499",
                "AWSHD_game_alice_for499",
                "AWSHD_game_alice_for999",
                "AWSHD_game_brucelee_for1499",
                "AWSHD_game_brucelee_for499",
                "AWSHD_game_brucelee_for999",
                "AWSHD_game_cheers_for1499",
                "AWSHD_game_cheers_for499",
                "AWSHD_game_cheers_for999",
                "AWSHD_game_winterland_for1499",
                "AWSHD_game_winterland_for499",
                "AWSHD_game_winterland_for999",
                "AWSHD_game_deanmartin_for1499",
                "AWSHD_game_deanmartin_for499",
                "AWSHD_game_deanmartin1_for999",
                "AWSHD_game_lucy2_for1499",
                "AWSHD_game_lucy2_for499",
                "AWSHD_game_lucy2_for999",
                "AWSHD_game_ilovelucy_for1499",
                "AWSHD_game_ilovelucy_for499",
                "AWSHD_game_ilovelucy_for999",
                "AWSHD_game_robinhood_for1499",
                "AWSHD_game_robinhood_for999",
                "AWSHD_game_robinhood_for499",
                "AWSHD_game_kiss_for1499",
                "AWSHD_game_kiss_for999"
        };

        private List<string> NonConsumables_iosSD = new List<string>(){
                "game_Alicefor1499",
                "game_Alicefor499",
                "game_Alicefor999",
                "game_ID3_BruceLeefor1499",
                "game_ID8_BruceLeefor499",
                "game_ID7_BruceLeefor999",
                "game_Cheersfor1499",
                "game_Cheersfor499",
                "game_Cheersfor999",
                "game_Winterlandfor1499",
                "game_Winterlandfor499",
                "game_Winterlandfor999",
                "game_ID17_DeanMartinfor1499",
                "game_ID19_DeanMartinfor499",
                "game_ID18_DeanMartinfor999",
                "game_Lucy2for1499",
                "game_Lucy2for499",
                "game_Lucy2for999",
                "game_ID4_ILoveLucyfor1499",
                "game_ID10_ILoveLucyfor499",
                "game_ID9_ILoveLucyfor999",
                "game_ID6_RobinHoodfor1499",
                "game_ID11_RobinHoodfor999",
                "game_ID12_RobinHoodfor499",
                "game_ID14_KISSfor1499",
                "game_ID15_KISSfor999",
                "game_ID16_KISSfor499"
            };

        private List<string> NonConsumables_iosHD = new List<string>(){
                "game_Alicefor1499HD",
                "game_Alicefor499HD",
                "game_Alicefor999HD",
                "game_ID3_BruceLeefor1499HD",
                "game_ID8_BruceLeefor499HD",
                "game_ID7_BruceLeefor999HD",
                "game_Cheersfor1499HD",
                "game_Cheersfor499HD",
                "game_Cheersfor999HD",
                "game_Winterlandfor1499HD",
                "game_Winterlandfor499HD",
                "game_Winterlandfor999HD",
                "game_ID16_DeanMartinfor1499HD",
                "game_ID18_DeanMartinfor499HD",
                "game_ID17_DeanMartinfor999HD",
                "game_Lucy2for1499HD",
                "game_Lucy2for499HD",
                "game_Lucy2for999HD",
                "game_ID4_ILoveLucyfor1499HD",
                "game_ID10_ILoveLucyfor499HD",
                "game_ID9_ILoveLucyfor999HD",
                "game_ID6_RobinHoodfor1499HD",
                "game_ID11_RobinHoodfor999HD",
                "game_ID12_RobinHoodfor499HD",
                "game_ID13_KISSfor1499HD",
                "game_ID14_KISSfor999HD",
                "game_ID15_KISSfor499HD"
        };

        #endregion
    }

		/// <summary>
		/// store purchase exception.
		/// </summary>
		public class PurchaseException : SGException
		{
			/// <summary>
			/// Set only by the constructor that takes errors; after the other two constructors it
			/// stays null.
			/// </summary>
			public UnibillError[] Errors { get; private set; }

			public PurchaseException(string message)
				: base(message)
			{
			}

			public PurchaseException(string message, UnibillError[] errors)
				: base(message)
			{
				this.Errors = errors;
			}

			public PurchaseException(string message, System.Exception inner)
				: base(message, inner)
			{
			}			
		}

	/// <summary>
	/// Unibil Receipt data we use this to create JPVerifyPurchaseData depending on platform
	/// </summary>
	public class JPUnibillReceiptData
	{
		/// <summary>
		/// Parameterless so that the JSON serializer can create the object before it fills the
		/// tagged members.
		/// </summary>
		public JPUnibillReceiptData()
		{
		}

		#region Android
        /// <summary>
        /// Write-only. The Android receipt JSON under the "json" key is URL-unescaped, then stored
        /// Base64-encoded from its UTF-8 bytes in AndroidReceipt; for example "%7B%7D" becomes "{}"
        /// and then "e30=".
        /// </summary>
        [JsonProperty("json", Order = 0)]
		private string AndroidReceiptJson
		{
			set {
				value = Uri.UnescapeDataString (value);
                AndroidReceipt = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));				
			}
		}
            
        /// <summary>
        /// Not tagged itself, so it is filled only through AndroidReceiptJson.
        /// </summary>
        public string AndroidReceipt { get; private set; }

        [JsonProperty("signature", Order = 1)]
        public string Signature { get; private set; }
		#endregion

		#region Amazon
		/// <summary>
		/// These are filled only when the receipt JSON has these keys; otherwise they keep their
		/// defaults, false and null.
		/// </summary>
		[JsonProperty("isSandBox")]
		public bool isSandBox { get; private set; }

		[JsonProperty("userId")]
		public string UserId { get; private set; }

		[JsonProperty("receiptId")]
		public string ReceiptId { get; private set; }
		#endregion

		/// <summary>
		/// Prints the word null for any missing string field, so the log line keeps the same shape.
		/// </summary>
		public override string ToString()
		{
			return string.Format("JPUnibillerReceiptData - Amazon-isSandBox:{0}, Amazon-UserId:{1}, Amazon-ReceiptId:{2}, Android-Receipt:{3}, Android-Signature:{4}"
				, isSandBox.ToString()
				, UserId!=null ? UserId : "null"
				, ReceiptId!=null ? ReceiptId : "null"
				, AndroidReceipt!=null ? AndroidReceipt.ToString() : "null"
				, Signature!=null ? Signature : "null");
		}
	}

    /// <summary>
    /// JP verify purchase data.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class JPVerifyPurchaseData
    {
        /// <summary>
        /// Used when a serializer rebuilds a receipt, for example when pending receipts are read
        /// back from PlayerPrefs.
        /// </summary>
        public JPVerifyPurchaseData()
        {
        }
        /// <summary>
        /// Keeps ProductId and copies only the fields of the platform that Unibiller reports at
        /// this moment. Google Play and Samsung get receipt and signature, and the Amazon Appstore
        /// gets user id and receipt id. On any other platform, iOS included, only ProductId is set.
        /// </summary>
        public JPVerifyPurchaseData(string productId, JPUnibillReceiptData unibillReceipt)
        {
            this.ProductId = productId;

            switch (Unibiller.BillingPlatform)
            {
                // Google receipt data
                // https://developers.google.com/android-publisher/v3/purchases/products/get#response
                case Unibill.Impl.BillingPlatform.GooglePlay:
                case Unibill.Impl.BillingPlatform.SamsungApps:

                    this.AndroidReceipt = unibillReceipt.AndroidReceipt;
                    this.AndroidSignature = unibillReceipt.Signature;

                    break;

                // Amazon receipt data
                case Unibill.Impl.BillingPlatform.AmazonAppstore:

                    this.AmazonUserId = unibillReceipt.UserId;
                    this.AmazonPurhaseToken = unibillReceipt.ReceiptId;

                    break;
            }
            
        }
        /// <summary>
        /// Sets the iOS fields directly, for callers that already hold the receipt and the
        /// transaction id.
        /// </summary>
        public JPVerifyPurchaseData(string productId, string iosReceipt, string transactionId)
        {
            this.ProductId = productId;
            this.IOSReceipt = iosReceipt;
            this.TransactionId = transactionId;
        }
        #region Shared
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        [JsonProperty("product_id")]
        public string ProductId { get; set; }
        #endregion

        #region Google
        /// <summary>
        /// The tag names are the JSON keys for these values: data and signature for Android,
        /// user_id and purchase_token for Amazon, and receipt and transaction_id for iOS.
        /// </summary>
        [JsonProperty("data")]
        public string AndroidReceipt { get; private set; }
        [JsonProperty("signature", Order = 1)]
        public string AndroidSignature { get; private set; }
        #endregion

        #region Amazon
        [JsonProperty("user_id")]
        public string AmazonUserId { get; private set; }
        [JsonProperty("purchase_token")]
        public string AmazonPurhaseToken { get; private set; }
        #endregion

        #region IOS
        [JsonProperty("receipt")]
        public string IOSReceipt { get; private set; }
        [JsonProperty("transaction_id")]
        public string TransactionId { get; private set; }
        #endregion

        /// <summary>
        /// To String.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            // Reads the platform at call time, not when the object was built, so a receipt loaded
            // from storage is shown with the fields of the current platform. Any platform not
            // listed gives an empty string.
            switch (Unibiller.BillingPlatform)
            {
                case Unibill.Impl.BillingPlatform.GooglePlay:
                case Unibill.Impl.BillingPlatform.SamsungApps:

                    result = string.Format("ProductId:{0},\nAndroidReceipt:{1},\nAndroidSignature:{2}",
                        ProductId
                        , AndroidReceipt
                        , AndroidSignature
                    );

                    break;
                case Unibill.Impl.BillingPlatform.AmazonAppstore:

                    result = string.Format("ProductId:{0},\nAmazonUserId:{1},\nAmazonPurhaseToken:{2}",
                        ProductId
                        , AmazonUserId
                        , AmazonPurhaseToken
                    );

                    break;

                case Unibill.Impl.BillingPlatform.IOS:

                    result = string.Format("ProductId:{0},\nIOSReceipt:{1},\nTransactionId:{2}",
                        ProductId
                        , IOSReceipt
                        , TransactionId
                    );

                    break;
            }

            return result;
        }
    }

    /// <summary>
    /// JP verify purchase request.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JPVerifyPurchaseRequest : JPServerRequest
    {
        /// <summary>
        /// Posts the receipt as PostData to a path built from the player id, so player 42 gives
        /// /shop/verify/mobile/42.
        /// </summary>
        public JPVerifyPurchaseRequest(int playerId, JPVerifyPurchaseData receipt) : base(string.Format("/shop/verify/mobile/{0}", playerId), 10f, 10, 100)
        {
            this.PostData = receipt;
            // Version and login method come from the JPClient singleton, so that singleton must
            // exist whenever a request is built; the login method is sent as the lowercased text
            // of PreferredLoginMethod.
            this.AppVersion = SGMonoBehaviourSingleton<JPClient>.Instance.Version;
            this.PlayerType = SGMonoBehaviourSingleton<JPClient>.Instance.LoginService.PreferredLoginMethod.ToString().ToLower();
            // Sale starts as false for every request built here.
            this.Sale = false;
        }

        /// <summary>
        /// Gets the receipt.
        /// </summary>
        /// <value>The receipt.</value>
        public JPVerifyPurchaseData Receipt { get { return ((PostData as JPVerifyPurchaseData)); } }

        /// <summary>
        /// Gets or sets the type of the player.
        /// </summary>
        /// <value>The type of the player.</value>
        [JsonProperty("player_type")]
        public string PlayerType { get; set; }

        /// <summary>
        /// Gets or sets the app version.
        /// </summary>
        /// <value>The app version.</value>
        [JsonProperty("app_ver")]
        public string AppVersion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="RENNOTIA.Client.JP.JPVerifyPurchaseRequest"/> sale.
        /// </summary>
        /// <value><c>true</c> if sale; otherwise, <c>false</c>.</value>
        [JsonProperty("sale")]
        public bool Sale { get; set; }
    }

    /// <summary>
    /// JP verify purchase response.
    /// </summary>
    public class JPVerifyPurchaseResponse : JPServerResponse, IJPVerifyPurchaseResponse
    {
        public JPVerifyPurchaseResponse()
        {

        }

        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        [JsonProperty("product_id")]
        public string ProductId { get; private set; }
    }
}
