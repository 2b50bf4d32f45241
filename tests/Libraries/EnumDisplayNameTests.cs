using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using Xunit;

namespace BELRADOR.Tests.Libraries
{
    public class EnumDisplayNameTests
    {
        [Fact]
        public void DisplayNameIsReadFromEnumResources()
        {
            Assert.Equal("Send to LP", BbooksControlActionType.SendToLP.DisplayName());
        }
    }
}
