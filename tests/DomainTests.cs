/*
 * Unit tests for an item's multi-valued properties and for the settings object, which reads
 * settings.xml from the current directory and falls back to defaults. The settings test clears the
 * cached static settings through reflection between steps, so each read loads the file again.
 */
using System.IO;
using System.Reflection;
using ExplorerPlus.Configuration;
using ExplorerPlus.DomainObjects;
using NUnit.Framework;

namespace ExplorerPlus.Tests
{
    [TestFixture]
    public class DomainTests
    {
        [Test]
        public void ItemValuesAreJoinedOverwrittenAndRemoved()
        {
            Item item = new Item((int)Categories.Books);
            Assert.AreEqual("", item.GetItemPropertyValue(1));
            item.AddItemProperty(1, "A");
            item.AddItemProperty(1, "B");
            item.AddItemProperty(2, "X");
            // Values added under one field id keep their insertion order and are joined with a
            // comma and a space, so field 1 reads "A, B".
            Assert.AreEqual("A, B", item.GetItemPropertyValue(1));

            // SetItemPropertyValue replaces only the first value of the field, turning "A, B" into
            // "C, B". On a field with no values, such as field 3, it adds one.
            item.SetItemPropertyValue(1, "C");
            Assert.AreEqual("C, B", item.GetItemPropertyValue(1));
            item.SetItemPropertyValue(3, "new");
            Assert.AreEqual("new", item.GetItemPropertyValue(3));

            // Removal drops every value of field 1 and leaves field 2 untouched.
            item.RemoveItemProperty(1);
            Assert.AreEqual("", item.GetItemPropertyValue(1));
            Assert.AreEqual("X", item.GetItemPropertyValue(2));
        }

        [Test]
        public void SettingsDefaultWithoutFileAndSaveChangesIsReadBack()
        {
            string previous = Directory.GetCurrentDirectory();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The settings file is found relative to the current directory, so the test works in
            // an empty temporary folder and restores the previous directory in finally.
            Directory.SetCurrentDirectory(folder);
            try
            {
                ForgetSettings();
                Assert.AreEqual("Books", ConfigurationSettings.AppSettings.DefaultCategory);
                Assert.IsTrue(ConfigurationSettings.AppSettings.AdvancedSearch);

                ConfigurationSettings.AppSettings.DefaultCategory = "Music";
                ConfigurationSettings.SaveChanges();
                ForgetSettings();
                Assert.AreEqual("Music", ConfigurationSettings.AppSettings.DefaultCategory);

                // A file that is not XML makes the next load return the defaults rather than
                // throw.
                File.WriteAllText("settings.xml", "not xml");
                ForgetSettings();
                Assert.AreEqual("Books", ConfigurationSettings.AppSettings.DefaultCategory);
            }
            finally
            {
                ForgetSettings();
                Directory.SetCurrentDirectory(previous);
                Directory.Delete(folder, true);
            }
        }

        private static void ForgetSettings()
        {
            // Sets the private static field to null so the next AppSettings access builds the
            // settings again. This depends on the field still being named "settings".
            typeof(ConfigurationSettings).GetField("settings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
