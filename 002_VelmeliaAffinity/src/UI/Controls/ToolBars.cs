/*
 * Defines a toolbar that wraps each item in a ToolBarItem and, in radio mode, moves a highlight
 * rectangle from its template under whichever item's button is checked. After the template is
 * applied and after every item change, a Loaded-priority dispatch finds the first checked item and
 * passes its button to SetChecked. m_selectionPositioned records whether the highlight has been
 * placed: the first placement jumps there, later ones slide, and hiding the highlight resets the
 * flag. ToolBarSeparator and ToolBarSpace reuse the whole toolbar under their own style keys, and
 * ToolBarSpace adds two layout properties.
 */
using Velmelia.Windows.UI;
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace Velmelia.Affinity.UI.Controls
{
    public class FrameworkToolBar : ToolBar
    {
        /// <summary>
        /// Null when the template has no such rectangle, in which case SetChecked does nothing.
        /// </summary>
        private Rectangle PART_Selection;

        public static readonly DependencyProperty IsRadioProperty = DependencyProperty.Register("IsRadio", typeof(bool), typeof(FrameworkToolBar), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty AllowDeselectProperty = DependencyProperty.Register("AllowDeselect", typeof(bool), typeof(FrameworkToolBar), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(FrameworkToolBar), new FrameworkPropertyMetadata(false));
        /// <summary>
        /// Inherits, so items and their descendants pick the value up without their own binding.
        /// </summary>
        public static readonly DependencyProperty ShowTextProperty = DependencyProperty.Register("ShowText", typeof(bool), typeof(FrameworkToolBar), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// False until the highlight has been placed under an item, and set back to false when it
        /// is hidden, so the next placement jumps instead of sliding from a stale spot.
        /// </summary>
        private bool m_selectionPositioned;

        public bool IsRadio
        {
            get { return (bool)GetValue(IsRadioProperty); }
            set { SetValue(IsRadioProperty, value); }
        }

        public bool AllowDeselect
        {
            get { return (bool)GetValue(AllowDeselectProperty); }
            set { SetValue(AllowDeselectProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool ShowText
        {
            get { return (bool)GetValue(ShowTextProperty); }
            set { SetValue(ShowTextProperty, value); }
        }

        static FrameworkToolBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FrameworkToolBar), new FrameworkPropertyMetadata(typeof(FrameworkToolBar)));
        }

        /// <summary>
        /// Each item gets a fresh ToolBarItem container that starts with panel Index -1 and neither
        /// IsFirst nor IsLast set.
        /// </summary>
        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            ToolBarItem item = new ToolBarItem();
            FrameworkToolBarPanel.SetIndex(item, -1);
            FrameworkToolBarPanel.SetIsFirst(item, false);
            FrameworkToolBarPanel.SetIsLast(item, false);
            return item;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            PART_Selection = GetTemplateChild("PART_Selection") as Rectangle;
            if (PART_Selection != null)
            {
                // Gives StartSelectionStoryboard a TranslateTransform to animate.
                PART_Selection.RenderTransform = new TranslateTransform();

                // Deferred to Loaded priority, because containers, checked states and the sizes
                // and positions used for the highlight are not settled while the template is being
                // applied.
                Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
                {
                    ToolBarItem item = GetSelectedItem();
                    SetChecked(item != null ? item.Button : null);
                }));
            }
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // Re-syncs the highlight after any change, including removal of the checked item, once
            // the new containers exist.
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                ToolBarItem item = GetSelectedItem();
                SetChecked(item != null ? item.Button : null);
            }));
        }

        /// <summary>
        /// Returns the first item whose button is checked (null counts as unchecked). Items without
        /// a generated container are skipped, and outside radio mode the result is always null.
        /// </summary>
        private ToolBarItem GetSelectedItem()
        {
            ToolBarItem item = null;
            if (IsRadio)
            {
                foreach (object obj in Items)
                {
                    ToolBarItem currentItem = ItemContainerGenerator.ContainerFromItem(obj) as ToolBarItem;
                    if (currentItem != null && currentItem.Button != null)
                    {
                        if (currentItem.Button.IsChecked.GetValueOrDefault())
                        {
                            item = currentItem;
                            break;
                        }
                    }
                }
            }

            return item;
        }

        public void SetChecked(FrameworkElement item)
        {
            if (PART_Selection == null)
                return;

            // Outside radio mode the highlight is frozen and hidden, but m_selectionPositioned is
            // left as it was.
            if (!IsRadio)
            {
                this.StopSelectionStoryboard();
                PART_Selection.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (item != null)
                {
                    this.StartSelectionStoryboard(PART_Selection, item, !m_selectionPositioned);
                    m_selectionPositioned = true;
                    PART_Selection.Visibility = Visibility.Visible;
                }
                else if (item == null)
                {
                    // A null item may be brief, for example between one button unchecking and
                    // another checking, so the hide is deferred to Background priority and happens
                    // only if still nothing is checked then.
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    {
                        if (GetSelectedItem() == null)
                        {
                            this.StopSelectionStoryboard();
                            PART_Selection.Visibility = Visibility.Collapsed;
                            m_selectionPositioned = false;
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// Sizes the selection highlight to the item and slides it there; on a first placement
        /// (jump) it is put there at once.
        /// </summary>
        private void StartSelectionStoryboard(Rectangle selection, FrameworkElement item, bool jump)
        {
            // Measuring the item against the highlight's own parent makes the offsets valid for
            // its transform; the toolbar is used when that parent is not a UIElement.
            UIElement selectionParent = VisualTreeHelper.GetParent(selection) as UIElement;
            Point position = item.TranslatePoint(new Point(0, 0), selectionParent ?? this);

            selection.Width = item.ActualWidth;
            selection.Height = item.ActualHeight;

            TranslateTransform transform = selection.RenderTransform as TranslateTransform;
            if (transform == null)
            {
                transform = new TranslateTransform();
                selection.RenderTransform = transform;
            }

            if (jump)
            {
                // Removing the animations with null lets the local X and Y set next take effect at
                // once.
                transform.BeginAnimation(TranslateTransform.XProperty, null);
                transform.BeginAnimation(TranslateTransform.YProperty, null);
                transform.X = position.X;
                transform.Y = position.Y;
            }
            else
            {
                // Slides from the current position over 150 ms. Example: from X=0 to an item at
                // X=48, the highlight travels 48 units in that time.
                Duration slide = new Duration(TimeSpan.FromMilliseconds(150));
                transform.BeginAnimation(TranslateTransform.XProperty, new DoubleAnimation(position.X, slide));
                transform.BeginAnimation(TranslateTransform.YProperty, new DoubleAnimation(position.Y, slide));
            }
        }

        /// <summary>
        /// Stops the highlight where its slide has got to.
        /// </summary>
        private void StopSelectionStoryboard()
        {
            // The animated values are read before the animations are removed and written back as
            // local values, so the highlight stays at its mid-slide point instead of snapping to
            // its earlier base value.
            if (PART_Selection != null && PART_Selection.RenderTransform is TranslateTransform transform)
            {
                double x = transform.X;
                double y = transform.Y;
                transform.BeginAnimation(TranslateTransform.XProperty, null);
                transform.BeginAnimation(TranslateTransform.YProperty, null);
                transform.X = x;
                transform.Y = y;
            }
        }
    }

    /// <summary>
    /// Differs from FrameworkToolBar only by its default style key.
    /// </summary>
    public class ToolBarSeparator : FrameworkToolBar
    {
        static ToolBarSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolBarSeparator), new FrameworkPropertyMetadata(typeof(ToolBarSeparator)));
        }
    }

    public class ToolBarSpace : FrameworkToolBar
    {
        /// <summary>
        /// IsFlexible defaults to true and FlexibleLength to 16.0; no code in this class reads
        /// them.
        /// </summary>
        public static readonly DependencyProperty IsFlexibleProperty = DependencyProperty.Register("IsFlexible", typeof(bool), typeof(ToolBarSpace), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty FlexibleLengthProperty = DependencyProperty.Register("FlexibleLength", typeof(double), typeof(ToolBarSpace), new FrameworkPropertyMetadata(16.0));

        public bool IsFlexible
        {
            get { return (bool)GetValue(IsFlexibleProperty); }
            set { SetValue(IsFlexibleProperty, value); }
        }

        public double FlexibleLength
        {
            get { return (double)GetValue(FlexibleLengthProperty); }
            set { SetValue(FlexibleLengthProperty, value); }
        }

        static ToolBarSpace()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolBarSpace), new FrameworkPropertyMetadata(typeof(ToolBarSpace)));
        }
    }
}
