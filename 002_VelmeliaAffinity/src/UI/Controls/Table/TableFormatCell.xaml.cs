/*
 * Hosts one table-format entry as a cell whose context menu is picked to match the wrapped
 * format's state. TableFormat holds the item, which is expected to be a TableFormatWrapper.
 * Right-clicking the cell and running ContextMenuCommand both call GetContextMenu and then open
 * the returned menu. A double left click runs the wrapper's EditFormatCommand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls.Table
{
    /// <summary>
    /// Interaction logic for TableFormatCell.xaml
    /// </summary>
    public partial class TableFormatCell : UserControl
    {
        public static DependencyProperty TableFormatProperty =
            DependencyProperty.Register("TableFormat", typeof(object), typeof(TableFormatCell));

        public object TableFormat
        {
            get { return GetValue(TableFormatProperty); }
            // SetCurrentValue changes the effective value without replacing a binding set on the
            // property, so bindings from XAML stay active.
            set { SetCurrentValue(TableFormatProperty, value); }
        }

        public static DependencyProperty CellSizeProperty =
            DependencyProperty.Register("CellSize", typeof(Size), typeof(TableFormatCell));

        public Size CellSize
        {
            get { return (Size)GetValue(CellSizeProperty); }
            set { SetCurrentValue(CellSizeProperty, value); }
        }

        /// <summary>
        /// The constructor fills this with a command that opens the menu under the template's
        /// MenuButton, so XAML can bind a button to it.
        /// </summary>
        public static DependencyProperty ContextMenuCommandProperty =
            DependencyProperty.Register("ContextMenuCommand", typeof(DelegateCommand), typeof(TableFormatCell));

        public DelegateCommand ContextMenuCommand
        {
            get { return (DelegateCommand)GetValue(ContextMenuCommandProperty); }
            set { SetCurrentValue(ContextMenuCommandProperty, value); }
        }

        public TableFormatCell()
        {
            InitializeComponent();

            ContextMenuCommand = new DelegateCommand(OnContextMenu);
            this.PreviewMouseLeftButtonDown += TableFormatCell_PreviewMouseLeftButtonDown;
            this.PreviewMouseRightButtonDown += TableFormatCell_PreviewMouseRightButtonDown;
        }

        /// <summary>
        /// Opens the menu at the mouse pointer, passing the cell's DataContext through the menu's
        /// Tag.
        /// </summary>
        private void TableFormatCell_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var menu = GetContextMenu();
            if (menu != null)
            {
                menu.Tag = this.DataContext;
                menu.Placement = PlacementMode.MousePoint;
                menu.IsOpen = true;
            }
            // The click is marked handled even when no menu was found, so inner elements never get
            // the right button press.
            e.Handled = true;
        }

        /// <summary>
        /// Only a double click (ClickCount 2) is acted on; single clicks pass through unhandled.
        /// </summary>
        private void TableFormatCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                var tf = TableFormat as TableFormatWrapper;

                tf.EditFormatCommand.Execute(sender);
            }
        }

        /// <summary>
        /// Maps the wrapper's state onto one of six menu resources. For example, a default format
        /// that can be reset but not updated gets "DefaultTableFormatMenuNoUpdate". A missing key
        /// makes FindResource throw, while a resource that is not a ContextMenu gives null, which
        /// callers skip.
        /// </summary>
        private ContextMenu GetContextMenu()
        {
            var tf = TableFormat as TableFormatWrapper;

            if (tf.IsDefault)
            {
                if (tf.CanResetFormat())
                {
                    if (tf.CanUpdateFormat())
                    {
                        return FindResource("DefaultTableFormatMenu") as ContextMenu;
                    }
                    else
                    {
                        return FindResource("DefaultTableFormatMenuNoUpdate") as ContextMenu;
                    }
                }
                else
                {
                    if (tf.CanUpdateFormat())
                    {
                        return FindResource("DefaultTableFormatMenuNoReset") as ContextMenu;
                    }
                    else
                    {
                        return FindResource("DefaultTableFormatMenuNoResetNoUpdate") as ContextMenu;
                    }
                }
            }
            else
            {
                // Non-default formats never consult CanResetFormat, so only the update flag
                // chooses between their two menus.
                if(tf.CanUpdateFormat())
                {
                    return FindResource("TableFormatMenu") as ContextMenu;
                }
                else
                {
                    return FindResource("TableFormatMenuNoUpdate") as ContextMenu;
                }
            }
        }

        /// <summary>
        /// Unlike the right-click path, this puts TableFormat itself in the menu's Tag and drops
        /// the menu below the button.
        /// </summary>
        void OnContextMenu(object sender)
        {
            var menu = GetContextMenu();
            if (menu != null)
            {
                menu.Tag = TableFormat;
                menu.Placement = PlacementMode.Bottom;
                menu.PlacementTarget = this.GetTemplateChild("MenuButton") as FrameworkElement;
                menu.IsOpen = true;
            }
        }
    }
}
