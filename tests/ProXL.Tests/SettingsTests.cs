/*
 * Checks how Settings<T> persists. A saved file is read back by a new instance, a malformed file
 * makes Load throw SettingsException, and add-in start-up keeps the defaults without a file but
 * takes the file's values when there is one.
 */
using System.IO;
using MS.Programs;
using MS.Programs.Exceptions;
using Xunit;

namespace ProXL.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsAreReadBack()
        {
            string file = Path.Combine(Host.AppData, "roundtrip", "Settings.xml");
            var settings = new Settings<SettingsData.Settings>(file);
            settings.Data.TranslateApiKey = "ключ";
            settings.Data.ColorMap.CheckEmpty = true;
            settings.Data.FormINN.INN = false;
            settings.Save();

            var read = new Settings<SettingsData.Settings>(file);
            read.Load();

            Assert.Equal("ключ", read.Data.TranslateApiKey);
            Assert.True(read.Data.ColorMap.CheckEmpty);
            Assert.False(read.Data.FormINN.INN);
        }

        [Fact]
        public void BrokenFileRaisesSettingsException()
        {
            string file = Path.Combine(Host.AppData, "broken.xml");
            Directory.CreateDirectory(Host.AppData);
            // The element is never closed, so the XML cannot be parsed.
            File.WriteAllText(file, "<Settings><TranslateApiKey>");

            Assert.Throws<SettingsException>(() => new Settings<SettingsData.Settings>(file).Load());
        }

        [Fact]
        public void StartUpReadsTheSettingsFileOrKeepsTheDefaults()
        {
            string file = Path.Combine(Host.AppData, "ProXL", "Settings.xml");
            // With the file deleted, start-up has nothing to read and the defaults must show.
            File.Delete(file);
            Host.Start();
            Assert.Equal("", Globals.ThisAddIn.Settings.Data.TranslateApiKey);
            Assert.True(Globals.ThisAddIn.Settings.Data.FormINN.INN);

            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The file holds only TranslateApiKey, and start-up reads it over the default.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Settings><TranslateApiKey>abc</TranslateApiKey></Settings>");
            Host.Start();
            Assert.Equal("abc", Globals.ThisAddIn.Settings.Data.TranslateApiKey);
        }
    }
}
