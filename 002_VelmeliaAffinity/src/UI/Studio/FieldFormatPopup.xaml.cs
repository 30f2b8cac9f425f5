using System.Windows.Controls;
using Velmelia.Affinity.UI.Dialogs;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The popup content in which the fields page edits the format of a field; its data context
    /// is the field's format model, whose reflected items it lays out.
    /// </summary>
    public partial class FieldFormatPopup : UserControl
    {
        public FieldFormatPopup()
        {
            InitializeComponent();
            Content = ReflectedLayoutDialog.CreateLayout();
        }
    }
}
