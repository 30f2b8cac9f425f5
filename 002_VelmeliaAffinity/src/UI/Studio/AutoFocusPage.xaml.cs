/*
 * Binds the page to a fresh AutoFocusPageDataSource each time it becomes visible, and disposes and
 * drops it when hidden, so the source exists only while the page is shown, held in DataContext.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for AutoFocusPage.xaml
    /// </summary>
    public partial class AutoFocusPage
    {
        public AutoFocusPage()
        {
            InitializeComponent();

            IsVisibleChanged += Page_IsVisibleChanged;
        }

        private void Page_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                // A new instance on every show, updated at once so bindings start from current
                // data.
                DataSource = new AutoFocusPageDataSource();
                DataSource.Update();
            }
            else
            {
                DataSource.Dispose();

                DataSource = null;
            }
        }

        /// <summary>
        /// Backed by DataContext so XAML bindings resolve against it.
        /// </summary>
        private AutoFocusPageDataSource DataSource
        {
            get { return (AutoFocusPageDataSource)DataContext; }
            set { DataContext = value; }
        }
    }
}
