/*
 * Writes a small config file to a fresh temp folder and checks that FreedomConfig.Init reads
 * LogPath and DebugLogLevel from it. When the file is rewritten, the Changed event fires and
 * Instance shows the new values. Init must run before Instance is used.
 */
using System;
using System.IO;
using System.Threading;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Enums;
using Xunit;

namespace BELRADOR.Tests.Libraries
{
    public class FreedomConfigTests
    {
        /// <summary>
        /// The path is put into the XML as it is, so the tests only pass plain words.
        /// </summary>
        private static string Config(string logPath)
        {
            return "<?xml version=\"1.0\"?><configuration><appSettings>" +
                "<add key=\"LogPath\" value=\"" + logPath + "\"/><add key=\"DebugLogLevel\" value=\"Warning\"/>" +
                "</appSettings></configuration>";
        }

        [Fact]
        public void ReadsTheFileAndReloadsWhenItIsWritten()
        {
            // A GUID folder keeps parallel or repeated runs from sharing the same file.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "freedom.config");
            File.WriteAllText(file, Config("first"));

            FreedomConfig.Init(file);
            var changed = new ManualResetEventSlim();
            FreedomConfig.Instance.Changed += (s, e) => changed.Set();

            Assert.Equal("first", FreedomConfig.Instance.LogPath);
            // The level text "Warning" is parsed into the DebugLevel enum.
            Assert.Equal(DebugLevel.Warning, FreedomConfig.Instance.DebugLogLevel);

            Thread.Sleep(1100);
            File.WriteAllText(file, Config("second"));

            // The reload is asynchronous, so the test waits up to ten seconds for Changed before
            // reading the new LogPath.
            Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal("second", FreedomConfig.Instance.LogPath);
        }
    }
}
