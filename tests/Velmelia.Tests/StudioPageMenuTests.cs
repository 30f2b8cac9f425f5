/*
 * Runs the studio pages' menu commands through their data sources and checks the state they leave
 * behind. The books command flips a stored application setting and the menu's tick. The chapter
 * command becomes runnable once chapters are chosen. The anchors and index pages empty their trees
 * when a read finds no document open. Each test builds its own data source over services from the
 * shared helpers.
 */
using System.Collections.Generic;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Xunit;

namespace Velmelia.Tests
{
    /// <summary>
    /// What the studio pages' menus run, through the pages' data sources.
    /// </summary>
    public partial class StudioPageDataSourceTests
    {
        [Fact]
        public void TheBooksMenuTurnsUpdatingCrossReferencesBeforeOutputOnAndOff()
        {
            ServiceManager services = DialogDataSourcesTests.Services();
            ApplicationSettings settings = services.GetService<ISettingsService>().GetSettings<ApplicationSettings>();
            // The stored setting may start either way, so the checks compare against this value
            // and its inverse and hold from either start.
            bool before = settings.BookUpdateCrossReferencesBeforeOutput;
            BooksDataSource books = new BooksDataSource(services);

            books.UpdateCrossReferencesBeforeOutputCommand.Execute(null);

            // The setting is kept and the menu's tick follows it.
            Assert.Equal(!before, settings.BookUpdateCrossReferencesBeforeOutput);
            Assert.Equal(!before, books.IsUpdateCrossReferencesBeforeOutput);
            // A second run brings the tick back, for example false, then true, then false again.
            books.UpdateCrossReferencesBeforeOutputCommand.Execute(null);
            Assert.Equal(before, books.IsUpdateCrossReferencesBeforeOutput);
        }

        [Fact]
        public void TheBooksMenuCanOpenTheChaptersAsSoonAsTheyAreChosen()
        {
            BooksDataSource books = new BooksDataSource(DialogDataSourcesTests.Services());
            books.CurrentBook = new BookEntry();
            bool enabled = false;
            // The handler samples CanExecute when the event fires, so enabled turns true only if
            // the event comes after the chapters are set and the command can then run.
            books.OpenChaptersCommand.CanExecuteChanged += (sender, e) => enabled = books.OpenChaptersCommand.CanExecute(null);

            books.SelectedChapters = new List<BookChapterEntry> { new BookChapterEntry() };
            Assert.True(enabled);
        }

        [Fact]
        public void TheAnchorsMenuShowingThemGroupedReadsTheAnchorsAgain()
        {
            AnchorsPage dataSource = new AnchorsPage(Services(new InteropService()));
            dataSource.IsVisible = true;

            // No document is open, so the read leaves the tree empty.
            dataSource.Entries.Add(new AnchorEntryModel());
            dataSource.IsShowHierarchical = true;
            Assert.Empty(dataSource.Entries);
        }

        [Fact]
        public void TheIndexPageReadsItsTopicsWhenShown()
        {
            IndexPage dataSource = new IndexPage(Services(new InteropService()));
            // A placeholder topic is added for the same reason: the tree is empty afterwards only
            // if being shown read it again.
            dataSource.Root.Children.Add(new TopicModel());

            // No document is open, so the read leaves the tree empty.
            dataSource.IsVisible = true;
            Assert.Empty(dataSource.Root.Children);
        }
    }
}
