/*
 * Callbacks a store screen implements for closing and for a purchase that completes, fails or is
 * cancelled; none take arguments.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP {
    public interface IJPStoreController {

        void OnClose();

        void OnPurchaseComplete();

        void OnPurchaseFailed();

        void OnPurchaseCancelled();
    }
}
