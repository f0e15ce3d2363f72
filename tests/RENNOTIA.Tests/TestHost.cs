using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using RENNOTIA.Stubs;
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENNOTIA.Tests
{
    /// <summary>
    /// Does the host's part for a test: the startup scene's object with its Configuration, set
    /// before Awake as Unity's scene loading does; the engine is cleared afterwards.
    /// </summary>
    public abstract class TestHost : IDisposable
    {
        protected TestHost()
        {
            EngineLoop.Reset();
            EngineLoop.RealTime = true;
            SGSingleton<SGGlobals>.Instance.Client = null;
            SystemInfo.deviceUniqueIdentifier = "test-device";
            // Persistent data of the test's own (the cached asset catalogue and bundles).
            EngineLoop.DataPath = Path.Combine(Path.GetTempPath(), "rennotia-test-" + Guid.NewGuid());
        }

        protected GameServer Server { get; private set; }

        protected SGStartClientController Controller { get; private set; }

        /// <summary>
        /// The stand-in's data with a change, in a file of the test's own (removed with its data folder).
        /// </summary>
        protected static string Data(Action<JObject> change)
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameData.json")));
            change(data);
            string file = Path.Combine(Directory.CreateDirectory(EngineLoop.DataPath).FullName, "GameData.json");
            File.WriteAllText(file, data.ToString());
            return file;
        }

        /// <summary>
        /// The shipped configuration, pointed at a game server stand-in of the test's own (with its data file, if given).
        /// </summary>
        protected string ConfigurationWithServer(string dataFile = null)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new GameServer(dataFile);
            Server.Start(port);
            return Resources.Load<TextAsset>("Configuration").text.Replace("http://127.0.0.1:8085", "http://127.0.0.1:" + port);
        }

        /// <summary>
        /// The startup scene's object; with a login method, its request list holds that login, then the device configuration (the asset catalogue).
        /// </summary>
        protected JPClient StartClient(string configuration = null, LoginMethod? login = null)
        {
            var text = configuration == null ? Resources.Load<TextAsset>("Configuration") : new TextAsset(configuration);
            Controller = login == null ? Program.StartScene(text) : Program.StartScene(text, () => new ISGAsyncRequest[] { LoginRequest(login.Value), new JPUUIDConfigServerRequest() });
            EngineLoop.Frame();
            if (login != null)
                Assert.True(EngineLoop.RunUntil(() => Controller.IsDone, 3000));
            return SGSingleton<SGGlobals>.Instance.Client as JPClient;
        }

        /// <summary>
        /// From the start, a login with the login screen's button into the lobby.
        /// </summary>
        protected static JPClient OpenLobby(string configuration, string loginButton = "GuestButton")
        {
            Program.StartScene(new TextAsset(configuration), Program.StartRequests);
            Click(loginButton);
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Lobby") != null && GameObject.Find("LobbyLaunchLoader") == null, 600));
            return SGSingleton<SGGlobals>.Instance.GetClient<JPClient>();
        }

        /// <summary>
        /// Clicks the named object (its button, or its nearest parent's) once it has been on the
        /// screen for half a second, as a person would.
        /// </summary>
        protected static void Click(string name)
        {
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find(name) != null, 600), name);
            EngineLoop.Run(15);
            GameObject.Find(name).GetComponentInParent<Button>().onClick.Invoke();
        }

        /// <summary>
        /// A tap at a point of the screen (0 to 1 from the top left), as a person's.
        /// </summary>
        protected static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x * Screen.width, (1f - y) * Screen.height, 0f);
            EngineLoop.Run(2);
            Input.SetMouseButton(0, true);
            EngineLoop.Frame();
            Input.SetMouseButton(0, false);
            EngineLoop.Frame();
        }

        /// <summary>
        /// Ends the program as closing the application does; its persistent data stays for the next start.
        /// </summary>
        protected static void StopClient()
        {
            SGMonoBehaviourSingleton<JPClient>.Release();
            SGSingleton<SGGlobals>.Instance.Client = null;
            EngineLoop.Reset();
        }

        protected static JPLoginRequest LoginRequest(LoginMethod method)
        {
            var request = ScriptableObject.CreateInstance<JPLoginRequest>();
            Program.Set(request, "_loginMethod", method);
            Program.Set(request, "m_weight", 1);
            return request;
        }

        /// <summary>
        /// The lobby from the start, with the popups of a new player's first lobby (daily bonus,
        /// new-player award, sneak peek) flushed.
        /// </summary>
        protected JPClient OpenLobby()
        {
            var client = OpenLobby(ConfigurationWithServer());
            EngineLoop.Run(10);
            client.PopupManager.FlushPopups();
            EngineLoop.Run(5);
            return client;
        }

        /// <summary>
        /// Runs a coroutine of the program to its end on the client, as the engine would.
        /// </summary>
        protected static void Run(JPClient client, IEnumerator routine)
        {
            bool done = false;
            client.StartCoroutine(Then(routine, () => done = true));
            Assert.True(EngineLoop.RunUntil(() => done, 3000));
        }

        private static IEnumerator Then(IEnumerator routine, Action after)
        {
            yield return routine;
            after();
        }

        public virtual void Dispose()
        {
            SGMonoBehaviourSingleton<JPClient>.Release();
            if (Server != null)
                Server.Stop();
            SGSingleton<SGGlobals>.Instance.Client = null;
            EngineLoop.Reset();
            if (Directory.Exists(EngineLoop.DataPath))
                Directory.Delete(EngineLoop.DataPath, true);
            EngineLoop.DataPath = null;
        }
    }
}
