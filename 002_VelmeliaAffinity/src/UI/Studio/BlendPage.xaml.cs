/*
 * Hosts a blend page whose data context is a BlendPageDataSource, created in the constructor and
 * told on each visibility change whether the page is shown. Disposing the page disposes that data
 * source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for BlendPage.xaml
    /// </summary>
    public partial class BlendPage : Border, IDisposable
    {
        public BlendPageDataSource DataSource => (BlendPageDataSource)DataContext;

        public BlendPage()
        {
            InitializeComponent();

            DataContext = new BlendPageDataSource();
            // Passes true when the page becomes visible and false when it is hidden, so
            // notifications follow what the user can see.
            IsVisibleChanged += (sender, e) => DataSource.InstallNotifications(IsVisible);
        }

        ~BlendPage()
        {
            // The finalizer passes false, so it never touches the data source and only marks the
            // page disposed.
            Dispose(false);
        }

        #region IDisposable
        public bool IsDisposed { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Later calls return at once, so the data source is disposed at most once.
            if(IsDisposed)
                return;

            try
            {
                if(disposing)
                {
                    ((Velmelia.Interop.Persona.Data.DataSource)DataSource).Dispose();
                }
            }
            finally
            {
                // This is set in finally, so a dispose that throws still counts as done and is not
                // retried.
                IsDisposed = true;
            }
        }
        #endregion
    }
}
