/*
 * Code-behind for a page navigation bar that makes a PageNavigationDataSource its data context and
 * forwards work to it: committed page-number edits, mouse-wheel page scrolling and changes of the
 * bound document view. Two buttons toggle studio pages through the application's PageService,
 * hiding a page only when it is visible and also found by a lookup with returnWhenTransient false,
 * and otherwise bringing it to the front.
 */
using System.Windows;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Controls;
using Studio = Velmelia.Affinity.UI.Studio;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class PageNavigationBar
    {
        public static readonly DependencyProperty DocumentViewProperty =
            DependencyProperty.Register(nameof(DocumentView), typeof(IDocumentView), typeof(PageNavigationBar),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnDocumentViewChanged));

        /// <summary>
        /// Studio page UID for the brand kit page, passed to FindStudioPage just as
        /// Studio.PagesPage.UID is.
        /// </summary>
        private const uint BrandKitPageUID = 0x4272644Bu;

        public PageNavigationBar()
        {
            InitializeComponent();
            DataSource = new PageNavigationDataSource(Application.Current);
            DataContext = DataSource;
            // Need to commit edit of page number when clicking away from the text box.
            AddHandler(StringEditor.CommitEvent, new RoutedEventHandler(CommitEdit));
        }

        private void CommitEdit(object sender, RoutedEventArgs e)
        {
            DataSource.CommitPageEdit();
        }

        public PageNavigationDataSource DataSource
        {
            get;
            private set;
        }

        /// <summary>
        /// Wheel delta not yet turned into whole pages, carried with its sign from one wheel event
        /// to the next.
        /// </summary>
        private int deltaAccumulate;

        protected override void OnMouseWheel(System.Windows.Input.MouseWheelEventArgs e)
        {
            // Delta is in multiples of 120, scroll 1 page per 120.
            deltaAccumulate += e.Delta;
            // Integer division truncates toward zero and % keeps the sign, so deltas of 60 then 60
            // scroll 0 then 1 page, and -250 scrolls -2 pages leaving -10.
            DataSource.ScrollPages(deltaAccumulate / 120);
            deltaAccumulate %= 120;
            // Marking the event handled keeps ordinary wheel handlers further up the tree from
            // also reacting to it.
            e.Handled = true;
        }

        public IDocumentView DocumentView
        {
            get => (IDocumentView)GetValue(DocumentViewProperty);
            set => SetValue(DocumentViewProperty, value);
        }

        static void OnDocumentViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PageNavigationBar uc = (PageNavigationBar)d;
            IDocumentView oldValue = (IDocumentView)e.OldValue;
            IDocumentView newValue = uc.DocumentView;
            uc.OnDocumentViewChanged(oldValue, newValue);
        }

        /// <summary>
        /// Overrides can react to the swap; the base only points the data source at the new view.
        /// </summary>
        protected virtual void OnDocumentViewChanged(IDocumentView oldDocumentView, IDocumentView newDocumentView)
        {
            // Forward.
            DataSource.ContextView = newDocumentView;
        }

        private void TogglePagePageBtn_Click(object sender, RoutedEventArgs e)
        {
            var pageService = Application.Current.GetService<PageService>();

            // True when the page is found by a lookup with returnWhenTransient false; only then
            // can a visible page be hidden, otherwise it is shown in front.
            bool hide =
                pageService.FindStudioPage(Studio.PagesPage.UID,
                    returnWhenTransient: false) != null;

            var page = pageService.FindStudioPage(Studio.PagesPage.UID);
            if (page != null)
            {
                if (page.IsVisible && hide)
                {
                    page.Hide();
                }
                else
                {
                    page.ShowInFront();
                }
            }
        }

        private void ToggleBrandKitPageBtn_Click(object sender, RoutedEventArgs e)
        {
            var pageService = Application.Current.GetService<PageService>();

            // Same toggle rule as the pages button, keyed by BrandKitPageUID.
            bool hide =
                pageService.FindStudioPage(BrandKitPageUID,
                    returnWhenTransient: false) != null;

            var page = pageService.FindStudioPage(BrandKitPageUID);
            if (page != null)
            {
                if (page.IsVisible && hide)
                {
                    page.Hide();
                }
                else
                {
                    page.ShowInFront();
                }
            }
        }
    }
}
