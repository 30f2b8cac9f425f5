using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Models;
using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs;

/// <summary>
/// Full print dialog with options, preview, etc
/// </summary>
public partial class PrintDocumentDialog : AffinityDialog
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public PrintDocumentDialog(Document document)
    {
        InitializeComponent();
        // The model receives this dialog as well as the document, so it is built after the XAML
        // controls exist.
        DataContext = new PrintDocumentDialogModel(document, this);
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public PrintDocumentDialog(BookEntry book)
    {
        InitializeComponent();
        DataContext = new PrintDocumentDialogModel(book, this);
    }

    /// <summary>
    /// Returns the dialog model.
    /// </summary>
    public PrintDocumentDialogModel GetDocumentModel()
    {
        // This throws InvalidCastException if DataContext has been replaced with anything other
        // than a PrintDocumentDialogModel.
        return (PrintDocumentDialogModel)this.DataContext;
    }
}
