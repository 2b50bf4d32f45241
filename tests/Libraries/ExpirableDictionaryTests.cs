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
            var dictionary = new ExpirableDictionary<int, string>(50, TimeSpan.FromMilliseconds(300));
            dictionary.Add(1, "old");
            Thread.Sleep(200);
            dictionary[2] = "new";

            Thread.Sleep(250);

            Assert.False(dictionary.ContainsKey(1));
            Assert.Equal("new", dictionary[2]);
        }
    }
}
