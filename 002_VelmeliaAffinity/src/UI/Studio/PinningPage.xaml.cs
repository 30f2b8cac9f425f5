/*
 * Creates one PinningDataSource for the page's whole lifetime, built from the running Application
 * cast to the interop service provider, and holds it as the DataContext. Visibility changes then
 * only register notifications when the page shows and unregister them when it hides, instead of
 * replacing the source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for the top-level pinning page
    /// </summary>
    public partial class PinningPage : Border
    {
        public PinningPage()
        {
            InitializeComponent();

            DataSource = new PinningDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);

            IsVisibleChanged += PinToStoryPage_IsVisibleChanged;
        }

        private void PinToStoryPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The getter casts DataContext, so this is null if the context was cleared elsewhere.
            if (DataSource != null)
            {
                if (IsVisible)
                {
                    DataSource.RegisterNotifications();
                }
                else
                {
                    DataSource.UnregisterNotifications();
                }
            }
        }

        /// <summary>
        /// Readable by callers but set only by the constructor.
        /// </summary>
        public PinningDataSource DataSource
        {
            get { return (PinningDataSource)DataContext; }
            private set { DataContext = value; }
        }

    }
}
