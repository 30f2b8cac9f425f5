/*
 * Border whose data context is a DocumentDetailsDataSource created in the constructor. Every
 * visibility change calls InstallNotifications with the new IsVisible, so the source is told
 * whether the control is shown.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for DocumentDetails.xaml
    /// </summary>
    public partial class DocumentDetails : Border
    {
        /// <summary>
        /// Typed view of DataContext. The getter throws if DataContext is later set to another
        /// type.
        /// </summary>
        private DocumentDetailsDataSource DataSource
        {
            get { return (DocumentDetailsDataSource)DataContext; }
            set { DataContext = value; }
        }

        public DocumentDetails()
        {
            InitializeComponent();

            DataSource = new DocumentDetailsDataSource();

            IsVisibleChanged += QuickExportControl_IsVisibleChanged;
        }

        private void QuickExportControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DataSource.InstallNotifications(IsVisible);
        }
    }
}
