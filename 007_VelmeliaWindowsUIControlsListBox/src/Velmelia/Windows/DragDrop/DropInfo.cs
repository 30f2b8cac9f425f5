using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Made by DragDrop for each drag event over a drop target. Over an ItemsControl the item under
    /// the mouse gives InsertIndex: its own index when the mouse is in its first half (along the
    /// panel's orientation, mirrored right to left), the next one in its second half; past the last
    /// item the count; over a group header with no item, -1.
    /// </summary>
    public class DropInfo : IDropInfo
    {
        public object Data { get; private set; }

        public IDragInfo DragInfo { get; private set; }

        public Point DropPosition { get; private set; }

        public Type DropTargetAdorner { get; set; }

        /// <summary>
        /// Until a handler sets it, the Effects of the drag of this program (which a handler may set
        /// instead); None for data from elsewhere.
        /// </summary>
        public DragDropEffects Effects
        {
            get { return _effects ?? (DragInfo != null ? DragInfo.Effects : DragDropEffects.None); }
            set { _effects = value; }
        }

        private DragDropEffects? _effects;

        public int InsertIndex { get; private set; }

        public RelativeInsertPosition InsertPosition { get; private set; }

        public IEnumerable TargetCollection { get; private set; }

        public object TargetItem { get; private set; }

        public CollectionViewGroup TargetGroup { get; private set; }

        public UIElement VisualTarget { get; private set; }

        public UIElement VisualTargetItem { get; private set; }

        public Orientation VisualTargetOrientation { get; private set; }

        public FlowDirection VisualTargetFlowDirection { get; private set; }

        public bool NotHandled { get; set; }

        internal DropInfo(UIElement visualTarget, DragEventArgs e, DragInfo dragInfo)
        {
            VisualTarget = visualTarget;
            DragInfo = dragInfo;
            DropPosition = e.GetPosition(visualTarget);
            VisualTargetOrientation = Orientation.Vertical;
            VisualTargetFlowDirection = visualTarget is FrameworkElement frameworkElement ? frameworkElement.FlowDirection : FlowDirection.LeftToRight;

            if (dragInfo != null)
            {
                Data = dragInfo.Data;
            }
            else if (e.Data.GetDataPresent(DragDrop.DataFormat.Name))
            {
                Data = e.Data.GetData(DragDrop.DataFormat.Name);
            }
            else
            {
                Data = e.Data;
            }

            if (!(visualTarget is ItemsControl itemsControl))
            {
                return;
            }
            TargetCollection = ItemsControlHitTest.Collection(itemsControl);
            VisualTargetOrientation = ItemsControlHitTest.PanelOrientation(itemsControl);
            DependencyObject hit = ItemsControlHitTest.HitElement(visualTarget, DropPosition);
            UIElement container = ItemsControlHitTest.ContainerAt(itemsControl, hit);
            TargetGroup = ItemsControlHitTest.GroupAt(container ?? hit);
            if (container == null)
            {
                InsertIndex = TargetGroup != null && hit != null ? -1 : itemsControl.Items.Count;
                return;
            }

            VisualTargetItem = container;
            TargetItem = itemsControl.ItemContainerGenerator.ItemFromContainer(container);
            int index = itemsControl.ItemContainerGenerator.IndexFromContainer(container);
            Point position = e.GetPosition(container);
            double along;
            double length;
            if (VisualTargetOrientation == Orientation.Vertical)
            {
                along = position.Y;
                length = container.RenderSize.Height;
            }
            else
            {
                along = VisualTargetFlowDirection == FlowDirection.RightToLeft ? container.RenderSize.Width - position.X : position.X;
                length = container.RenderSize.Width;
            }
            if (along > length / 2.0)
            {
                InsertIndex = index + 1;
                InsertPosition = RelativeInsertPosition.AfterTargetItem;
            }
            else
            {
                InsertIndex = index;
                InsertPosition = RelativeInsertPosition.BeforeTargetItem;
            }
            if (along > length / 4.0 && along < length * 3.0 / 4.0)
            {
                InsertPosition |= RelativeInsertPosition.TargetItemCenter;
            }
        }
    }
}
