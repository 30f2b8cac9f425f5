/*
 * Shows a palette editor data source as its DataContext. When the data source raises its dismiss
 * event, the control closes the enclosing popup, and disposing the control disposes that data
 * source.
 */
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls;

/// <summary>
/// Interaction logic for FontColourPaletteEditor.xaml
/// </summary>
public partial class FontColourPaletteEditor : UserControl, System.IDisposable
{
    /// <summary>
    /// Makes repeated Dispose calls do nothing.
    /// </summary>
    private bool disposedValue;
    private FontColourPaletteEditorDataSource reflectedPopupDataSource;

    public FontColourPaletteEditor(FontColourPaletteEditorDataSource dataSource)
    {
        reflectedPopupDataSource = dataSource;
        DataContext = dataSource;

        dataSource.DismissHandler += DataSource_DismissHandler;

        InitializeComponent();
    }

    private void DataSource_DismissHandler(object sender, System.EventArgs e)
    {
        // Runs the popup's close command with this control as the target, so the command reaches
        // the enclosing popup.
        FrameworkPopup.ClosePopup.Execute(null, this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                // Get rid of the reflected popup data source
                reflectedPopupDataSource.Dispose();
                reflectedPopupDataSource = null;

                // Clearing DataContext detaches the bindings from the disposed source.
                DataContext = null;
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        System.GC.SuppressFinalize(this);
    }
}
