/*
 * Builds the baseline grid manager dialog, creating its data source from the running application
 * as the service provider and binding the dialog's XAML to it through the data context.
 */
using System;
using System.Windows;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for BaselineGridManagerDialog.xaml
    /// </summary>
    public partial class BaselineGridManagerDialog : AffinityDialog
    {
        public BaselineGridManagerDataSource DataSource { get; private set; }

        public BaselineGridManagerDialog()
        {
            InitializeComponent();

            // The cast throws an InvalidCastException unless the current application implements
            // the service provider interface.
            DataSource = new BaselineGridManagerDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            DataContext = DataSource;
        }
    }
}
