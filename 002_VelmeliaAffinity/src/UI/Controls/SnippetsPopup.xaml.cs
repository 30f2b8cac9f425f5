/*
 * Hosts a presets panel that builds a new PresetsPopupDataSource each time it becomes visible and
 * disposes of it when hidden. StaysOpen is bound two-way to that source's LockOpen, so a change on
 * either side reaches the other. Its change callback passes the value to the enclosing
 * FrameworkPopup and moves the popup's native window in the z-order. DataSource raises
 * PropertyChanged, so bindings on it follow each new instance.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using Velmelia.Windows.UI;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class ToolPresetsControl : UserControl, INotifyPropertyChanged
    {
        private PresetsPopupDataSource _dataSource;

        /// <summary>
        /// Defaults to false and binds two-way by default, so a binding set without a mode still
        /// writes back to its source.
        /// </summary>
        public static DependencyProperty StaysOpenProperty = DependencyProperty.Register("StaysOpen", typeof(bool), typeof(ToolPresetsControl),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, StaysOpenChanged));

        /// <summary>
        /// Runs on every value change, including changes arriving from the LockOpen binding. It
        /// does nothing when the control is not inside a FrameworkPopup. When the popup's child has
        /// an HwndSource, that window is placed not-topmost while the popup stays open, and topmost
        /// otherwise.
        /// </summary>
        private static void StaysOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var popup = d.FindVisualAncestorOfType<FrameworkPopup>();
            if (popup != null)
            {
                popup.StaysOpen = (bool)e.NewValue;

                if (System.Windows.PresentationSource.FromVisual(popup.Child) is System.Windows.Interop.HwndSource source)
                {
                    Velmelia.Windows.Win32Methods.SetWindowPos(source.Handle, popup.StaysOpen ? Velmelia.Windows.Win32Methods.HWND_NOTOPMOST : Velmelia.Windows.Win32Methods.HWND_TOPMOST,
                                                            0, 0, 0, 0,
                                                            0x0213);
                }
            }
        }

        public bool StaysOpen
        {
            get { return (bool)GetValue(StaysOpenProperty); }
            set { SetValue(StaysOpenProperty, value); }
        }

        public PresetsPopupDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
            private set
            {
                // Comparing references keeps PropertyChanged from firing when the same instance is
                // assigned again.
                if (_dataSource != value)
                {
                    _dataSource = value;

                    OnPropertyChanged(nameof(DataSource));
                }
            }
        }

        public ToolPresetsControl()
        {
            this.InitializeComponent();

            this.IsVisibleChanged += this.ToolPresetsControl_IsVisibleChanged;
        }

        /// <summary>
        /// Runs on both show and hide, so each showing gets its own data source and each hide
        /// releases it.
        /// </summary>
        private void ToolPresetsControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                DataSource = new PresetsPopupDataSource(Application.Current);
                // Binding StaysOpen to LockOpen makes the popup's open behavior and the lock flag
                // follow each other for this instance.
                BindingHelper.BindToSource(this, StaysOpenProperty, DataSource, nameof(DataSource.LockOpen), System.Windows.Data.BindingMode.TwoWay);
                DataSource.Init();
                return;
            }

            ((Velmelia.Interop.Persona.Data.PresetsBase)DataSource).Dispose();
            DataSource = null;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler? PropertyChanged;
        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
        #endregion
    }
}
