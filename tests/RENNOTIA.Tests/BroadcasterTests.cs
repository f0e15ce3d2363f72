/*
 * Checks the client's typed broadcast. Receivers for the message's type and for object both get
 * the message, in priority order with the lowest number first. A Cancel from one receiver stops
 * the rest, and RemoveAll drops the receivers of one type only.
 */
using System.Collections.Generic;
using Xunit;

namespace RENNOTIA.Tests
{
    public class BroadcasterTests : TestHost
    {
        [Fact]
        public void ReceiversRunInPriorityOrderAndCancelStopsTheRest()
        {
            var client = StartClient();
            var calls = new List<string>();
            client.Add<string>(s => calls.Add("string"), 5);
            client.Add<object>(o => calls.Add("object"), 1);
            client.Add<string>(s => { calls.Add("cancel"); client.Cancel(s); }, 7);
            // With no priority it sorts after the receiver at 7, whose Cancel keeps it from
            // running.
            client.Add<string>(s => calls.Add("late"));

            Assert.True(client.Broadcast("go"));
            Assert.Equal(new[] { "object", "string", "cancel" }, calls);
        }

        [Fact]
        public void RemoveAllOfOneTypeKeepsTheOthers()
        {
            var client = StartClient();
            var calls = new List<string>();
            client.Add<string>(s => calls.Add("string"));
            client.Add<object>(o => calls.Add("object"));

            client.RemoveAll<string>();
            client.Broadcast("go");
            Assert.Equal(new[] { "object" }, calls);
        }
    }
}
