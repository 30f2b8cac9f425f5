using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Made by DragDrop when the mouse is pressed on a drag source: the element, and within an
    /// ItemsControl the container, item, group and collection under the mouse.
    /// </summary>
    public class DragInfo : IDragInfo
    {
        public object Data { get; set; }

        public IDataObject DataObject { get; set; }

        public DragDropEffects Effects { get; set; }

        public object SourceItem { get; private set; }

        public CollectionViewGroup SourceGroup { get; private set; }

        public UIElement VisualSource { get; private set; }

        public UIElement VisualSourceItem { get; set; }

        /// <summary>
        /// Where the mouse was pressed, relative to VisualSource.
        /// </summary>
        internal Point DragStartPosition { get; private set; }

        internal IEnumerable SourceCollection { get; private set; }

        /// <summary>
        /// The handler that started the drag.
        /// </summary>
        internal IDragSource DragSource { get; set; }

        internal DragInfo(UIElement visualSource, Point dragStartPosition, DependencyObject hit)
        {
            VisualSource = visualSource;
            DragStartPosition = dragStartPosition;
            Effects = DragDropEffects.None;
            if (visualSource is ItemsControl itemsControl)
            {
                SourceCollection = ItemsControlHitTest.Collection(itemsControl);
                UIElement container = ItemsControlHitTest.ContainerAt(itemsControl, hit);
                if (container != null)
                {
                    VisualSourceItem = container;
                    SourceItem = itemsControl.ItemContainerGenerator.ItemFromContainer(container);
                }
                SourceGroup = ItemsControlHitTest.GroupAt(container ?? hit);
            }
        }
    }
}
