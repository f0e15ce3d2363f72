using System;
using com.adjust.sdk;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using Unibill;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RENNOTIA.Tests
{
    public class StoreTests : LobbyTestHost
    {
        /// <summary>
        /// Logs in as a guest and asserts billing is ready before any purchase; passing the same
        /// configuration again keeps the new client on the same server port.
        /// </summary>
        private JPClient LoggedInWithStore(string configuration = null)
        {
            var client = StartClient(configuration ?? ConfigurationWithServer(), LoginMethod.Guest);
            Assert.True(Unibiller.Initialised);
            return client;
        }

        [Fact]
        public void TheStoreShowsTheServersItemsAndAnUnpaidPurchaseLeavesTheCredits()
        {
            var client = StartInLobby(ConfigurationWithServer());
            Click("BuyCoinsButton");
            Assert.NotNull(GameObject.Find("Buy4"));
            Assert.Equal("100,000 COINS $0.99", GameObject.Find("Buy1").GetComponentInChildren<Text>().text);

            // No purchase was approved for this item, so it ends cancelled and the credits stay at
            // the starting 1,000,000.
            Click("Buy1");
            Assert.Equal("PURCHASE CANCELLED", GameObject.Find("Status").GetComponent<Text>().text);
            Assert.False(client.PurchaseService.IsPurchasing);
            Assert.Equal(1000000, client.Records.Player.Credits);
            Click("StoreCloseButton");
            Assert.Null(GameObject.Find("StoreCloseButton"));
        }

        [Fact]
        public void APaidPurchaseIsVerifiedByTheServerAndCreditedOnceAndAForgedReceiptIsRefused()
        {
            var client = LoggedInWithStore();
            bool complete = false;
            client.PurchaseService.OnPurchaseComplete.AddListener(() => complete = true);
            Unibiller.ApprovePurchaseForTest("coins_tier_2");
            client.PurchaseService.InitiatePurchase(client.StoreService.GetItemBySKU("coins_tier_2"), JPStoreTypes.BuyCoins);
            // The item is saved to the pending list, a JSON array, before the server has verified
            // it.
            Assert.Equal("[{", PlayerPrefs.GetString("purchase_pending_items").Substring(0, 2));
            Assert.True(EngineLoop.RunUntil(() => complete, 300));
            // The extra frames after completion would show a second crediting if there were one.
            EngineLoop.RunUntil(() => false, 30);
            // 1,000,000 at the start plus tier 2's 550,000 coins.
            Assert.Equal(1550000, client.Records.Player.Credits);
            Assert.Equal("[]", PlayerPrefs.GetString("purchase_pending_items"));
            Assert.Equal(4.99, Assert.Single(AdjustAndroid.TrackedEvents, e => e.eventToken == "FIRST_PURCHASE_ANDROID_TOKEN").Revenue);

            Exception error = null;
            var forged = new JPVerifyPurchaseRequest(client.Records.Player.ID, new JPVerifyPurchaseData("coins_tier_4", "forged", "1"));
            // Sent directly to the server; the error callback catches its refusal, which carries
            // error code 300.
            Run(client, ((IJPServerService)client.Server).DoSend<JPVerifyPurchaseResponse>(forged, null, null, null, e => error = e));
            Assert.Equal(300, Assert.IsType<SGServerErrorException>(error).Error.Error);
            Assert.Equal(1550000, client.Records.Player.Credits);
        }
    
        [Fact]
        public void AReceiptTheServerHasNotConfirmedStaysPendingAndIsVerifiedAtTheNextStart()
        {
            string configuration = ConfigurationWithServer();
            var client = LoggedInWithStore(configuration);
            ((JPUnibillPurchaseService)client.PurchaseService).FailPurchaseVerification = true;
            Unibiller.ApprovePurchaseForTest("coins_tier_1");
            client.PurchaseService.InitiatePurchase(client.StoreService.GetItemBySKU("coins_tier_1"), JPStoreTypes.BuyCoins);
            EngineLoop.RunUntil(() => false, 30);
            Assert.Equal(1000000, client.Records.Player.Credits);

            // The device keeps its PlayerPrefs from one start to the next.
            string pending = PlayerPrefs.GetString("purchase_pending_items");
            StopClient();
            // Writes back the list read before StopClient, so the restarted client finds the
            // unconfirmed receipt.
            PlayerPrefs.SetString("purchase_pending_items", pending);
            client = LoggedInWithStore(configuration);
            // 1,000,000 plus tier 1's 100,000 once the pending receipt is verified; the list is
            // then empty.
            Assert.True(EngineLoop.RunUntil(() => client.Records.Player.Credits == 1100000, 300));
            Assert.Equal("", PlayerPrefs.GetString("purchase_pending_items"));
        }
    }
}
