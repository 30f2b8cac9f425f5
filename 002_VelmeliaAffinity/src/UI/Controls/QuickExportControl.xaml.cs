/*
 * User control for a quick export popup. The constructor builds a QuickExportDataSource from a
 * null string list, starts it dormant, sets saving to Downloads and shares it with a
 * QuickExportPage. Opening through IsOpen wakes the data source with OnUIVisible, and closing puts
 * it back with OnUIDormant. Visibility changes pass IsVisible to InstallNotifications.
 */
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for QuickExportControl.xaml
    /// </summary>
    public partial class QuickExportControl : UserControl
    {
        /// <summary>
        /// Popup's IsOpen property is reused with this class added as owner, so every change of the
        /// value reaches IsOpenChanged.
        /// </summary>
        public static DependencyProperty IsOpenProperty = Popup.IsOpenProperty.AddOwner(typeof(QuickExportControl), new FrameworkPropertyMetadata(IsOpenChanged));

        private static void IsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (QuickExportControl)d;
            control.OnIsOpenChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the popup is open.
        /// </summary>
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        /// <summary>
        /// Gets the data source for this export control.
        /// </summary>
        public QuickExportDataSource DataSource
        {
            get { return (QuickExportDataSource)DataContext; }
            private set { DataContext = value; }
        }

        private QuickExportPage m_page;

        /// <summary>
        /// Gets the page.
        /// </summary>
        public QuickExportPage Page
        {
            get { return m_page; }
            private set { m_page = value; }
        }

        public QuickExportControl()
        {
            InitializeComponent();

            // The cast makes the null argument pick the IEnumerable<string> constructor overload.
            DataSource = new QuickExportDataSource((IEnumerable<string>)null);
            // Starting dormant matches IsOpen starting false, so the first open is a false-to-true
            // change that calls OnUIVisible.
            DataSource.OnUIDormant();
            DataSource.ExportTitleToShowFormat = true;
            DataSource.SaveLocation = QuickExportDataSource.SaveLocationType.Downloads;

            Page = new QuickExportPage(DataSource);

            IsVisibleChanged += QuickExportControl_IsVisibleChanged;
        }

        private void QuickExportControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DataSource.InstallNotifications(IsVisible);
        }

        private void OnIsOpenChanged(bool oldValue, bool newValue)
        {
            // ExportTitleToShowFormat takes the old open state: false while opening, true while
            // closing.
            DataSource.ExportTitleToShowFormat = oldValue;
            // The callback only runs when the value changes, so each call is either an open or a
            // close transition.
            if (!oldValue & newValue)
            {
                DataSource.OnUIVisible();
            }
            else if (oldValue && !newValue)
            {
                DataSource.OnUIDormant();
            }
        }
    }
}
