/*
 * A styles panel whose DataContext is a StylesDataSource. It swallows right-button down events and
 * preview right-button up events unless the pointer is over one of the list's item containers, so
 * right-clicks on empty space stop here while clicks on items pass through. The ListBox is taken
 * from the template in OnApplyTemplate. Hit testing walks the indices up to the count of the data
 * source's SelectedCategory. Disposing the view disposes the data source once.
 */
using System;
using Velmelia.Affinity.UI.Converters;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class StylesView : UserControl, IDisposable
    {
        /// <summary>
        /// Set only in OnApplyTemplate, so the hit tests below need the template to be applied and
        /// to contain a ListBox named "StylesList".
        /// </summary>
        private ListBox StylesList;

        /// <summary>
        /// The cast runs on every access, so it always reflects the current DataContext.
        /// </summary>
        private StylesDataSource dataSource => (StylesDataSource) DataContext;

        public StylesView()
        {
            InitializeComponent();
        }



        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            StylesList = (ListBox) GetTemplateChild("StylesList");
        }

        /// <summary>
        /// Each read returns a new ExternalDragHandler instance.
        /// </summary>
        public IDragSource DragHandler { get { return new ExternalDragHandler(); } }

        protected bool IsMouseOverTarget(Visual target, Point point)
        {
            // GetDescendantBounds is in the target's own coordinates, so the point must be
            // relative to the target, as e.GetPosition(item) supplies.
            var localBounds = VisualTreeHelper.GetDescendantBounds(target);
            return localBounds.Contains(point);
        }

        protected bool IsMouseOverListBoxItem(MouseButtonEventArgs e)
        {
            for (var i = 0; i < dataSource.SelectedCategory.Count; i++)
            {
                // Indices whose container is not a ListBoxItem, for example because it has not
                // been generated, are skipped.
                if (StylesList.ItemContainerGenerator.ContainerFromIndex(i) is ListBoxItem item)
                {
                    var p = e.GetPosition(item);
                    if (IsMouseOverTarget(item, p))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            // Over an item, the event is left unhandled so the item's own right-click handling
            // still runs.
            if (IsMouseOverListBoxItem(e))
                return;

            e.Handled = true;
        }

        protected override void OnPreviewMouseRightButtonUp(MouseButtonEventArgs e)
        {
            if (IsMouseOverListBoxItem(e))
                return;

            e.Handled = true;
        }


        #region IDispose

        ~StylesView()
        {
            Dispose(false);
        }

        public bool IsDisposed { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls do nothing.
            if (IsDisposed)
                return;

            try
            {
                // The data source is disposed only on an explicit Dispose and not from the
                // finalizer.
                if (disposing)
                {
                    dataSource.Dispose();
                }
            }
            finally
            {
                // Placed in finally so the view is marked disposed even if dataSource.Dispose
                // throws.
                IsDisposed = true;
            }
        }
        #endregion
    }
}
