using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for SyncStudiosDialog.xaml
    /// </summary>
    public partial class SyncStudiosDialog : AffinityDialog
    {
        public SyncStudiosDataSource DataSource
        {
            // Null when the DataContext is not a SyncStudiosDataSource; the handlers below assume
            // it is one.
            get { return DataContext as SyncStudiosDataSource; }
            private set { DataContext = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataSource"></param>
        public SyncStudiosDialog(SyncStudiosDataSource dataSource)
        {
            InitializeComponent();
            DataSource = dataSource;
            Loaded += SyncStudiosDialog_Loaded;
        }

        private void SyncStudiosDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on Loaded and removed once a close goes ahead, so the data source can close
            // the dialog only while it is shown.
            DataSource.RequestClose += OnRequestClose;
        }

        /// <summary>
        /// A close that the base cancels (to ask the data source) keeps the handler for its answer.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel)
            {
                DataSource.RequestClose -= OnRequestClose;
            }
        }

        #region Cancel Button
        /// <summary>
        /// Attempts to cancel the dialog.
        /// </summary>
        /// <returns>Whether cancelling was successful.</returns>
        protected override bool PerformCancel()
        {
            // Returning false keeps the window open; closing happens only when the data source
            // raises RequestClose.
            return false; // so the dialog remains open until handled by the data source
        }

        /// <summary>
        /// Passes the cancellation on to the data source.
        /// </summary>
        protected override void CloseWindow()
        {
            // Closing the window asks the data source to cancel, and the data source then decides
            // when the dialog actually closes.
            DataSource.Cancel();
        }

        /// <summary>
        /// Passes the cancel button action on to the data source.
        /// </summary>
        protected override void OnCancelButtonExecute(object param)
        {
            DataSource.Cancel();
        }
        #endregion
    }
}
