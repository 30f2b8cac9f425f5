/*
 * Builds a small help folder in a fresh temporary directory and checks HelpRepository against it.
 * It covers finding a page by topic name or by title, suggesting titles for search text, and
 * writing a start page that frames the contents page. xUnit makes a new instance for each test, so
 * the constructor and Dispose create and delete the folder around every test.
 */
using System;
using System.IO;
using Velmelia.Interop.Persona.Help;
using Xunit;

namespace Velmelia.Tests
{
    public sealed class HelpRepositoryTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives each instance its own folder, so tests running at the same time do
        /// not share files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "HelpRepositoryTests-" + Guid.NewGuid().ToString("N"));

        public HelpRepositoryTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "topics"));
            File.WriteAllText(Path.Combine(root, "index.html"), "<html><head><title>Contents</title></head></html>");
            // The uppercase tag, the newline, the spaces and the entity all must be handled for
            // this title to read as "Brush & pencil tools".
            File.WriteAllText(Path.Combine(root, "topics", "brushes.html"), "<html><head><TITLE>\n Brush &amp; pencil tools </TITLE></head></html>");
            File.WriteAllText(Path.Combine(root, "topics", "layers.htm"), "<html><head><title>Layers</title></head></html>");
            // The text file has a title but is not an .html or .htm page, so no lookup or
            // suggestion should find it.
            File.WriteAllText(Path.Combine(root, "topics", "notes.txt"), "<title>Not a page</title>");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private string Url(params string[] parts)
        {
            // Gives the file URI form in which the repository reports pages.
            return new Uri(Path.Combine(root, Path.Combine(parts))).AbsoluteUri;
        }

        [Fact]
        public void TopicOrTitleFindsItsPageAndAMissingTopicFindsNone()
        {
            var repository = new HelpRepository(root, "index.html");
            // "BRUSHES" matches the page's file name without its extension, ignoring case. The
            // title, with its entity decoded, also finds the same page.
            Assert.Equal(Url("topics", "brushes.html"), repository.GetPageForKeyword("BRUSHES"));
            Assert.Equal(Url("topics", "brushes.html"), repository.GetPageForKeyword("brush & pencil tools"));
            Assert.Null(repository.GetPageForKeyword("missing"));
            Assert.Null(repository.GetPageForKeyword("Not a page"));
        }

        [Fact]
        public void SearchSuggestsMatchingTitlesInOrder()
        {
            var repository = new HelpRepository(root, "index.html");
            // "L" matches anywhere in a title, ignoring case, so both "Brush & pencil tools" and
            // "Layers" are suggested, in title order; "Contents" has no l.
            Assert.Equal(new object[] { "Brush & pencil tools", "Layers" }, repository.GetSuggestions("L").ToArray());
            Assert.Empty(repository.GetSuggestions("xyz"));
        }

        [Fact]
        public void StartPageFramesTheBasePageUntilCleared()
        {
            var repository = new HelpRepository(root, "index.html");
            string startPage = new Uri(repository.GetStartPage()).LocalPath;
            // The start page is a temporary file whose frame named topic loads index.html;
            // clearing temporary files deletes it.
            Assert.Contains("<frame name=\"topic\" src=\"" + Url("index.html") + "\">", File.ReadAllText(startPage));

            repository.ClearTemporaryFiles();
            Assert.False(File.Exists(startPage));
        }
    }
}
