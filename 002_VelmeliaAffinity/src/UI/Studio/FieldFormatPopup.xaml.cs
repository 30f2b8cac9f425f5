using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The popup content in which the fields page edits the format of a field; its data context
    /// is the field's format model.
    /// </summary>
    public partial class FieldFormatPopup : UserControl
    {
        public FieldFormatPopup()
        {
            InitializeComponent();
        }
    }
}
