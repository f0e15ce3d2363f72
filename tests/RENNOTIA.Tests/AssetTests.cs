using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class AssetTests : TestHost
    {
        /// <summary>
        /// Files served by a test's own game server stand-in.
        /// </summary>
        private readonly string files = Path.Combine(Path.GetTempPath(), "rennotia-static-" + Guid.NewGuid());

        public AssetTests()
        {
            // Downloaded bundles are looked up under this platform subfolder, where the bundle
            // tests write their .lzma files.
            Directory.CreateDirectory(Path.Combine(files, "android"));
        }

        public override void Dispose()
        {
            base.Dispose();
            // Deletes recursively, removing every catalogue, bundle and Resources folder a test
            // wrote here.
            Directory.Delete(files, true);
        }

        [Fact]
        public void CompressedBytesDecompressToTheSameBytes()
        {
            var client = StartClient();
            var bytes = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Range(0, 5000).Select(i => "line " + i % 37 + "\n")));

            var packed = Code(client, bytes, true);
            Assert.True(packed.Length < bytes.Length / 4);
            Assert.Equal(bytes, Code(client, packed, false));
        }

        [Fact]
        public void ShortInputReportsAnErrorAndACancelledJobReportsNothing()
        {
            var client = StartClient();
            Exception error = null;
            // Two bytes are too short to be a valid compressed stream.
            var src = new MemoryStream(new byte[] { 1, 2 });
            client.Compression.Decompress(src, new MemoryStream(), onError: (s, d, e) => error = e);
            // The error is reported during a frame, so one frame is pumped before checking it.
            EngineLoop.Frame();
            Assert.NotNull(error);
            Assert.False(client.Compression.IsProcessing(src));

            bool called = false;
            src = new MemoryStream(new byte[1000]);
            client.Compression.Compress(src, new MemoryStream(), onComplete: (s, d, n) => called = true, onError: (s, d, e) => called = true);
            // The job is still running right after Compress returns, so Cancel finds it in
            // progress.
            Assert.True(client.Compression.IsProcessing(src));
            client.Compression.Cancel(src);
            Assert.True(EngineLoop.RunUntil(() => !client.Compression.IsProcessing(src), 3000));
            // A cancelled job calls neither its completion nor its error callback.
            Assert.False(called);
        }

        [Fact]
        public void ShippedCatalogueArrivesInTheReplyToTheStartUpRequestsOnce()
        {
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);

            // Revision 1 is the catalogue the server gives during the start-up requests.
            Assert.Equal(1, client.Assets.ManifestRevision);
            Assert.True(client.Assets.Manifest.ClientAssets.ContainsKey("ErrorPopup"));
            Assert.True(File.Exists(((SGAssetService)client.Assets).CachedManifestPath));

            // The same revision again is taken in once.
            int taken = 0;
            client.Add<SGAssetServiceManifest>(m => taken++);
            Send(client, new JPUUIDConfigServerRequest());
            Assert.Equal(1, taken);

            // A name that the catalogue does not hold is skipped, and the request completes.
            var unknown = new JPAssetServiceLoadRequest();
            unknown.AddAsset("NotInTheCatalogue", true, true, 1);
            Send(client, unknown);
        }

        [Fact]
        public void FirstStartWithNoServerEndsWithAnError()
        {
            // No cached catalogue and no server: the views' request fails, and the start ends.
            var configuration = ConfigurationWithServer();
            // The server is stopped before the start, so no catalogue can be fetched and none is
            // cached.
            Server.Stop();
            var start = Program.StartScene(new TextAsset(configuration), Program.StartRequests);
            Assert.True(EngineLoop.RunUntil(() => start.IsDone, 3000));
            Assert.NotNull(start.Exception);
        }

        [Fact]
        public void PopupViewIsLoadedThroughTheAssetServiceAndInstantiated()
        {
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);
            GameObject popup = null;
            var request = new JPAssetServiceLoadRequest();
            // The callback receives the instantiated view and its index in the request.
            request.AddAsset("ErrorPopup", true, true, 1, (instance, index) => popup = instance);
            Send(client, request);

            Assert.Equal("ErrorPopup", popup.name);
            Assert.NotNull(popup.GetComponent<JPErrorPopupController>());
            // The bundle came from the server; the asset is released, the instance stays.
            Assert.True(client.Assets.Manifest.ClientBundles["views"].IsCached);
            // The asset itself is no longer loaded once instantiated, while the instance (checked
            // next) still exists.
            Assert.False(client.Assets.IsLoaded("ErrorPopup"));
            Assert.True(popup);
        }

        [Fact]
        public void BundleIsDownloadedCachedAndLoadedAgainFromTheCache()
        {
            var configuration = ConfigurationWithServer();
            // From here the server answers with files from this test's folder.
            Server.StaticFolder = files;
            var client = StartClient(configuration);
            // The bundle file is the zip compressed by the client's own codec, as a downloaded
            // bundle is expected to be.
            var bundle = Code(client, Zip("Config/hello.txt", "hello from the bundle"), true);
            // The file name follows the catalogue entry below: bundle "tests", version 2.
            File.WriteAllBytes(Path.Combine(files, "android", "tests.unity3d.2.lzma"), bundle);
            File.WriteAllText(Path.Combine(files, "manifest.json"),
                "{\"revision\":3,\"cb\":[{\"n\":\"tests\",\"v\":2,\"s\":" + bundle.Length + ",\"a\":[{\"n\":\"hello\",\"s\":1}]}]}");

            // The catalogue comes in the reply to the device configuration request.
            Send(client, new JPUUIDConfigServerRequest());
            Assert.Equal(3, client.Assets.ManifestRevision);
            Assert.Equal("hello from the bundle", LoadBundle(client).text);

            // A new start finds the catalogue and the bundle in its caches: nothing is downloaded.
            Server.Stop();
            // The server is down before the restart, so revision 3 and the bundle must come from
            // the client's caches.
            StopClient();
            client = StartClient(configuration);
            Assert.Equal(3, client.Assets.ManifestRevision);
            Assert.Equal("hello from the bundle", LoadBundle(client).text);
        }

        [Fact]
        public void BundleShippedWithTheBuildIsInstalledWithOneCompletion()
        {
            var configuration = ConfigurationWithServer();
            Server.StaticFolder = files;
            // This catalogue gives the bundle no size and no download file; it is found among the
            // build's resources instead.
            File.WriteAllText(Path.Combine(files, "manifest.json"), "{\"revision\":1,\"cb\":[{\"n\":\"tests\",\"v\":2,\"a\":[{\"n\":\"hello\"}]}]}");
            // Resources of the build: the bundle as it is, under AssetBundles/<cache_path>.
            EngineLoop.ResourcesPath = Path.Combine(files, "Resources");
            Directory.CreateDirectory(Path.Combine(files, "Resources", "AssetBundles", "client"));
            // The shipped copy is the plain zip, not compressed, with a .bytes extension.
            File.WriteAllBytes(Path.Combine(files, "Resources", "AssetBundles", "client", "tests.unity3d.2.bytes"), Zip("hello.txt", "shipped"));
            // The finally block resets the resources path so later tests do not see this folder.
            try {
                var client = StartClient(configuration);
                Send(client, new JPUUIDConfigServerRequest());
                int completions = 0;
                client.Assets.Manifest.ClientBundles["tests"].OnComplete.AddListener(() => completions++);
                Assert.Equal("shipped", LoadBundle(client).text);
                // Installing from the build must fire the bundle's completion exactly once.
                Assert.Equal(1, completions);
            } finally {
                EngineLoop.ResourcesPath = null;
            }
        }

        [Fact]
        public void FailedDownloadFailsTheLoadAndTheNextRequestStillRuns()
        {
            var configuration = ConfigurationWithServer();
            Server.StaticFolder = files;
            // Bundle "absent" has no file in the served folder, so its download fails.
            File.WriteAllText(Path.Combine(files, "manifest.json"), "{\"revision\":1,\"cb\":[{\"n\":\"absent\",\"v\":1,\"s\":10,\"a\":[{\"n\":\"gone\",\"s\":1}]}]}");
            var client = StartClient(configuration);
            Send(client, new JPUUIDConfigServerRequest());

            // One request at a time: the second starts once the first has failed, and fails too.
            var first = Load(null, "gone");
            var second = Load(null, "gone");
            bool inTurn = false;
            // Records, when the second request starts, whether the first had already finished.
            second.OnStarted.AddListener(() => inTurn = first.IsDone);
            client.Broadcast(first);
            client.Broadcast(second);
            Assert.True(EngineLoop.RunUntil(() => second.IsDone, 3000));
            Assert.True(inTurn);
            // The failed download surfaces as the client's own exception type on the first
            // request.
            Assert.IsType<SGException>(first.Exception);
            Assert.NotNull(second.Exception);
            // Both downloads are over, so the device may sleep again.
            Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
        }

        [Fact]
        public void RequestMadeBeforeAnyClientLogsThroughTheStandaloneLogger()
        {
            // With no client given, the request is never broadcast; logging must still work
            // without one.
            Load(null, "any").Log("no client yet");
        }

        /// <summary>
        /// A request for the asset, broadcast when a client is given.
        /// </summary>
        private static JPAssetServiceLoadRequest Load(JPClient client, string asset)
        {
            var request = new JPAssetServiceLoadRequest();
            request.AddAsset(asset, true, false);
            // With a null client the caller broadcasts the request itself, as the queued-requests
            // test does.
            if (client != null)
                client.Broadcast(request);
            return request;
        }

        private static TextAsset LoadBundle(JPClient client)
        {
            var request = Load(client, "hello");
            Assert.True(EngineLoop.RunUntil(() => request.IsDone, 3000));
            Assert.Null(request.Exception);
            // A text asset is no view, so it is not kept as loaded; its progress still ends.
            int reports = 0;
            // The listener is added after the request is done; three more frames must bring no
            // progress report.
            request.OnProgress.AddListener(p => reports++);
            EngineLoop.Run(3);
            Assert.Equal(0, reports);
            // The bundle is reached through the catalogue entry of the asset "hello".
            var bundle = client.Assets.Manifest.ClientAssets["hello"].Bundle;
            Assert.True(bundle.IsCached);
            // The text is read straight from the cached bundle by asset name.
            return (TextAsset)bundle.AssetBundle.Load("hello");
        }

        private static void Send(JPClient client, ISGAsyncRequest request)
        {
            client.Broadcast(request);
            // Every request must finish within the bound and without an exception, or the test
            // fails here.
            Assert.True(EngineLoop.RunUntil(() => request.IsDone, 3000));
            Assert.Null(request.Exception);
        }

        /// <summary>
        /// Compresses (or decompresses) through the client's compression service.
        /// </summary>
        private static byte[] Code(JPClient client, byte[] bytes, bool compress)
        {
            var dst = new MemoryStream();
            bool done = false;
            // The completion only sets a flag; the engine loop is pumped until it is set.
            ISGCompressionCompleteDelegate complete = (s, d, n) => done = true;
            if (compress)
                client.Compression.Compress(new MemoryStream(bytes), dst, onComplete: complete);
            else
                client.Compression.Decompress(new MemoryStream(bytes), dst, onComplete: complete);
            Assert.True(EngineLoop.RunUntil(() => done, 3000));
            return dst.ToArray();
        }

        /// <summary>
        /// A bundle in the stand-in engine's format: a zip whose entries are the assets.
        /// </summary>
        private static byte[] Zip(string entry, string text)
        {
            var ms = new MemoryStream();
            // leaveOpen keeps the memory stream usable, and the archive must be disposed before
            // ToArray so its directory is written.
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(text);
            return ms.ToArray();
        }
    }
}
