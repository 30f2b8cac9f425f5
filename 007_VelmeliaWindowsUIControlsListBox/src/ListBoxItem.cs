using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Windows.UI.Controls.ListBox.Data;

namespace Velmelia.Windows.UI.Controls.ListBox
{
    /// <summary>
    /// The container the panel realizes for one data item. The panel arranges every container at
    /// the origin and places it by its AbsoluteOffset (a render translation), fades it by its
    /// AbsoluteOpacity, and recycles it when it leaves the viewport.
    /// </summary>
    public class ListBoxItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(ListBoxItem),
                new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsSelectableProperty =
            DependencyProperty.Register("IsSelectable", typeof(bool), typeof(ListBoxItem),
                new FrameworkPropertyMetadata(true));

        private readonly TranslateTransform _offsetTransform = new TranslateTransform();

        /// <summary>
        /// Set by the list when it selects or unselects the item; read only from outside.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
        }

        /// <summary>
        /// False keeps the item out of selection (a style may set it for headers and the like).
        /// </summary>
        public bool IsSelectable
        {
            get { return (bool)GetValue(IsSelectableProperty); }
            set { SetValue(IsSelectableProperty, value); }
        }

        /// <summary>
        /// The data item the container shows; null while it waits in the recycle bin.
        /// </summary>
        public DataItem DataItem { get; internal set; }

        /// <summary>
        /// The configuration (style, template, cached size) the container was created from.
        /// </summary>
        public IConfiguration Configuration { get; set; }

        /// <summary>
        /// True when the container must be prepared again before it is shown.
        /// </summary>
        public bool IsDirty { get; private set; }

        public Point AbsoluteOffset { get; set; }

        public double AbsoluteOpacity { get; set; } = 1.0;

        /// <summary>
        /// The largest size the item may take (the viewport's), applied by UpdateSize.
        /// </summary>
        public double MaximumHeight { get; set; } = double.PositiveInfinity;

        public double MaximumWidth { get; set; } = double.PositiveInfinity;

        /// <summary>
        /// Lets the next recycling take the container even while it holds the keyboard focus.
        /// </summary>
        public bool RecycleEvenIfFocused { get; set; }

        public double DesiredElementHeight
        {
            get { return DesiredSize.Height; }
        }

        public double DesiredElementWidth
        {
            get { return DesiredSize.Width; }
        }

        public ListBox ParentListBox
        {
            get { return GetValue(ListBox.ParentListBoxProperty) as ListBox; }
        }

        public ListBoxItem()
        {
            RenderTransform = _offsetTransform;
        }

        internal void SetIsSelectedInternal(bool isSelected)
        {
            SetValue(IsSelectedProperty, isSelected);
        }

        internal void InvalidatePrepare()
        {
            IsDirty = true;
        }

        internal void OnPrepared()
        {
            IsDirty = false;
        }

        /// <summary>
        /// Moves and fades the container to its AbsoluteOffset and AbsoluteOpacity.
        /// </summary>
        public void UpdateLayoutTransform()
        {
            _offsetTransform.X = AbsoluteOffset.X;
            _offsetTransform.Y = AbsoluteOffset.Y;
            Opacity = AbsoluteOpacity;
        }

        /// <summary>
        /// Keeps the container within MaximumWidth and MaximumHeight.
        /// </summary>
        public void UpdateSize()
        {
            MaxWidth = MaximumWidth;
            MaxHeight = MaximumHeight;
        }

        /// <summary>
        /// A focused container stays realized (so the focus is not lost) unless RecycleEvenIfFocused
        /// is set.
        /// </summary>
        public bool GetIsElligibleForRecycling()
        {
            return RecycleEvenIfFocused || !IsKeyboardFocusWithin;
        }

        /// <summary>
        /// Called once the container is recycled and parked out of view; the one-time permission to
        /// recycle it while focused is used up.
        /// </summary>
        public void OnRecycledAndLayoutedOutOfView()
        {
            RecycleEvenIfFocused = false;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            ListBox parentListBox = ParentListBox;
            if (parentListBox != null && !e.Handled)
            {
                Focus();
                parentListBox.UpdateSelection(this, ListBoxSelectionManager.SelectionAction.MouseDown);
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            ListBox parentListBox = ParentListBox;
            if (parentListBox != null && !e.Handled)
            {
                parentListBox.UpdateSelection(this, ListBoxSelectionManager.SelectionAction.MouseUp);
            }
        }
    }
}
