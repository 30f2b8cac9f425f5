/*
 * Round-trip tests for settings classes that write themselves to XML and read themselves back.
 * SaveAndLoad writes the settings to a string with no XML declaration, then loads that string into
 * a new instance and asserts that loading succeeded. Each test compares the state before and after
 * the round trip.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Settings;
using Xunit;

namespace Velmelia.Tests
{
    public class InteropSettingsAndCommandTests
    {
        /// <summary>
        /// The new() constraint lets the helper create an empty instance of the same settings type
        /// to load into.
        /// </summary>
        private static T SaveAndLoad<T>(T settings) where T : Velmelia.Interop.Persona.Settings.Settings, new()
        {
            var text = new StringWriter();
            // The writer is disposed before the text is read, which flushes the whole document
            // into the StringWriter.
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                settings.Save(writer);
            }
            var loaded = new T();
            // Whitespace is ignored, so Load sees only elements and text.
            using (XmlReader reader = XmlReader.Create(new StringReader(text.ToString()), new XmlReaderSettings { IgnoreWhitespace = true }))
            {
                // Load reports success as a bool, so a failed parse fails here rather than at a
                // later comparison.
                Assert.True(loaded.Load(reader));
            }
            return loaded;
        }

        [Fact]
        public void RecentDocumentsKeepTheTenLatestPathsOnceAndComeBackInOrder()
        {
            var settings = new DocumentSettings();
            // This adds doc0 to doc11, which is two more than the ten the list keeps.
            for (int i = 0; i < 12; i++)
            {
                settings.AddDocument(new DocumentEntry { Path = "doc" + i });
            }
            // Opening a listed document again moves it to the front instead of listing it twice.
            settings.AddDocument(new DocumentEntry { Path = "doc5" });

            // Newest first and capped at ten, the list is doc11 down to doc2. Adding doc5 again
            // moves it to the front and leaves the other nine in their order.
            string[] expected = { "doc5", "doc11", "doc10", "doc9", "doc8", "doc7", "doc6", "doc4", "doc3", "doc2" };
            Assert.Equal(expected, settings.Documents.Select(entry => entry.Path));

            DocumentSettings loaded = SaveAndLoad(settings);
            // The order survives the save and load.
            Assert.Equal(expected, loaded.Documents.Select(entry => entry.Path));
        }

        [Fact]
        public void ExportFormatsComeBackAndNoFormatStillLetsTheQuickFormatsLoad()
        {
            var settings = new ExportSettings();
            settings.ExportFormats["PNG"] = "preset-a";
            settings.ExportFormats["PDF"] = "preset-b";
            settings.QuickExportFormatsOn.Add("JPEG");

            ExportSettings loaded = SaveAndLoad(settings);
            // The assertion compares the dictionaries by content, so preset names must come back
            // under their own format keys.
            Assert.Equal(new Dictionary<string, string> { { "PNG", "preset-a" }, { "PDF", "preset-b" } }, loaded.ExportFormats);
            Assert.Equal(new[] { "JPEG" }, loaded.QuickExportFormatsOn);

            // With no export format, the formats element is written before the quick formats, which
            // must still be read.
            var withoutFormats = new ExportSettings();
            withoutFormats.QuickExportFormatsOn.Add("TIFF");
            // Here ExportFormats is empty, yet the quick format is still read back.
            Assert.Equal(new[] { "TIFF" }, SaveAndLoad(withoutFormats).QuickExportFormatsOn);
        }
    }
}
