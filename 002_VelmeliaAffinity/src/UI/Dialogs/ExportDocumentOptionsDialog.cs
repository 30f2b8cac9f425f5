/*
 * Lets the user edit export options in a separate dialog. The ExportOptionsDataSource is taken
 * from the options page's DataContext and filled from the model at construction. A button toggles
 * a presets context menu taken from resources. On closing, the chosen file type and the options
 * are written back into the model and saved.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Models;

namespace Velmelia.Affinity.UI.Dialogs;

/// <summary>
/// Interaction logic for ExportDocumentOptionsDialog.xaml
/// </summary>
public partial class ExportDocumentOptionsDialog : AffinityDialog
{
    private ContextMenu m_cm;
    private ExportModel m_model;

    public ExportDocumentOptionsDialog(ExportModel model)
    {
        InitializeComponent();

        m_model = model;
        // Read after InitializeComponent; the cast throws if the page's DataContext is not an
        // ExportOptionsDataSource.
        ExportOptionsDataSource ds = (ExportOptionsDataSource)ExportOptionsPage.DataContext;
        ds.SetupFromExportOptions(model.Options, model.CanEmbedMetadata, model.Document, model.Book, model.ExportScope);
        ManagePresetsButton.Click += ManagePresets_Click;
        Closing += OnWindowClosing;
    }

    private void ManagePresets_Click(object sender, EventArgs e)
    {
        Button element = (Button)sender;
        // This acts as a toggle: while no menu is open, a click opens it with the button's
        // DataContext as Tag and the data source as DataContext; a click while it is open closes
        // it, and OnContextMenuClosed then clears the field so the next click opens it again.
        if (m_cm == null)
        {
            m_cm = (ContextMenu)Resources["ManagePresetsContextMenu"];
            m_cm.Closed += OnContextMenuClosed;
            m_cm.Tag = element.DataContext;
            m_cm.DataContext = ExportOptionsPage.DataContext;
            m_cm.Placement = PlacementMode.Right;
            m_cm.PlacementTarget = element;
            m_cm.IsOpen = true;
            return;
        }
        m_cm.IsOpen = false;
    }

    private void OnContextMenuClosed(object sender, RoutedEventArgs e)
    {
        m_cm = null;
    }

    private void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        ExportOptionsDataSource ds = (ExportOptionsDataSource)ExportOptionsPage.DataContext;

        // The format is updated only when a file type is set, but the options are written and
        // saved on every close.
        if (ds.CurrentFileType != null)
            m_model.Format = ExportModel.FileTypeToFormat((FileType)(int)ds.CurrentFileType.Value);
        m_model.SetOptions(ds.GetFileExportOptionsWrapper());

        m_model.SaveFileOptions();
    }
}
