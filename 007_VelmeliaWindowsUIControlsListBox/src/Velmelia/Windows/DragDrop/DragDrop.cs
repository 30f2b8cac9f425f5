/*
 * Keeps the state of a drag in static fields, so only one drag can run at a time across all
 * sources and targets. A mouse press records a pending DragInfo, and a move past the system
 * distance asks the handler to start. The handler then calls System.Windows.DragDrop.DoDragDrop,
 * which blocks until the drop or cancel. Its finally block clears all state and the adorner. While
 * a drag runs, each target event builds a new DropInfo and hands it to the target's handler. It
 * then copies the handler's Effects and NotHandled back onto the event and keeps at most one
 * adorner, of the type the handler names.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Attached drag and drop: an element with IsDragSource starts a system drag when the mouse is
    /// pressed on it and moved past the system drag distance (its DragHandler, or the default one,
    /// decides whether and with what data); an element with IsDropTarget hands the drag events to
    /// its DropHandler (or the default one) with a DropInfo, and shows the adorner it asks for.
    /// </summary>
    public static class DragDrop
    {
        /// <summary>
        /// The data format under which this program's drags carry their data.
        /// </summary>
        public static readonly DataFormat DataFormat = DataFormats.GetDataFormat("Velmelia.Windows.DragDrop");

        /// <summary>
        /// A change subscribes or unsubscribes the mouse handlers that turn a press and a move into
        /// a drag.
        /// </summary>
        public static readonly DependencyProperty IsDragSourceProperty =
            DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(DragDrop),
                new UIPropertyMetadata(false, OnIsDragSourceChanged));

        /// <summary>
        /// Also sets AllowDrop, so WPF raises drag events on the element only while this is true.
        /// </summary>
        public static readonly DependencyProperty IsDropTargetProperty =
            DependencyProperty.RegisterAttached("IsDropTarget", typeof(bool), typeof(DragDrop),
                new UIPropertyMetadata(false, OnIsDropTargetChanged));

        /// <summary>
        /// Null means the shared DefaultDragHandler is used.
        /// </summary>
        public static readonly DependencyProperty DragHandlerProperty =
            DependencyProperty.RegisterAttached("DragHandler", typeof(IDragSource), typeof(DragDrop));

        /// <summary>
        /// Null means the shared DefaultDropHandler is used.
        /// </summary>
        public static readonly DependencyProperty DropHandlerProperty =
            DependencyProperty.RegisterAttached("DropHandler", typeof(IDropTarget), typeof(DragDrop));

        /// <summary>
        /// Set to true just before DoDragDrop and back to false in its finally block.
        /// </summary>
        public static readonly DependencyProperty IsDragDropInProgressProperty =
            DependencyProperty.RegisterAttached("IsDragDropInProgress", typeof(bool), typeof(DragDrop),
                new UIPropertyMetadata(false));

        private static readonly IDragSource s_defaultDragHandler = new DefaultDragHandler();

        private static readonly IDropTarget s_defaultDropHandler = new DefaultDropHandler();

        /// <summary>
        /// The pending or running drag; null when no press is pending, after a release or veto, and
        /// after the drag ends.
        /// </summary>
        private static DragInfo s_dragInfo;

        /// <summary>
        /// True only while DoDragDrop runs; mouse moves are ignored and CurrentDragInfo gives the
        /// DragInfo only while this is true.
        /// </summary>
        private static bool s_dragInProgress;

        /// <summary>
        /// At most one adorner exists at a time, across all targets.
        /// </summary>
        private static DropTargetAdorner s_dropTargetAdorner;

        /// <summary>
        /// The target that last heard DragEnter, so drag enters that come from its own children are
        /// not passed on again.
        /// </summary>
        private static UIElement s_currentDropTarget;

        public static bool GetIsDragSource(UIElement target)
        {
            return (bool)target.GetValue(IsDragSourceProperty);
        }

        public static void SetIsDragSource(UIElement target, bool value)
        {
            target.SetValue(IsDragSourceProperty, value);
        }

        public static bool GetIsDropTarget(UIElement target)
        {
            return (bool)target.GetValue(IsDropTargetProperty);
        }

        public static void SetIsDropTarget(UIElement target, bool value)
        {
            target.SetValue(IsDropTargetProperty, value);
        }

        public static IDragSource GetDragHandler(UIElement target)
        {
            return (IDragSource)target.GetValue(DragHandlerProperty);
        }

        public static void SetDragHandler(UIElement target, IDragSource value)
        {
            target.SetValue(DragHandlerProperty, value);
        }

        public static IDropTarget GetDropHandler(UIElement target)
        {
            return (IDropTarget)target.GetValue(DropHandlerProperty);
        }

        public static void SetDropHandler(UIElement target, IDropTarget value)
        {
            target.SetValue(DropHandlerProperty, value);
        }

        /// <summary>
        /// True on a drag source while a drag that started from it runs.
        /// </summary>
        public static bool GetIsDragDropInProgress(UIElement target)
        {
            return (bool)target.GetValue(IsDragDropInProgressProperty);
        }

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            // Removing before adding keeps an element from being subscribed twice, and a false
            // value leaves it unsubscribed.
            element.PreviewMouseLeftButtonDown -= DragSource_PreviewMouseLeftButtonDown;
            element.PreviewMouseLeftButtonUp -= DragSource_PreviewMouseLeftButtonUp;
            element.PreviewMouseMove -= DragSource_PreviewMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += DragSource_PreviewMouseLeftButtonDown;
                element.PreviewMouseLeftButtonUp += DragSource_PreviewMouseLeftButtonUp;
                element.PreviewMouseMove += DragSource_PreviewMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            element.AllowDrop = (bool)e.NewValue;
            element.PreviewDragEnter -= DropTarget_PreviewDragEnter;
            element.PreviewDragOver -= DropTarget_PreviewDragOver;
            element.PreviewDragLeave -= DropTarget_PreviewDragLeave;
            element.PreviewDrop -= DropTarget_PreviewDrop;
            if ((bool)e.NewValue)
            {
                element.PreviewDragEnter += DropTarget_PreviewDragEnter;
                element.PreviewDragOver += DropTarget_PreviewDragOver;
                element.PreviewDragLeave += DropTarget_PreviewDragLeave;
                element.PreviewDrop += DropTarget_PreviewDrop;
            }
        }

        private static void DragSource_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            UIElement source = (UIElement)sender;
            DependencyObject hit = e.OriginalSource as DependencyObject;
            // A press on a scroll bar scrolls; it starts no drag.
            if (e.ClickCount != 1 || ItemsControlHitTest.IsInScrollBar(hit))
            {
                s_dragInfo = null;
                return;
            }
            // The position is taken relative to the source, matching the position read in
            // PreviewMouseMove.
            s_dragInfo = new DragInfo(source, e.GetPosition(source), hit);
        }

        private static void DragSource_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the button before the drag distance is reached drops the pending drag.
            s_dragInfo = null;
        }

        private static void DragSource_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            DragInfo dragInfo = s_dragInfo;
            // With nested sources, the press tunnels from outer to inner, so the inner source
            // writes s_dragInfo last; the outer source's move handler then fails the sender check,
            // and only the inner source starts the drag.
            if (dragInfo == null || s_dragInProgress || e.LeftButton != MouseButtonState.Pressed
                || !ReferenceEquals(dragInfo.VisualSource, sender))
            {
                return;
            }
            Point position = e.GetPosition(dragInfo.VisualSource);
            // Both axes must be under their minimum. With minimums of 4, a move of 3 right and 2
            // down does nothing, while 4 right starts the drag.
            if (Math.Abs(position.X - dragInfo.DragStartPosition.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(position.Y - dragInfo.DragStartPosition.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }

            IDragSource dragHandler = GetDragHandler(dragInfo.VisualSource) ?? s_defaultDragHandler;
            if (!dragHandler.CanStartDrag(dragInfo))
            {
                s_dragInfo = null;
                return;
            }
            dragHandler.StartDrag(dragInfo);
            // The handler vetoes by leaving Effects at None or Data at null; clearing the pending
            // drag stops the next move from asking again.
            if (dragInfo.Effects == DragDropEffects.None || dragInfo.Data == null)
            {
                s_dragInfo = null;
                return;
            }
            // Stored so that drop handlers can read IsExternal and IsLiveInsert from the source's
            // handler.
            dragInfo.DragSource = dragHandler;
            // A DataObject from the handler wins; otherwise Data is wrapped under this program's
            // format name.
            IDataObject dataObject = dragInfo.DataObject ?? new DataObject(DataFormat.Name, dragInfo.Data);
            // Set before the drag starts, so target events during the drag receive the DragInfo.
            s_dragInProgress = true;
            dragInfo.VisualSource.SetValue(IsDragDropInProgressProperty, true);
            try
            {
                System.Windows.DragDrop.DoDragDrop(dragInfo.VisualSource, dataObject, dragInfo.Effects);
            }
            finally
            {
                // The cleanup runs even when a handler throws inside the drag, so the next press
                // starts from clean state.
                dragInfo.VisualSource.SetValue(IsDragDropInProgressProperty, false);
                s_dragInProgress = false;
                s_dragInfo = null;
                s_currentDropTarget = null;
                RemoveDropTargetAdorner();
            }
        }

        /// <summary>
        /// The drag events of the target's children reach it too (as preview events), so the
        /// handler hears DragEnter only when the drag comes in from outside the target.
        /// </summary>
        private static void DropTarget_PreviewDragEnter(object sender, DragEventArgs e)
        {
            UIElement target = (UIElement)sender;
            if (!ReferenceEquals(s_currentDropTarget, target))
            {
                s_currentDropTarget = target;
                DropInfo dropInfo = new DropInfo(target, e, CurrentDragInfo(e));
                (GetDropHandler(target) ?? s_defaultDropHandler).DragEnter(dropInfo, CurrentDragInfo(e)?.DragSource);
            }
            // Entering also runs DragOver, so effects and adorner are set at once.
            DragOver(target, e);
        }

        private static void DropTarget_PreviewDragOver(object sender, DragEventArgs e)
        {
            DragOver((UIElement)sender, e);
        }

        /// <summary>
        /// The adorner goes on every leave (the next DragOver puts it back); a move from one child
        /// of the target to another is no leave for the handler, which hears DragLeave only when
        /// the mouse is outside the target.
        /// </summary>
        private static void DropTarget_PreviewDragLeave(object sender, DragEventArgs e)
        {
            UIElement target = (UIElement)sender;
            RemoveDropTargetAdorner();
            // The rectangle has the target's render size at its origin. For a 200 by 100 target, a
            // leave at (50, 120) is outside and reaches the handler, while one at (50, 50) only
            // removes the adorner.
            if (new Rect(target.RenderSize).Contains(e.GetPosition(target)))
            {
                return;
            }
            // Cleared only when it names this target, so a leave from another target keeps the
            // current one from hearing DragEnter again.
            if (ReferenceEquals(s_currentDropTarget, target))
            {
                s_currentDropTarget = null;
            }
            DropInfo dropInfo = new DropInfo(target, e, CurrentDragInfo(e));
            (GetDropHandler(target) ?? s_defaultDropHandler).DragLeave(dropInfo, CurrentDragInfo(e)?.DragSource);
            // When the handler sets NotHandled, the event keeps routing to other elements.
            e.Handled = !dropInfo.NotHandled;
        }

        private static void DropTarget_PreviewDrop(object sender, DragEventArgs e)
        {
            UIElement target = (UIElement)sender;
            DropInfo dropInfo = new DropInfo(target, e, CurrentDragInfo(e));
            IDropTarget dropHandler = GetDropHandler(target) ?? s_defaultDropHandler;
            // Cleared before the handler runs, so the next drag into this target raises DragEnter
            // again.
            s_currentDropTarget = null;
            RemoveDropTargetAdorner();
            // The returned index is not used; the event takes only Effects and NotHandled from the
            // DropInfo.
            dropHandler.Drop(dropInfo);
            e.Effects = dropInfo.Effects;
            e.Handled = !dropInfo.NotHandled;
        }

        private static void DragOver(UIElement target, DragEventArgs e)
        {
            // A new DropInfo for each event; the handler fills in Effects and the adorner type
            // that the adorner update reads.
            DropInfo dropInfo = new DropInfo(target, e, CurrentDragInfo(e));
            (GetDropHandler(target) ?? s_defaultDropHandler).DragOver(dropInfo);
            UpdateDropTargetAdorner(target, dropInfo);
            e.Effects = dropInfo.Effects;
            e.Handled = !dropInfo.NotHandled;
        }

        /// <summary>
        /// The drag of this program that the event belongs to; null for data from elsewhere.
        /// </summary>
        private static DragInfo CurrentDragInfo(DragEventArgs e)
        {
            DragInfo dragInfo = s_dragInfo;
            // For a drag from another program s_dragInProgress is false, so targets get null and
            // the handler sees only the event's data.
            return s_dragInProgress && dragInfo != null ? dragInfo : null;
        }

        private static void UpdateDropTargetAdorner(UIElement target, DropInfo dropInfo)
        {
            // With Effects at None, no adorner is shown, even if the handler named a type.
            Type adornerType = dropInfo.Effects != DragDropEffects.None ? dropInfo.DropTargetAdorner : null;
            // The adorner is replaced when the wanted type changes or the drag moves to another
            // target, and removed when no type is wanted.
            if (s_dropTargetAdorner != null
                && (adornerType == null || s_dropTargetAdorner.GetType() != adornerType || !ReferenceEquals(s_dropTargetAdorner.AdornedElement, target)))
            {
                RemoveDropTargetAdorner();
            }
            if (adornerType == null)
            {
                return;
            }
            if (s_dropTargetAdorner == null)
            {
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(target);
                // Without an adorner layer above the target, no adorner is shown, and nothing
                // fails.
                if (layer == null)
                {
                    return;
                }
                // The adorner type must have a constructor that takes the adorned element.
                s_dropTargetAdorner = (DropTargetAdorner)Activator.CreateInstance(adornerType, target);
                layer.Add(s_dropTargetAdorner);
            }
            s_dropTargetAdorner.DropInfo = dropInfo;
            s_dropTargetAdorner.InvalidateVisual();
        }

        private static void RemoveDropTargetAdorner()
        {
            DropTargetAdorner adorner = s_dropTargetAdorner;
            // The field is cleared before the removal, so a later update builds a new adorner even
            // if the layer is gone.
            s_dropTargetAdorner = null;
            if (adorner != null)
            {
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(adorner.AdornedElement);
                if (layer != null)
                {
                    layer.Remove(adorner);
                }
            }
        }
    }
}
