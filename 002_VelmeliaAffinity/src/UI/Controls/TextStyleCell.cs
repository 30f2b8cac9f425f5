/*
 * A cell showing one text style, whose DataContext is expected to be a TextStyleDataSource. Its
 * context menu is a resource chosen from flags on that data source, and it can be opened in two
 * ways. A right mouse press opens it at the pointer, while ContextMenuCommand opens it under the
 * template's "MenuButton". Both paths pass the DataContext to the menu through its Tag. A
 * double-click that does not land on a button starts editing the style when the style allows it.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class TextStyleCell
    {
        /// <summary>
        /// Registered without metadata, so TextStyle defaults to null.
        /// </summary>
        public static DependencyProperty TextStyleProperty =
            DependencyProperty.Register("TextStyle", typeof (object), typeof (TextStyleCell));

        public object TextStyle
        {
            get { return GetValue(TextStyleProperty); }
            // SetCurrentValue changes the effective value without replacing a binding or other
            // value source already set on the property.
            set { SetCurrentValue(TextStyleProperty, value); }
        }

        public static DependencyProperty ContextMenuCommandProperty =
            DependencyProperty.Register("ContextMenuCommand", typeof(DelegateCommand), typeof(TextStyleCell));

        public DelegateCommand ContextMenuCommand
        {
            get { return (DelegateCommand)GetValue(ContextMenuCommandProperty); }
            set { SetCurrentValue(ContextMenuCommandProperty, value); }
        }

        public TextStyleCell()
        {
            InitializeComponent();
            // The command is created in the constructor, so each cell has its own command that
            // calls back into its own OnContextMenu.
            ContextMenuCommand = new DelegateCommand(OnContextMenu);
            MouseRightButtonDown += TextStyleCell_MouseRightButtonDown;
            PreviewMouseLeftButtonDown += TextStyleCell_PreviewMouseLeftButtonDown;
        }

        private void TextStyleCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handled in the preview phase so the second press of a double-click is seen before
            // child elements handle it.
            if (e.ClickCount == 2)
            {
                // Double-clicks that land inside any ButtonBase, such as the menu button, are
                // ignored here and do not start an edit.
                var parentButton = (e.OriginalSource as DependencyObject).FindVisualAncestorOfType<ButtonBase>();
                if (parentButton != null)
                {
                    return;
                }
         
                TextStyleDataSource style = DataContext as TextStyleDataSource;
                if (style.CanEdit())
                {
                    style.Edit();
                    // Marked handled only when an edit actually starts; otherwise the double-click
                    // keeps routing.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// IsNone is checked first and wins over every other flag. After that, paragraph or
        /// character, then HasChildren, then IsSelected pick one of eight keys. For example, a
        /// character style with children that is not selected gets "CharacterStyleMenu".
        /// FindResource throws if the key is missing, and `as` yields null if the resource is not a
        /// ContextMenu.
        /// </summary>
        private System.Windows.Controls.ContextMenu GetContextMenu()
        {
            TextStyleDataSource context = DataContext as TextStyleDataSource;
            
            if (context.IsNone)
            {
                return FindResource("NoStyleMenu") as System.Windows.Controls.ContextMenu;
            }

            if (context.IsParagraph)
            {
                if (context.HasChildren)
                {
                    if (context.IsSelected)
                    {
                        return FindResource("ParagraphCurrentStyleMenu") as System.Windows.Controls.ContextMenu;
                    }
                    else
                    {
                        return FindResource("ParagraphStyleMenu") as System.Windows.Controls.ContextMenu;
                    }
                }
                else
                {
                    if (context.IsSelected)
                    {
                        return FindResource("ParagraphCurrentStyleMenuNoChildren") as System.Windows.Controls.ContextMenu;
                    }
                    else
                    {
                        return FindResource("ParagraphStyleMenuNoChildren") as System.Windows.Controls.ContextMenu;
                    }
                }
            }
            else
            {
                if (context.HasChildren)
                {
                    if (context.IsSelected)
                    {
                        return FindResource("CharacterCurrentStyleMenu") as System.Windows.Controls.ContextMenu;
                    }
                    else
                    {
                        return FindResource("CharacterStyleMenu") as System.Windows.Controls.ContextMenu;
                    }
                }
                else
                {
                    if (context.IsSelected)
                    {
                        return FindResource("CharacterCurrentStyleMenuNoChildren") as System.Windows.Controls.ContextMenu;
                    }
                    else
                    {
                        return FindResource("CharacterStyleMenuNoChildren") as System.Windows.Controls.ContextMenu;
                    }
                }
            }
        }

        private void TextStyleCell_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.ContextMenu cm = GetContextMenu();

            if (cm != null)
            {
                // A menu that is already open is closed first, so it is opened again rather than
                // left open where it was.
                if (cm.IsOpen == true)
                {
                    cm.IsOpen = false;
                }

                // The position is relative to this cell, and RelativePoint placement measures the
                // offsets from the PlacementTarget's top-left corner. A click at (12, 30)
                // therefore opens the menu at that point inside the cell.
                Point point = e.GetPosition(this);

                cm.Tag = DataContext;
                cm.PlacementTarget = this;
                cm.Placement = PlacementMode.RelativePoint;
                cm.HorizontalOffset = point.X;
                cm.VerticalOffset = point.Y;
                cm.IsOpen = true;
                // Marked handled only when a menu was shown.
                e.Handled = true;
            }
        }

        private void OnContextMenu(object sender)
        {
            System.Windows.Controls.ContextMenu cm = GetContextMenu();

            if (cm != null)
            {
                cm.Tag = DataContext;

                // The offsets are reset because the right-click path writes click coordinates into
                // the same offset properties.
                cm.Placement = PlacementMode.Bottom;
                cm.HorizontalOffset = 0.0;
                cm.VerticalOffset = 0.0;

                // Anchoring the menu to the template part places it below the menu button instead
                // of at the pointer.
                cm.PlacementTarget = GetTemplateChild("MenuButton") as FrameworkElement;
                cm.IsOpen = true;
            }
        }
    }
}
