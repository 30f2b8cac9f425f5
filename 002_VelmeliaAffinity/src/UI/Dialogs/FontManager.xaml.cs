using System;
using System.Windows;
using System.Windows.Controls;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for FontManager.xaml
    /// </summary>
    public partial class FontManager : AffinityDialog
    {
        /// <summary>
        /// The handler is attached before InitializeComponent, so visibility changes made while
        /// loading also reach the data source.
        /// </summary>
        public FontManager(FontManagerDataSource dataSource)
        {
            this.DataContext = dataSource;
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(FontManager_IsVisibleChanged);

            InitializeComponent();
        }

        public void SetSelectedFont(FontWrapper wrapper)
        {
            (DataContext as FontManagerDataSource).SetSelectedFont(wrapper);
        }

        /// <summary>
        /// Tells the data source whether the dialog is shown, on every change of visibility.
        /// </summary>
        void FontManager_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            (DataContext as FontManagerDataSource).SetVisible(IsVisible);
        }

        /// <summary>
        /// Called when one of the column headers for the two grid views is clicked.
        /// </summary>
        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            // Get value binding path
            GridViewColumnHeader column = sender as GridViewColumnHeader;

            // Sort grid based on value header
            (DataContext as FontManagerDataSource).Sort(column.Tag as string);
        }
    }
}
