using Velmelia.Interop.Persona;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// Interaction logic for AddIndexCrossReferenceDialog.xaml.
    /// </summary>
    public partial class AddIndexCrossReferenceDialog : IndexDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddIndexCrossReferenceDialog"/> class.
        /// </summary>
        public AddIndexCrossReferenceDialog()
        {
            // All behaviour beyond the XAML comes from IndexDialog.
            InitializeComponent();
        }
    }
}
