using System;
using System.Threading;
using BELRADOR.FreedomBridge.Common;
using Xunit;

namespace BELRADOR.Tests.Libraries
{
    public class ExpirableDictionaryTests
    {
        [Fact]
        public void DropsAKeyOnceItIsOlderThanTheInterval()
        {
            // Each wait leaves 300 ms or more to a busy machine's pauses and the sweep's timer.
            var dictionary = new ExpirableDictionary<int, string>(50, TimeSpan.FromMilliseconds(1000));
            dictionary.Add(1, "old");
            Thread.Sleep(700);
            dictionary[2] = "new";

            Thread.Sleep(700);

            Assert.False(dictionary.ContainsKey(1));
            Assert.Equal("new", dictionary[2]);
        }
    }
}
