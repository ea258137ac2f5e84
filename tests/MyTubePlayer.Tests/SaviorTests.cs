/*
 * Checks that Savior writes a Settings object to a registry key under the current user and reads
 * it back, and that a value missing from the key leaves the object's existing value as it was.
 */
using Microsoft.Win32;
using MyTubePlayer.SaviorClass;
using Xunit;

namespace MyTubePlayer.Tests
{
    public class SaviorTests
    {
        private const string Key = "Software\\MyTubePlayer\\Tests";

        [Fact]
        public void SavedSettingsAreReadBackAndMissingOnesKeepTheirDefaults()
        {
            // Passing false means no exception when the key is absent, so the first read starts
            // from no stored values.
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            Settings fresh = new Settings();
            Savior.Read(fresh, Key);
            Assert.True(fresh.UseDefaultProxy);

            Settings settings = new Settings();
            settings.ProxyAddress = "127.0.0.1";
            settings.ProxyPort = "3128";
            settings.UseDefaultProxy = false;
            Savior.Save(settings, Key);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key, true))
            {
                // Removing one stored value simulates a setting that was never saved.
                key.DeleteValue("ProxyPort");
            }

            Settings read = new Settings();
            // Preset to a value that must survive the read, since ProxyPort is no longer in the
            // key.
            read.ProxyPort = "8080";
            Savior.Read(read, Key);
            // Cleanup comes before the asserts, so a failing assert still leaves no key behind.
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);

            Assert.Equal("127.0.0.1", read.ProxyAddress);
            Assert.False(read.UseDefaultProxy);
            Assert.Equal("8080", read.ProxyPort);
        }
    }
}
