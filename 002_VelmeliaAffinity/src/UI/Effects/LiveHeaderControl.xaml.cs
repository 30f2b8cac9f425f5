/*
 * Header buttons for a live effect panel: each click handler reads the DataContext as an
 * EffectToolPanelDataSource, calls its matching merge, delete or reset method, then raises this
 * control's own event, so listeners hear of the action only after the data source has handled it.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for LiveHeaderControl.xaml
    /// </summary>
    public partial class LiveHeaderControl : Grid
    {
        /// <summary>
        /// Raised with empty event arguments after the data source call returns; the
        /// null-conditional invoke skips raising when nobody has subscribed.
        /// </summary>
        public event EventHandler Merged;
        public event EventHandler Deleted;
        public event EventHandler Reset;
        
        public LiveHeaderControl()
        {
            InitializeComponent();
        }

        private void MergeButton_Click(object sender, RoutedEventArgs e)
        {
            EffectToolPanelDataSource dataSource = (EffectToolPanelDataSource) DataContext;
            dataSource.OnMerge();
            Merged?.Invoke(this, EventArgs.Empty);
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            EffectToolPanelDataSource dataSource = (EffectToolPanelDataSource)DataContext;
            dataSource.OnDelete();
            Deleted?.Invoke(this, EventArgs.Empty);
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            EffectToolPanelDataSource dataSource = (EffectToolPanelDataSource)DataContext;
            dataSource.OnReset();
            Reset?.Invoke(this, EventArgs.Empty);
        }
    }
}
