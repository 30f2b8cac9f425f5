using Velmelia.Affinity.Resources;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The dialog in which the fields page edits the format of a field whose formatter is modal;
    /// the field is its data context.
    /// </summary>
    public partial class FieldEditor : AffinityDialog
    {
        public FieldEditor(FieldViewModel field)
        {
            InitializeComponent();
            Title = StringTable.FieldEditor_Title;
            DataContext = field;
        }
    }
}
