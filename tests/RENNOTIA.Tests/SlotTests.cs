using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.CrystalForest;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class SlotTests : TestHost
    {
        JPClient client;
        CrystalForestSlotGame game;

        /// <summary>
        /// From the lobby into CrystalForest (game 5, which opens at level 2): a bet's experience
        /// on the server, the unlock popup, the tile's download, then the tile opens the slot.
        /// </summary>
        void OpenCrystalForest()
        {
            client = OpenLobby();
            string salt = (string)JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameData.json")))["request_key_salt"];
            int id = client.Records.Player.ID;
            string key = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(salt + id + 5000 + 0 + 0)));
            Server.Answer("/spin/" + id + "/1", new JObject { ["creditsBet"] = 5000, ["creditsWon"] = 0, ["lineBet"] = 100, ["key"] = key }.ToString());
            Click("T3_5");
            ClickWhenShown("SlotUnlockIcon(Clone)");
            ClickWhenShown("SlotUnlockConfirmButton");
            Assert.True(EngineLoop.RunUntil(() => !client.GameListService.gameListClient[5].IsSlotLocked.Value, 300));
            ClickWhenShown("SlotUnlockKeepPlayingButton");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUnlockPopup") == null, 300));
            EngineLoop.Run(30);
            Click("T3_5");
            Assert.True(EngineLoop.RunUntil(() => SGSlotGameDefinitions.Instance[5].IsCached, 600));
            EngineLoop.Run(30);
            Click("T3_5");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUIBotBar") != null, 600));
            game = GameObject.Find("CrystalForest").GetComponent<CrystalForestSlotGame>();
        }

        /// <summary>
        /// Spins with the bottom bar on the given reel stops, until the spin is reported.
        /// </summary>
        void Spin(params int[] stops)
        {
            game.iCheatSymbols = stops;
            game.bShouldNextSpinBeCheat = true;
            Click("SpinButton");
            Assert.True(EngineLoop.RunUntil(() => !client.Slots.Interface.IsSpinning, 600));
        }

        [Fact]
        public void ForcedStopsPayTheirLineIntoTheCreditsAndTheServerHasTheSpin()
        {
            OpenCrystalForest();
            long credits = game.m_iCredits, bet = client.Slots.Interface.TotalBet;
            Assert.Equal(100 * 25, bet);
            // Line 16 (rows 2,2,1,2,2) shows three frogs (5 times the bet per line).
            Spin(15, 70, 29, 22, 14);
            Assert.Equal(credits - bet + 500, game.m_iCredits);
            Assert.Equal(500, game.m_iWinAmount);
            Assert.Equal(game.m_iCredits, client.Records.Player.Credits);
        }
    }
}
