// Stand-in for the Unibill billing SDK: no store here, so a purchase is cancelled (a product it knows) or fails (one it does not) and nothing is owned, unless a test approves a purchase with Unibiller.ApprovePurchaseForTest; then it issues a signed Google Play receipt, which the game server stand-in checks.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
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
        /// <summary>Key of the receipts' signature (HMAC-SHA256), known to the game server stand-in as "billing_key".</summary>
        public const string SigningKey = "BILLING_STAND_IN_KEY";
        static readonly HashSet<string> s_approved = new HashSet<string>();
        static readonly List<PurchasableItem> s_owned = new List<PurchasableItem>();
        static readonly List<UnibillError> s_errors = new List<UnibillError>();

        public static event Action<UnibillState> onBillerReady;
        public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
        public static event Action<PurchaseFailedEvent> onPurchaseFailed;
        public static event Action<PurchasableItem> onPurchaseCancelled;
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

        /// <summary>For tests only: the next purchase of this product is paid.</summary>
        public static void ApprovePurchaseForTest(string productId) {
            s_approved.Add(productId);
        }

        /// <summary>
        /// Answers at once: onPurchaseCompleteEvent for a purchase a test approved, with a new receipt
        /// {"json": the order, URL-escaped, "signature": its HMAC}; else onPurchaseCancelled for a known product, onPurchaseFailed for another.
        /// </summary>
        public static void initiatePurchase(string productId, string developerPayload) {
            PurchasableItem item = GetPurchasableItemById(productId);
            if (!s_approved.Remove(productId)) {
                Debug.Log("Unibill: purchase of " + productId + " not paid, no store here");
                if (item != null && onPurchaseCancelled != null) onPurchaseCancelled(item);
                if (item == null && onPurchaseFailed != null)
                    onPurchaseFailed(new PurchaseFailedEvent(new PurchasableItem(productId, PurchaseType.Consumable), PurchaseFailureReason.BillerConnectivityProblem, "no store"));
                return;
            }
            item = item ?? new PurchasableItem(productId, PurchaseType.Consumable);
            string order = "{\"orderId\":\"" + Guid.NewGuid() + "\",\"productId\":\"" + productId + "\"}";
            string signature = Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(SigningKey), Encoding.UTF8.GetBytes(order)));
            item.receipt = "{\"json\":\"" + Uri.EscapeDataString(order) + "\",\"signature\":\"" + signature + "\"}";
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
