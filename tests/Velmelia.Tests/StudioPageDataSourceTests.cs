/*
 * Drives studio page data sources with a ServiceManager that holds only an InteropService, and no
 * document is open. Small subclasses expose protected members so the tests can arrange entries and
 * see how a page rebuilds or filters them. Hub raises the anchors notification and PreflightPage
 * calls OnDocumentChanged. AnchorsPage and IndexPage reach the m_root tree. The class is partial,
 * and Services also builds the manager for the snapshot test in StudioPageViewsTests.
 */
using System.Collections.Generic;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public partial class StudioPageDataSourceTests
    {
        /// <summary>
        /// The interop hub, with the engine's anchors notification raised by the test.
        /// </summary>
        private class Hub : InteropService
        {
            public void RaiseAnchorsChanged()
            {
                // Fires the anchors notification as the engine would, with default event
                // arguments.
                raise_AnchorsChangedNotification(this, new AnchorsChangedNotificationEventArgs());
            }
        }

        private class PreflightPage : PreflightPageDataSource
        {
            public PreflightPage(ServiceManager services) : base(services)
            {
            }

            public void SwitchDocument()
            {
                OnDocumentChanged();
            }
        }

        private class AnchorsPage : AnchorsPageDataSource
        {
            public AnchorsPage(ServiceManager services) : base(services)
            {
            }

            public List<EntryModel> Entries
            {
                // Returns the live child list, so entries added through it go straight into the
                // page's tree.
                get { return m_root.Children; }
            }
        }

        private class IndexPage : IndexPageDataSource
        {
            public IndexPage(ServiceManager services) : base(services)
            {
            }

            public EntryModel Root
            {
                get { return m_root; }
            }
        }

        /// <summary>
        /// Gives the entry empty Children and VisibleChildren lists and the requested expanded
        /// state.
        /// </summary>
        private static T Entry<T>(bool expanded) where T : EntryModel, new()
        {
            return new T { Children = new List<EntryModel>(), VisibleChildren = new List<EntryModel>(), IsExpanded = expanded };
        }

        private static ServiceManager Services(InteropService hub)
        {
            ServiceManager services = new ServiceManager();
            // Each test gets its own manager and hub, so a notification raised in one test reaches
            // only that test's page.
            services.AddService<InteropService>(hub);
            return services;
        }

        [Fact]
        public void PreflightPageFollowsADocumentSwitchAndDisposes()
        {
            PreflightPage dataSource = new PreflightPage(Services(new InteropService()));

            // With no document, the preset commands are off and the page is disabled.
            dataSource.SwitchDocument();
            Assert.False(dataSource.IsEnabled);
            Assert.False(dataSource.CreatePresetCommand.CanExecute(null));
            Assert.False(dataSource.ManagePresetsCommand.CanExecute(null));

            // Disposed after a document switch; the data source is not touched afterwards.
            dataSource.Dispose();
        }

        [Fact]
        public void AnchorsPageReadsTheAnchorsAgainWhenTheyChangeOnlyWhileVisible()
        {
            Hub hub = new Hub();
            AnchorsPage dataSource = new AnchorsPage(Services(hub));
            // The page is made visible before any change so the first notification is handled.
            dataSource.IsVisible = true;

            // No document is open, so a read leaves the tree empty.
            dataSource.Entries.Add(new AnchorEntryModel());
            hub.RaiseAnchorsChanged();
            Assert.Empty(dataSource.Entries);

            // Once hidden, the same notification leaves the added entry in place, so no read
            // happened.
            dataSource.IsVisible = false;
            dataSource.Entries.Add(new AnchorEntryModel());
            hub.RaiseAnchorsChanged();
            Assert.Single(dataSource.Entries);
        }

        [Fact]
        public void TreeListsTheShownEntriesOfExpandedEntriesOnly()
        {
            IndexPage dataSource = new IndexPage(Services(new InteropService()));
            // An expanded topic with one index mark. While ShowMarks is true, the root should list
            // the topic and the topic should list the mark.
            TopicModel topic = Entry<TopicModel>(true);
            topic.Children.Add(Entry<IndexMarkModel>(false));
            dataSource.Root.Children.Add(topic);

            dataSource.ShowMarks = true;
            Assert.Same(topic, Assert.Single(dataSource.Root.VisibleChildren));
            Assert.Single(topic.VisibleChildren);

            // Hidden marks leave the topic with nothing to list or expand.
            dataSource.ShowMarks = false;
            Assert.Empty(topic.VisibleChildren);
            // ShowExpander is expected to follow whether any entry passes the filter, not whether
            // it is listed, as the collapsed case below shows.
            Assert.False(topic.ShowExpander);

            // A collapsed topic lists none of its shown entries, but still offers to expand.
            dataSource.ShowMarks = true;
            topic.IsExpanded = false;
            // UpdateFilter is called after collapsing the topic, so the lists reflect the new
            // IsExpanded value.
            dataSource.UpdateFilter();
            Assert.Empty(topic.VisibleChildren);
            Assert.True(topic.ShowExpander);
        }
    }
}
