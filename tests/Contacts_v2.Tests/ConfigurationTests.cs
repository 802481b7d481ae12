/*
 * Checks that setting values outlive a save and reload: the test writes non-default values, saves
 * them, overwrites two of them in memory, then reloads and asserts that each saved value comes
 * back.
 */
using Contacts_v2.Properties;
using Xunit;

namespace Contacts_v2.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void SavedSettingsAreThereAfterReload()
        {
            // What Configuration's Save button writes, and how it persists it.
            Settings.Default.SaveCustomPath = true;
            Settings.Default.CustomSavePath = "/tmp/contacts";
            Settings.Default.CustomFileSave = "/tmp/contacts/Contacts.cp";
            Settings.Default.Save = false;
            Settings.Default.CurView = 1;
            Settings.Default.Save();

            // These changes are never saved, so getting true and 1 back shows that Reload replaced
            // them with the stored values.
            Settings.Default.SaveCustomPath = false;
            Settings.Default.CurView = 0;
            Settings.Default.Reload();

            Assert.True(Settings.Default.SaveCustomPath);
            Assert.Equal("/tmp/contacts", Settings.Default.CustomSavePath);
            Assert.Equal("/tmp/contacts/Contacts.cp", Settings.Default.CustomFileSave);
            Assert.False(Settings.Default.Save);
            Assert.Equal(1, Settings.Default.CurView);
        }
    }
}
