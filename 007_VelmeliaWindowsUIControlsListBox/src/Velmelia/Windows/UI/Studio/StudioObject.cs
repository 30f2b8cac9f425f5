using System;
using System.Windows;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// A node of the studio layout: a page, a book of pages, a shelf, a dock root or a site.
    /// Each node keeps its sizes docked and floating, where it floats and whether it is shown,
    /// selected or collapsed; the window profile is the root that records the whole layout.
    /// </summary>
    public abstract class StudioObject : DependencyObject
    {
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(StudioObject),
                new PropertyMetadata(true, OnIsVisibleChanged));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(StudioObject),
                new PropertyMetadata(false));

        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(StudioObject),
                new PropertyMetadata(false));

        protected StudioObject()
        {
            FloatingSize = new SplitterLengths(new SplitterLength(0, SplitterUnitType.Auto), new SplitterLength(0, SplitterUnitType.Auto));
            DockedWidth = new SplitterLength(0, SplitterUnitType.Auto);
            DockedHeight = new SplitterLength(0, SplitterUnitType.Auto);
            FloatingLeft = double.NaN;
            FloatingTop = double.NaN;
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        /// <summary>The size of the object when it floats in a window of its own.</summary>
        public SplitterLengths FloatingSize { get; set; }

        public SplitterLength DockedWidth { get; set; }

        public SplitterLength DockedHeight { get; set; }

        /// <summary>Where the floating window stands, relative to its display; NaN when not yet placed.</summary>
        public double FloatingLeft { get; set; }

        public double FloatingTop { get; set; }

        /// <summary>The display that the floating window stands on.</summary>
        public int Display { get; set; }

        public double MinimumWidth { get; set; }

        public double MinimumHeight { get; set; }

        /// <summary>The group that holds this object; null for a root.</summary>
        public StudioGroup Parent { get; internal set; }

        /// <summary>The window profile that this object stands in, or null when it stands in none.</summary>
        public WindowProfile WindowProfile
        {
            get
            {
                StudioObject ob = this;
                while (ob != null && !(ob is WindowProfile))
                {
                    ob = ob.Parent;
                }
                return (WindowProfile)ob;
            }
        }

        /// <summary>
        /// This object if it matches, else the first match among what it holds (depth first), else null.
        /// </summary>
        public virtual StudioObject Find(Predicate<StudioObject> match)
        {
            return match(this) ? this : null;
        }

        /// <summary>
        /// Shows the object and every group that holds it, and makes each the selected tab of the
        /// book (or document group) it stands in, so that a page in a book comes to the front.
        /// </summary>
        public void ShowInFront()
        {
            for (StudioObject ob = this; ob != null; ob = ob.Parent)
            {
                ob.IsVisible = true;
                ob.IsCollapsed = false;
                if (ob.Parent is StudioBook || ob.Parent is StudioDocumentGroup)
                {
                    ob.Parent.Select(ob);
                }
            }
        }

        public void Hide()
        {
            IsVisible = false;
        }

        /// <summary>Removes this object from its parent group.</summary>
        public void Detach()
        {
            if (Parent != null)
            {
                Parent.Remove(this);
            }
        }

        protected virtual void OnIsVisibleChanged(bool isVisible)
        {
        }

        private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((StudioObject)d).OnIsVisibleChanged((bool)e.NewValue);
        }
    }
}
