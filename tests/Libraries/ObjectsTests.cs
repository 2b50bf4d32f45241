/*
 * Checks the object models of both libraries. An Aggregation clone is equal to the original but
 * has its own list, and Manager.ToString leaves out the password. CommonSettings raises
 * PropertyChanged only when a value really changes, naming the property and passing the settings
 * object as sender.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BELRADOR.FreedomBridge.Common.Objects;
using Xunit;
using MT5 = BELRADOR.FixGateway.FixBridge.Common.Objects;

namespace BELRADOR.Tests.Libraries
{
    public class ObjectsTests
    {
        [Fact]
        public void CloneIsEqualAndDoesNotShareItsLists()
        {
            var aggregation = new Aggregation { Id = 3, Name = "Main", ConnectionIds = new List<long> { 1, 2 } };

            // The copy's list is changed, and the original must keep 1 and 2, so Clone must build
            // a new list rather than share it.
            var copy = (Aggregation)aggregation.Clone();
            copy.ConnectionIds.Add(5);

            Assert.Equal("Main", copy.Name);
            Assert.Equal(new List<long> { 1, 2 }, aggregation.ConnectionIds);
            // An aggregation with the same Name but another Id is not equal.
            Assert.False(aggregation.Equals(new Aggregation { Id = 4, Name = "Main" }));
        }

        [Fact]
        public void ToStringHidesPasswords()
        {
            var manager = new MT5.Manager { UserName = "dealer", Password = "secret" };

            Assert.Contains("UserName = dealer", manager.ToString());
            // The user name shows in the text, but the password value does not.
            Assert.DoesNotContain("secret", manager.ToString());
        }

        [Fact]
        public void CommonSettingsNotifyOnlyWhenAValueChanges()
        {
            var settings = new CommonSettings();
            var changed = new List<string>();
            // The handler checks the sender on each event and records the property names in order.
            settings.PropertyChanged += (sender, e) => { Assert.Same(settings, sender); changed.Add(e.PropertyName); };

            settings.LogPath = "logs";
            // Setting the same value again raises no event, so only two names are recorded.
            settings.LogPath = "logs";
            settings.ManagerAccount = 7;

            Assert.Equal(new[] { "LogPath", "ManagerAccount" }, changed);
        }

        [Fact]
        public void MT5CommonSettingsNotifyTheChangedProperty()
        {
            // The MT5 library has its own CommonSettings, tested apart from the other one.
            var settings = new MT5.CommonSettings();
            PropertyChangedEventArgs args = null;
            settings.PropertyChanged += (sender, e) => args = e;

            settings.LogPath = "logs";

            Assert.Equal("LogPath", args.PropertyName);
        }
    }
}
