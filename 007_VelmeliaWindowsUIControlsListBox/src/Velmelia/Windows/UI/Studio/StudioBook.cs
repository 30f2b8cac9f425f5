using System.Linq;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// A book of pages shown as tabs, one page in front at a time.
    /// </summary>
    public class StudioBook : StudioGroup
    {
        /// <summary>Whether the pages are stacked (snapped) one under another instead of tabbed.</summary>
        public bool IsSnapChildren { get; set; }

        /// <summary>The page in front: the selected one, else the first one shown.</summary>
        public StudioObject SelectedChild
        {
            get
            {
                return Children.FirstOrDefault(c => c.IsSelected && c.IsVisible) ?? Children.FirstOrDefault(c => c.IsVisible);
            }
        }

        /// <summary>
        /// Takes the sizes of the book from its pages: the largest docked height and floating
        /// size of a page, and the largest minimum width and height.
        /// </summary>
        public void RefreshSizes()
        {
            if (!HasChildren)
            {
                return;
            }
            double minimumWidth = 0, minimumHeight = 0;
            SplitterLength dockedHeight = DockedHeight;
            SplitterLengths floatingSize = FloatingSize;
            foreach (StudioObject page in Children)
            {
                if (page.MinimumWidth > minimumWidth)
                {
                    minimumWidth = page.MinimumWidth;
                }
                if (page.MinimumHeight > minimumHeight)
                {
                    minimumHeight = page.MinimumHeight;
                }
                if (page.DockedHeight.Value > dockedHeight.Value)
                {
                    dockedHeight = page.DockedHeight;
                }
                if (page.FloatingSize.Width.Value > floatingSize.Width.Value)
                {
                    floatingSize.Width = page.FloatingSize.Width;
                }
                if (page.FloatingSize.Height.Value > floatingSize.Height.Value)
                {
                    floatingSize.Height = page.FloatingSize.Height;
                }
            }
            MinimumWidth = minimumWidth;
            MinimumHeight = minimumHeight;
            DockedHeight = dockedHeight;
            FloatingSize = floatingSize;
        }

        protected override bool IsRemovedWhenEmpty
        {
            get { return true; }
        }
    }
}
