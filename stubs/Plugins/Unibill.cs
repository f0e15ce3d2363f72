// Stand-in for the Unibill billing SDK: no store here, so every purchase fails and nothing is owned, unless a test approves a purchase with Unibiller.ApprovePurchaseForTest.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Unibill.Impl {
    public enum BillingPlatform { GooglePlay, SamsungApps, AmazonAppstore, IOS }
}

namespace Unibill {
    public enum PurchaseType { Consumable, NonConsumable }

    public enum UnibillState { SUCCESS, SUCCESS_WITH_ERRORS, CRITICAL_ERROR }

    public enum PurchaseFailureReason { BillerConnectivityProblem }

    public class ProductDefinition {
        public readonly string Id;
        public readonly PurchaseType Type;

        public ProductDefinition(string id, PurchaseType type) {
            Id = id;
            Type = type;
        }
    }

    public class PurchasableItem {
        public readonly string Id;
        public readonly PurchaseType PurchaseType;
        /// <summary>Receipt of the last purchase of this item, null until one succeeds.</summary>
        public string receipt { get; internal set; }

        public PurchasableItem(string id, PurchaseType type) {
            Id = id;
            PurchaseType = type;
        }

        public override string ToString() { return Id; }
    }

    public class PurchaseEvent {
        public readonly PurchasableItem PurchasedItem;

        public PurchaseEvent(PurchasableItem item) { PurchasedItem = item; }

        public override string ToString() { return "purchased " + PurchasedItem; }
    }

    public class PurchaseFailedEvent {
        public readonly PurchasableItem PurchasedItem;
        public readonly PurchaseFailureReason Reason;
        public readonly string Message;

        public PurchaseFailedEvent(PurchasableItem item, PurchaseFailureReason reason, string message) {
            PurchasedItem = item;
            Reason = reason;
            Message = message;
        }

        public override string ToString() { return "purchase of " + PurchasedItem + " failed: " + Reason + " " + Message; }
    }

    public class UnibillError {
        public readonly string Message;

        public UnibillError(string message) { Message = message; }

        public override string ToString() { return Message; }
    }

    public static class Unibiller {
        static readonly Dictionary<string, PurchasableItem> s_items = new Dictionary<string, PurchasableItem>();
        static readonly Dictionary<string, string> s_approved = new Dictionary<string, string>();
        static readonly List<PurchasableItem> s_owned = new List<PurchasableItem>();
        static readonly List<UnibillError> s_errors = new List<UnibillError>();

        public static event Action<UnibillState> onBillerReady;
        public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
        public static event Action<PurchaseFailedEvent> onPurchaseFailed;
        public static event Action<PurchasableItem> onPurchaseDeferred;
        public static event Action<PurchasableItem> onPurchaseRefunded;
        public static event Action<bool> onTransactionsRestored;

        public static Unibill.Impl.BillingPlatform BillingPlatform { get; set; }
        public static bool Initialised { get; private set; }
        public static IEnumerable<UnibillError> Errors { get { return s_errors; } }

        /// <summary>Registers the products and answers onBillerReady at once: CRITICAL_ERROR when there are none.</summary>
        public static void Initialise(List<ProductDefinition> products) {
            s_items.Clear();
            s_errors.Clear();
            foreach (ProductDefinition p in products)
                s_items[p.Id] = new PurchasableItem(p.Id, p.Type);
            if (s_items.Count == 0)
                s_errors.Add(new UnibillError("no products defined"));
            Initialised = s_errors.Count == 0;
            Debug.Log("Unibill: initialised with " + s_items.Count + " products");
            if (onBillerReady != null) onBillerReady(Initialised ? UnibillState.SUCCESS : UnibillState.CRITICAL_ERROR);
        }

        public static PurchasableItem GetPurchasableItemById(string id) {
            PurchasableItem item;
            return s_items.TryGetValue(id, out item) ? item : null;
        }

        /// <summary>For tests only: the next purchase of this product succeeds with this receipt.</summary>
        public static void ApprovePurchaseForTest(string productId, string receipt) {
            s_approved[productId] = receipt;
        }

        /// <summary>Answers at once: onPurchaseCompleteEvent for a purchase a test approved, else onPurchaseFailed.</summary>
        public static void initiatePurchase(string productId, string developerPayload) {
            PurchasableItem item = GetPurchasableItemById(productId) ?? new PurchasableItem(productId, PurchaseType.Consumable);
            string receipt;
            if (!s_approved.TryGetValue(productId, out receipt)) {
                Debug.Log("Unibill: purchase of " + productId + " failed, no store here");
                if (onPurchaseFailed != null)
                    onPurchaseFailed(new PurchaseFailedEvent(item, PurchaseFailureReason.BillerConnectivityProblem, "no store"));
                return;
            }
            s_approved.Remove(productId);
            item.receipt = receipt;
            if (item.PurchaseType == PurchaseType.NonConsumable && !s_owned.Contains(item))
                s_owned.Add(item);
            Debug.Log("Unibill: purchased " + productId);
            if (onPurchaseCompleteEvent != null) onPurchaseCompleteEvent(new PurchaseEvent(item));
        }

        /// <summary>Replays the owned non-consumables through onPurchaseCompleteEvent, then answers onTransactionsRestored(true).</summary>
        public static void restoreTransactions() {
            foreach (PurchasableItem item in s_owned.ToArray())
                if (onPurchaseCompleteEvent != null) onPurchaseCompleteEvent(new PurchaseEvent(item));
            if (onTransactionsRestored != null) onTransactionsRestored(true);
        }
    }
}
