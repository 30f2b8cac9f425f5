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
    public PrintDocumentDialog(Document document) : this(System.IO.Path.GetFileName(document.Path))
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public PrintDocumentDialog(BookEntry book) : this(book.Name)
    {
    }

    /// <summary>
    /// The dialog for what is printed, named in its title.
    /// </summary>
    private PrintDocumentDialog(string name)
    {
        InitializeComponent();
        Title = string.Format(Velmelia.Affinity.Resources.StringTable.PrintDocumentDialog_Title, name);
        DataContext = new PrintDocumentDialogModel();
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
