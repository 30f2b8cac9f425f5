/*
 * Checks that settings round-trip through XML. Save writes a settings object into a string with no
 * XML declaration, and Load reads that string into a new object of the requested type, failing the
 * test at once if Load returns false. Each test builds a DocumentSettings, saves it and loads it
 * back to compare values. The second test edits the saved text in between, inserting an element
 * that no property matches.
 */
using System.IO;
using System.Xml;
using Velmelia.Affinity.Settings;
using Xunit;

namespace Velmelia.Tests
{
    public class AffinitySettingsTests
    {
        internal static string Save(Velmelia.Interop.Persona.Settings.Settings settings)
        {
            var text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                settings.Save(writer);
            }
            return text.ToString();
        }

        internal static T Load<T>(string xml) where T : Velmelia.Interop.Persona.Settings.Settings, new()
        {
            var settings = new T();
            // IgnoreWhitespace drops whitespace text nodes, so the reader steps from element to
            // element.
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), new XmlReaderSettings { IgnoreWhitespace = true }))
            {
                Assert.True(settings.Load(reader));
            }
            return settings;
        }

        [Fact]
        public void NewDocumentDefaultsComeBackAsSavedAndUnsetOnesStayUnset()
        {
            var saved = new DocumentSettings
            {
                DefaultDocumentSize = 3,
                NewDocUnitType = 8,
                NewDocDPI = 300.5,
                NewDocMarginLeft = 0,
                NewDocHasMargins = false,
                NewDocTransparent = true,
                NewDocFacingPages = true,
                NewDocVerticalPageStack = false,
            };

            DocumentSettings loaded = Load<DocumentSettings>(Save(saved));

            Assert.True(loaded.IsLoaded);
            Assert.Equal(3, loaded.DefaultDocumentSize);
            Assert.Equal(8, loaded.NewDocUnitType);
            Assert.Equal(300.5, loaded.NewDocDPI);
            // Zero and false are values, kept apart from unset.
            Assert.Equal(0.0, loaded.NewDocMarginLeft);
            Assert.Equal(false, loaded.NewDocHasMargins);
            Assert.Equal(true, loaded.NewDocTransparent);
            Assert.Equal(true, loaded.NewDocFacingPages);
            Assert.Equal(false, loaded.NewDocVerticalPageStack);
            // None of these four was assigned before saving, so each reads back as null rather
            // than as zero or false.
            Assert.Null(loaded.NewDocType);
            Assert.Null(loaded.NewDocWidth);
            Assert.Null(loaded.NewDocLock);
            Assert.Null(loaded.NewDocStartOnDoubleSpread);
        }

        [Fact]
        public void AnUnknownEntryIsSkippedAndTheEntriesAfterItStillLoad()
        {
            string xml = Save(new DocumentSettings { NewDocPreset = 2, NewDocResample = 4 });
            // An entry that an older or newer version wrote, with content of its own.
            xml = xml.Replace("<NewDocPreset>", "<SomethingElse><Inner>1</Inner></SomethingElse><NewDocPreset>");

            // The inserted element has a child of its own. The loader must skip the whole element,
            // not just its start tag, for NewDocPreset straight after it to still read as 2.
            DocumentSettings loaded = Load<DocumentSettings>(xml);

            Assert.Equal(2, loaded.NewDocPreset);
            Assert.Equal(4, loaded.NewDocResample);
        }
    }
}
