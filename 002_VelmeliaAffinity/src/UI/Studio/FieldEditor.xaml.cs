using Velmelia.Affinity.Resources;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The dialog in which the fields page edits the format of a field whose formatter is modal;
    /// the field's format model is its data context, its reflected items laid out above the buttons,
    /// and its dismiss request closes the dialog.
    /// </summary>
    public partial class FieldEditor : AffinityDialog
    {
        public FieldEditor(FieldFormatViewModel formatModel)
        {
            InitializeComponent();
            Title = StringTable.FieldEditor_Title;
            DataContext = formatModel;
            formatModel.DismissHandler += OnRequestClose;
            Layout.Children.Add(ReflectedLayoutDialog.CreateLayout());
        }
    }
}
