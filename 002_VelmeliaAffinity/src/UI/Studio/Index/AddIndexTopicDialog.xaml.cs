using Velmelia.Interop.Persona;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// Interaction logic for AddIndexTopicDialog.xaml
    /// </summary>
    public partial class AddIndexTopicDialog : IndexDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddIndexTopicDialog"/> class.
        /// </summary>
        public AddIndexTopicDialog()
        {
            // Adds nothing beyond the XAML and the shared IndexDialog behaviour.
            InitializeComponent();
        }
    }
}
