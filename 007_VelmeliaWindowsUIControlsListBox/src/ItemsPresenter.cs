/*
 * Hosts a list box's item panel and exposes that panel's scrolling to a ScrollViewer.
 * InitializeAndLoadItemsPanelTemplate picks the ItemsPanel of the nearest ListBox ancestor, or
 * else a shared sealed StackPanel default. It instantiates that template, checks that the root
 * derives from PanelBase, caches the root as IScrollInfo and makes it the Content. Every
 * IScrollInfo member then forwards straight to that cached panel, so that method must run before
 * any scrolling member is used, or the forwards hit a null reference.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velmelia.Windows.UI.Controls.ListBox
{
    /// <summary>
    /// Acts as the IScrollInfo that a ScrollViewer talks to, while the real scrolling state lives
    /// in the loaded panel.
    /// </summary>
    public class ItemsPresenter : ContentControl, System.Windows.Controls.Primitives.IScrollInfo
    {
        // lazily loaded after template is loaded
        private PanelBase _panel;
        /// <summary>
        /// Same object as _panel, held through IScrollInfo so the forwarding members reuse the
        /// single cast made at load time.
        /// </summary>
        private System.Windows.Controls.Primitives.IScrollInfo _panelIScrollInfo; // cached for speed

        /// <summary>
        /// Shared by all instances and used only when no ancestor ListBox supplies a non-null
        /// ItemsPanel.
        /// </summary>
        private static ItemsPanelTemplate _itemsPanelTemplate;
        static ItemsPresenter()
        {
            // this is a copy of wpf standard itempresenter template but with velmelia Panel instead of original WPF Panel.
            _itemsPanelTemplate = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)));
            // Sealing makes the static template immutable, so one instance can be shared across
            // every presenter.
            _itemsPanelTemplate.Seal();
        }

        #region IScrollInfo implementation
        public bool CanHorizontallyScroll
        {
            get
            {
                return _panelIScrollInfo.CanHorizontallyScroll;
            }
            set
            {
                _panelIScrollInfo.CanHorizontallyScroll = value;
            }
        }

        public bool CanVerticallyScroll
        {
            get
            {
                return _panelIScrollInfo.CanVerticallyScroll;
            }
            set
            {
                _panelIScrollInfo.CanVerticallyScroll = value;
            }
        }

        public double ExtentHeight
        {
            get { return _panelIScrollInfo.ExtentHeight; }
        }

        public double ExtentWidth
        {
            get { return _panelIScrollInfo.ExtentWidth; }
        }

        public double HorizontalOffset
        {
            get { return _panelIScrollInfo.HorizontalOffset; }
        }

        public void LineDown()
        {
            _panelIScrollInfo.LineDown();
        }

        public void LineLeft()
        {
            _panelIScrollInfo.LineLeft();
        }

        public void LineRight()
        {
            _panelIScrollInfo.LineRight();
        }

        public void LineUp()
        {
            _panelIScrollInfo.LineUp();
        }

        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return _panelIScrollInfo.MakeVisible(visual, rectangle);
        }

        public void MouseWheelDown()
        {
            _panelIScrollInfo.MouseWheelDown();
        }

        public void MouseWheelLeft()
        {
            _panelIScrollInfo.MouseWheelLeft();
        }

        public void MouseWheelRight()
        {
            _panelIScrollInfo.MouseWheelRight();
        }

        public void MouseWheelUp()
        {
            _panelIScrollInfo.MouseWheelUp();
        }

        public void PageDown()
        {
            _panelIScrollInfo.PageDown();
        }

        public void PageLeft()
        {
            _panelIScrollInfo.PageLeft();
        }

        public void PageRight()
        {
            _panelIScrollInfo.PageRight();
        }

        public void PageUp()
        {
            _panelIScrollInfo.PageUp();
        }

        /// <summary>
        /// The owning ScrollViewer sets this, and the value is stored on the panel, so the panel
        /// must already be loaded.
        /// </summary>
        public ScrollViewer ScrollOwner
        {
            get
            {
                return _panelIScrollInfo.ScrollOwner;
            }
            set
            {
                _panelIScrollInfo.ScrollOwner = value;
            }
        }

        public void SetHorizontalOffset(double offset)
        {
            _panelIScrollInfo.SetHorizontalOffset(offset);
        }

        public void SetVerticalOffset(double offset)
        {
            _panelIScrollInfo.SetVerticalOffset(offset);
        }

        public double VerticalOffset
        {
            get { return _panelIScrollInfo.VerticalOffset; }
        }

        public double ViewportHeight
        {
            get { return _panelIScrollInfo.ViewportHeight; }
        }

        public double ViewportWidth
        {
            get { return _panelIScrollInfo.ViewportWidth; }
        }
        
        #endregion

        /// <summary>
        /// Can be called again, since each call builds a fresh panel and replaces Content and both
        /// cached fields.
        /// </summary>
        public void InitializeAndLoadItemsPanelTemplate()
        {
            var listBox = this.FindVisualAncestorOfType<ListBox>();
            ItemsPanelTemplate template = null;
            if (listBox != null)
            {
                template = listBox.ItemsPanel;
            }

            // Covers both the case of no ListBox ancestor and a ListBox whose ItemsPanel is null.
            if (template == null)
            {
                template = _itemsPanelTemplate;
            }

            // load and instantiate panel template.
            _panel = template.LoadContent() as PanelBase;
            // The as cast yields null for any other root type, so a wrong template fails here
            // rather than at the first scroll call.
            if (_panel == null)
                throw new ArgumentException("The ItemsPanelTemplate root element must be a class derived from PanelBase.");

            // cache interface ref
            _panelIScrollInfo = _panel as System.Windows.Controls.Primitives.IScrollInfo;

            // Assigning Content places the panel in the presenter's visual tree so it is measured
            // and arranged.
            this.Content = _panel; // visual tree
        }
    }
}
