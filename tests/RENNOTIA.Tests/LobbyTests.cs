/*
 * Drives the lobby through its scene objects: each test opens the lobby with a logged-in client,
 * clicks named objects, advances the engine loop frame by frame, then checks the client's records,
 * the popup queue and which objects exist. Popups open and close over several frames, so clicks
 * and waits alternate. RunUntil returns whether its condition held within the frame budget, so
 * every wait is asserted. Some tests call the local Server directly to change the player's state,
 * which the lobby then has to pick up.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RENNOTIA.Tests
{
    public class LobbyTests : TestHost
    {
        [Fact]
        public void LockedIconClickUnlocksTheGameThroughTheUnlockPopup()
        {
            var client = OpenLobby();
            // Entry 6 is the game behind tile T3_6, which is clicked below, and it starts locked
            // for a new player.
            var game = client.GameListService.gameListClient[6];
            Assert.True(game.IsSlotLocked.Value);

            // Below the game's level the server refuses the unlock.
            Click("T3_6");
            // The tile's lock icon opens the unlock popup, and its confirm button sends the unlock
            // request.
            Click("SlotUnlockIcon(Clone)");
            Click("SlotUnlockConfirmButton");
            // Sixty frames give the refused request time to return before the lock is checked.
            EngineLoop.Run(60);
            Assert.True(game.IsSlotLocked.Value);
            // Keep playing dismisses the popup, so the tile can open a fresh one later.
            Click("SlotUnlockKeepPlayingButton");
            EngineLoop.Run(10);

            // A bet's experience takes the player to the game's level on the server.
            string salt = (string)JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameData.json")))["request_key_salt"];
            // The client's own player id is needed both in the URL path and inside the hashed key.
            int id = client.Records.Player.ID;
            // Because salt is a string, each + appends the decimal digits of the next value. The
            // hashed text is therefore the salt, the id, then 5000, 0 and 0 run together, and
            // Convert.ToHexString renders the MD5 digest in uppercase hex.
            string key = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(salt + id + 5000 + 0 + 0)));
            // Posts straight to the local server's spin endpoint for game 1 with a 5000-credit bet
            // and no win, and requires the JSON status to be ok.
            Assert.Equal("ok", (string)Server.Answer("/spin/" + id + "/1", new JObject { ["creditsBet"] = 5000, ["creditsWon"] = 0, ["lineBet"] = 100, ["key"] = key }.ToString())["status"]);

            // The first popup must be gone before the tile is clicked again, or the click could
            // land on the closing popup.
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUnlockPopup") == null, 300));
            EngineLoop.Run(60);
            Click("T3_6");
            Click("SlotUnlockIcon(Clone)");
            Click("SlotUnlockConfirmButton");
            // The second confirm succeeds, and the reactive lock value turns false within 300
            // frames.
            Assert.True(EngineLoop.RunUntil(() => !game.IsSlotLocked.Value, 300));
            // The tile turns from its lock to its download.
            var tile = GameObject.Find("T3_6").GetComponentInParent<JPSlotTrackSlotIconController>();
            Assert.False(tile.LockContainer.activeSelf);
            Assert.True(tile.DownloadContainer.activeSelf);
        }

        [Fact]
        public void UnlockedIconDownloadsItsGameThenAsksForItsLoad()
        {
            var client = OpenLobby();
            var lobby = GameObject.Find("Lobby").GetComponent<JPLobbyController>();
            // Definition 1 backs tile T3_1 and is not cached at the start.
            var slot = SGSlotGameDefinitions.Instance[1];
            Assert.False(slot.IsCached);

            // A download that fails leaves the tile free for another try.
            string folder = Server.StaticFolder;
            // With no static folder the server cannot serve the game's files, so the download ends
            // with an exception; the folder is put back afterwards.
            Server.StaticFolder = null;
            Click("T3_1");
            // The wait needs both conditions, so the failed download must also have left the
            // lobby's download count at zero.
            Assert.True(EngineLoop.RunUntil(() => slot.Exception != null && lobby.NumSlotsDownloading == 0, 600));
            Assert.True(GameObject.Find("T3_1").GetComponentInParent<Button>().interactable);
            Server.StaticFolder = folder;

            // The retry with the folder restored fills the cache.
            Click("T3_1");
            Assert.True(EngineLoop.RunUntil(() => slot.IsCached && lobby.NumSlotsDownloading == 0, 600));

            // On a cached game the tile loads it instead: the lobby object is destroyed and the
            // generic loading screen appears.
            Click("T3_1");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Lobby") == null, 60));
            Assert.NotNull(GameObject.Find("GenericSlotLoading"));
        }

        [Fact]
        public void TrackPagesByDragSwipeAndSlider()
        {
            OpenLobby();
            var content = GameObject.Find("Lobby/SlotTrack/Content");
            var track = content.GetComponent<JPSlotTrackContentMovementController>();
            // The first panel's layer shows whether it is rendered once the track moves off it.
            var first = content.GetComponentsInChildren<JPSlotTrackPanelController>()[0].gameObject;

            // A slow short drag springs back; past half the track it turns the page.
            Program.Drag(content, -300, 30);
            Assert.Equal(0, track.CurrentPage);
            Assert.Equal(0, content.transform.localPosition.x);
            Program.Drag(content, -800, 30);
            Assert.Equal(1, track.CurrentPage);
            // After the page turn the panel that left the screen is moved to the DontRender layer.
            Assert.Equal((int)LayerMaskID.DontRender, first.layer);
            // A quick short swipe turns it too, either way.
            Program.Drag(content, 60, 2);
            Assert.Equal(0, track.CurrentPage);
            Assert.Equal((int)LayerMaskID.UI, first.layer);

            var slider = GameObject.Find("Lobby/SlotTrack/Slider");
            // Setting the slider to its end and calling the pointer-up handler directly, with no
            // event data, pages to the last panel.
            slider.GetComponent<Slider>().value = 1;
            slider.GetComponent<JPSlotTrackSliderController>().OnPointerUp(null);
            Assert.Equal(content.GetComponentsInChildren<JPSlotTrackPanelController>().Length - 1, track.CurrentPage);
        }

        [Fact]
        public void LobbyButtonsOpenTheirPopupsWhoseButtonsDoTheirWork()
        {
            var client = OpenLobby();
            var popups = client.PopupManager as JPPopupManagerService;

            Click("SettingsAboutButton");
            Click("AboutUsCloseButton");
            // Closing animates, so the popup is waited for before the queue is checked.
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("AboutUsPopup") == null, 60));
            Assert.Empty(popups.PopupQueue);

            // The sound switch turns the lobby sound off; closing saves it on the server.
            Click("SettingsSoundButton");
            Click("LobbySoundButton");
            Assert.False(client.Records.PlayerSettings.Value.SoundEnabled.Value);
            // An x scale of -1 mirrors the switch's dot to its off side.
            Assert.Equal(-1, GameObject.Find("LobbySoundButton").transform.Find("Dot").localScale.x);
            Click("SoundSettingsCloseButton");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SoundSettingsPopup") == null, 60));
            // Thirty frames let the save that closing sent reach the server.
            EngineLoop.Run(30);
            // The local value is set back to true, so only the reload below can make it false
            // again.
            client.Records.PlayerSettings.Value.SoundEnabled.Value = true;
            Run(client, ((IJPServerService)client.Server).DoSend<JPServerResponse>(new JPPlayerSettingLoadServerRequest(client.Records.Player.ID), null, null, null, null));
            Assert.False(client.Records.PlayerSettings.Value.SoundEnabled.Value);

            // Having fun pays the rate-me award through the server.
            long credits = client.Records.Player.Credits;
            Click("StarButton");
            Click("HavingFunYesButton");
            // The credits are compared against the award read from the rate-me record, not a fixed
            // number.
            Assert.True(EngineLoop.RunUntil(() => client.Records.Player.Credits == credits + client.Records.RateMe.Value.YesAward, 120));
            Click("RateButton");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("RateMePopup") == null, 60));
        }

        [Fact]
        public void AnErrorDisplacingALoadingPopupShowsThenTheDisplacedOneLoads()
        {
            var client = OpenLobby();
            var popups = (JPPopupManagerService)client.PopupManager;

            client.PopupManager.AddPopup(new JPPopupRequest("AboutUsPopup", PopupPriority.Standard, JPPopupType.General));
            // The about popup is still loading its view when the error arrives.
            Assert.Equal(JPPopupState.Loading, popups.PopupQueue[0].PopupState);
            // An error popup request is queued while the first popup is still in its loading
            // state.
            client.PopupManager.AddPopup(new JPErrorPopupRequest(new JPErrorPopupData(100, null, null)));

            Click("ErrorCloseButton");
            EngineLoop.Run(10);
            // Exactly one about view exists after the error closes, so the displaced load was not
            // doubled.
            Assert.Single(GameObject.FindObjectsOfType<AboutUsPopupController>());
            Click("AboutUsCloseButton");
            Assert.True(EngineLoop.RunUntil(() => popups.PopupQueue.Count == 0 && GameObject.Find("AboutUsPopup") == null, 60));
            // The displaced load's view asset was released, so the closing released it too.
            Assert.False(client.Assets.IsLoaded("AboutUsPopup"));

            // One flushed while it loads leaves no view, and its view's asset is released.
            client.PopupManager.AddPopup(new JPPopupRequest("AboutUsPopup", PopupPriority.Standard, JPPopupType.General));
            // Flushing right after the add empties the queue while the view is still loading.
            client.PopupManager.FlushPopups();
            EngineLoop.Run(10);
            Assert.Empty(GameObject.FindObjectsOfType<AboutUsPopupController>());
            Assert.False(client.Assets.IsLoaded("AboutUsPopup"));
        }

        [Fact]
        public void NestedPopupLoadsIntoItsParentAndClosesAlone()
        {
            var client = OpenLobby();
            // AutoPopup is requested directly through the popup manager, not by a button.
            client.PopupManager.AddPopup(new JPPopupRequest("AutoPopup", PopupPriority.Standard, JPPopupType.General));
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("AutoPopup") != null, 120));
            EngineLoop.Run(5);

            // The key is held for a single frame, so one press is registered.
            Input.SetKey(KeyCode.KeypadPlus, true);
            EngineLoop.Frame();
            Input.SetKey(KeyCode.KeypadPlus, false);
            // The path shows the nested popup was placed under its parent's object on the popup
            // canvas.
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("PopupCanvas/AutoPopup/NestedPopup") != null, 120));

            Click("NestedCloseButton");
            EngineLoop.Run(5);
            // Closing the nested popup leaves its parent open, and the parent closes on its own
            // button.
            Assert.Null(GameObject.Find("NestedPopup"));
            Click("AutoCloseButton");
            EngineLoop.Run(5);
            Assert.Null(GameObject.Find("AutoPopup"));
        }

        [Fact]
        public void LobbyMusicPlaysItsIntroThenRepeatsAndTheHubPagesItsAds()
        {
            // The server's hub also lists a clip that this build has no ad for.
            var client = OpenLobby(ConfigurationWithServer(Data(d => ((JArray)d["game_hub"]).Add(new JObject { ["json_layout"] = "HubAdTournament", ["name"] = "tournament_page", ["link"] = "http://slots.example/tournament/" }))));
            EngineLoop.Run(10);
            // Flushing removes any popups queued at login so they cannot cover the hub's buttons.
            client.PopupManager.FlushPopups();
            var sources = GameObject.Find("Lobby/Music").GetComponents<AudioSource>();
            // Single fails if either clip is missing or present twice among the sources.
            var intro = sources.Single(s => s.clip.name == "LobbyMusicIntro");
            var repeat = sources.Single(s => s.clip.name == "LobbyMusicRepeat");
            Assert.True(intro.isPlaying || repeat.isPlaying);
            // The intro hands over to the repeating clip within 200 frames and then stops.
            Assert.True(EngineLoop.RunUntil(() => repeat.isPlaying, 200));
            Assert.False(intro.isPlaying);

            Assert.True(GameObject.Find("Lobby/GameHub/HubAdSlots") != null);
            Assert.Null(GameObject.Find("Lobby/GameHub/HubAdFriends"));
            // Each right click replaces the current ad with the next page's ad.
            Click("HubRightButton");
            Assert.Null(GameObject.Find("Lobby/GameHub/HubAdSlots"));
            Assert.NotNull(GameObject.Find("Lobby/GameHub/HubAdFriends"));
            // Its page shows no ad, and the next wraps around to the first.
            Click("HubRightButton");
            Assert.Null(GameObject.Find("Lobby/GameHub/HubAdFriends"));
            Click("HubRightButton");
            Assert.NotNull(GameObject.Find("Lobby/GameHub/HubAdSlots"));
        }
    }
}
