/*
 * Code-behind for a text-wrapping dialog that binds a TextWrappingDataSource, built with the
 * running application as its service provider, and passes each show or hide to that source.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs
{
    public partial class TextWrappingDialog : AffinityDialog
    {
        public TextWrappingDialog()
        {
            InitializeComponent();
            // The cast throws InvalidCastException if a non-null Application.Current does not
            // implement IServiceProvider.
            DataContext = new TextWrappingDataSource((IServiceProvider) Application.Current);
            IsVisibleChanged += TextWrappingDialog_IsVisibleChanged;
        }

        /// <summary>
        /// The cast assumes DataContext still holds the data source set in the constructor.
        /// </summary>
        private void TextWrappingDialog_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ((TextWrappingDataSource) DataContext).SetVisible(IsVisible);
        }
    }
}
