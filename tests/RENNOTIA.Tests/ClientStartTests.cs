/*
 * Starts the client from the shipped configuration and checks how it is wired: the global
 * instance, each service's provider, the server and player records, and how a broadcast server
 * reply reaches the records. It then checks that F8 opens the QA tools only when the server data
 * enables can_cheat. It also checks that Register and Unregister count references per type, and
 * that a second service of one type makes lookup throw.
 */
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RENNOTIA.Tests
{
    public class ClientStartTests : TestHost
    {
        [Fact]
        public void ShippedConfigurationStartsTheJPClientWithItsServices()
        {
            var client = StartClient();

            Assert.NotNull(client);
            Assert.Same(client, SGSingleton<SGGlobals>.Instance.Client);
            // Every service in the list points back to this client as its provider.
            Assert.All(client.Services, service => Assert.Same(client, service.Provider));
            Assert.IsType<JPServerService>(client.Server);
            Assert.Same(client.Records.Player, client.Player);
            // MonoBehaviour services live on the "Services" object.
            Assert.Same(GameObject.Find("Services"), ((Component)client.LoginService).gameObject);

            // Started: the records service now takes the server's replies; a feature lands in the
            // record whose JSON id it carries.
            var reply = client.Serializer.Deserialize<JPServerResponse>("{\"status\":\"ok\",\"player\":{\"id\":7,\"credits\":1234},\"features\":{\"daily_bonus\":{\"amount\":500}}}");
            // Broadcasting the parsed reply is the path the records service takes it from; the
            // credits and the daily bonus amount are copied out of it into the records.
            client.Broadcast(reply);
            Assert.Equal(1234, client.Records.Player.Credits);
            Assert.Equal(500, client.Records.DailyBonusFeature.Value.ConsecutiveDaysAmount);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void F8OpensTheQAToolsOnlyWhenTheServerGrantsCheats(bool granted)
        {
            // The server's data grants cheats (can_cheat, off in the shipped data) with the login's features.
            StartClient(ConfigurationWithServer(granted ? Data(d => d["can_cheat"]["enabled"] = true) : null), LoginMethod.Guest);
            // The key is set before the frame so that this frame sees F8 held.
            Input.SetKey(KeyCode.F8, true);
            EngineLoop.Frame();
            var tools = GameObject.Find("QAToolsCanvas");
            Assert.Equal(granted, tools != null);
            if (!granted)
                return;

            // Invoking onClick directly skips pointer input; closing leaves the canvas in the
            // scene but inactive, so the reference found above still answers.
            GameObject.Find("CloseQAToolsButton").GetComponent<Button>().onClick.Invoke();
            Assert.False(tools.activeInHierarchy);
        }

        [Fact]
        public void RegisterCountsReferencesAndUnregisterDisposesAtZero()
        {
            var client = StartClient();

            var first = client.Register<SGAchievementsService>();
            var second = client.Register<SGAchievementsService>();
            Assert.Same(first, second);
            // Both calls return one instance whose count is now 2, so two Unregister calls are
            // needed to remove it.
            Assert.Equal(2, first.ReferenceCount);

            client.Unregister<SGAchievementsService>();
            Assert.True(client.Provides<SGAchievementsService>());
            client.Unregister<SGAchievementsService>();
            Assert.False(client.Provides<SGAchievementsService>());
        }

        [Fact]
        public void TwoServicesOfOneTypeAreRefused()
        {
            // A Logger is configured, so nothing looks a service up before the test does.
            var configuration = "{\n  \"$id\": \"1\",\n  \"$type\": \"RENNOTIA.Client.JP.JPClient\",\n" +
                "  \"Logger\": { \"$type\": \"RENNOTIA.Client.SGUnityLoggingService, RENNOTIA\" },\n" +
                "  \"Records\": { \"$type\": \"RENNOTIA.Client.JP.JPRecordsService, RENNOTIA\" },\n" +
                "  \"services\": [ { \"$type\": \"RENNOTIA.Client.SGJsonSerializationService, RENNOTIA\" }, { \"$type\": \"RENNOTIA.Client.SGJsonSerializationService, RENNOTIA\" } ]\n}";

            // Starting with the duplicate succeeds; the refusal only shows as an SGException when
            // a service of that type is looked up.
            var client = StartClient(configuration);

            Assert.Throws<SGException>(() => client.Provides<SGJsonSerializationService>());
        }
    }
}
