/*
 * A popup control for font variations that uses itself as its DataContext. Each time it becomes
 * visible it makes sure it has a FontVariationsPopupDataSource, creating and initializing one
 * against the current Application if none was supplied. It then binds StaysOpen two-way to that
 * source's LockOpen. Every change to StaysOpen is pushed to the enclosing FrameworkPopup, so
 * LockOpen ends up steering whether the popup stays open. When the control is hidden, a source it
 * created itself is disposed and cleared, while a source supplied from outside is left untouched.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Windows;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for FontVariationsControl.xaml
    /// </summary>
    public partial class FontVariationsControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// StaysOpen defaults to false and binds two-way by default, and its change callback
        /// forwards each new value to the hosting popup.
        /// </summary>
        public static DependencyProperty StaysOpenProperty =
            DependencyProperty.Register("StaysOpen", typeof (bool), typeof (FontVariationsControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    StaysOpenChanged));
        
        private static void StaysOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The popup is looked up when the value changes rather than cached, so outside a
            // FrameworkPopup a change only updates this property.
            var popup = d.FindVisualAncestorOfType<FrameworkPopup>();
            if (popup != null)
            {
                popup.StaysOpen = (bool) e.NewValue;
            }
        }

        public bool StaysOpen
        {
            get { return (bool) GetValue(StaysOpenProperty); }
            set { SetValue(StaysOpenProperty, value); }
        }
        
        public static DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(FontVariationsPopupDataSource), typeof(FontVariationsControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, DataSourceChanged));
        
        
        private static void DataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        public FontVariationsPopupDataSource DataSource
        {
            get { return (FontVariationsPopupDataSource) GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        
        /// <summary>
        /// True only while DataSource was created by the visibility handler, which marks that this
        /// control owns it and must dispose it when hidden.
        /// </summary>
        private bool _localDataSource;

        public FontVariationsControl()
        {
            InitializeComponent();

            // With itself as DataContext, XAML bindings resolve against the control's own
            // properties such as DataSource and StaysOpen.
            DataContext = this;
            IsVisibleChanged += FontVariationsControl_IsVisibleChanged;
        }

        private void FontVariationsControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                // Reset first so that a source assigned from outside, for example by binding, is
                // never treated as owned.
                _localDataSource = false;
                if (DataSource == null)
                {
                    _localDataSource = true;
                    DataSource = new FontVariationsPopupDataSource(Application.Current);
                    DataSource.Init();
                }

                // The binding is made again on every show, so StaysOpen follows whichever source
                // is current at that time.
                this.BindToSource(StaysOpenProperty, DataSource, nameof(FontVariationsPopupDataSource.LockOpen),
                    System.Windows.Data.BindingMode.TwoWay);

            }
            else
            {
                if (_localDataSource)
                {
                    DataSource.Dispose();
                    // Clearing DataSource means the next show creates and initializes a fresh
                    // source.
                    DataSource = null;
                    _localDataSource = false;
                }
            }
        }


        #region INotify
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
        #endregion
    }
}
