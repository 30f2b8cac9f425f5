/*
 * Saves general preferences to XML and reads them back, and checks the abbreviations word list.
 * The tests set what the settings and data source classes must do with saved values, blanks,
 * nulls, and words that differ only by case.
 */
using System.IO;
using System.Xml;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Xunit;

namespace Velmelia.Tests
{
    public class PreferencesPagesTests
    {
        [Fact]
        public void GeneralPageOptionsAreSavedAndReadBack()
        {
            var settings = new GeneralSettings { CopyItemsAsSVG = true, ReopenDocumentOnStartup = true, EnableHaptics = true, Language = "fr-FR" };
            // The writer targets an in-memory string, so no file is touched. Disposing the
            // XmlWriter at the end of the using block flushes its output before the text is parsed
            // again.
            var text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                settings.Save(writer);
            }

            var loaded = new GeneralSettings();
            Assert.True(loaded.Load(XmlReader.Create(new StringReader(text.ToString()))));
            Assert.True(loaded.CopyItemsAsSVG);
            Assert.True(loaded.ReopenDocumentOnStartup);
            Assert.True(loaded.EnableHaptics);
            // FloatNewDocuments was never set, so this checks that an unset flag loads as false.
            Assert.False(loaded.FloatNewDocuments);
            Assert.Equal("fr-FR", loaded.Language);
            // A folder never chosen stays unchosen.
            Assert.Null(loaded.LensProfilesDir);
        }

        [Fact]
        public void WordListKeepsEachWordOnceInAnyCase()
        {
            // A bare ServiceManager with nothing registered is enough for this data source.
            var abbreviations = new AbbreviationsPreferencesDataSource(new ServiceManager());

            // Surrounding spaces are expected to be trimmed, so "etc." is stored. "ETC." then
            // counts as a duplicate, and the whitespace-only and null entries add nothing. That
            // leaves two words, in the order they were added.
            abbreviations.Add(" etc. ");
            abbreviations.Add("ETC.");
            abbreviations.Add("  ");
            abbreviations.Add(null);
            abbreviations.Add("approx.");
            Assert.Equal(new[] { "etc.", "approx." }, abbreviations.Words);

            // Deleting "ETC." or null leaves the list as it was, so deletion is expected to match
            // the stored case exactly. Only "etc." removes the word.
            abbreviations.Delete("ETC.");
            abbreviations.Delete(null);
            Assert.Equal(new[] { "etc.", "approx." }, abbreviations.Words);
            abbreviations.Delete("etc.");
            Assert.Equal(new[] { "approx." }, abbreviations.Words);
        }
    }
}
