/*
 * Shows brand kits through BrandKitPageDataSource, which it sets as DataContext. View toggles
 * (list mode, labels, expanded vector layers) are kept in the shared BrandKitSettings, and the
 * background brush is built from the UI schemes. While visible, the page listens for scheme
 * changes, registers as a drop target with the window service and connects the data source; hiding
 * undoes all three. As a drop target, Contains checks whether a screen point is on the page and
 * not under a floating window, and a committed selection drag exports the selection to the brand
 * kit. TemplateSelector picks overlay templates by availability value, and SwatchesListBox applies
 * a released swatch through the enclosing page's data source.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Resources.Schemes;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Windows.Data;
using Velmelia.Windows.DragDrop.Utilities;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for BrandKitsPage.xaml
    /// </summary>
    public partial class BrandKitsPage : Border, Velmelia.Windows.UI.Studio.Controls.IStudioContextMenu, IDocumentViewDropTarget, INotifyPropertyChanged, IDisposable
    {
        private BrandKitPageDataSource m_dataSource;
        public BrandKitPageDataSource DataSource
        {
            get
            {
                return m_dataSource;
            }
            private set
            {
                m_dataSource = value;
            }
        }

        /// <summary>
        /// Set through the drop-target begin and end calls; the change is raised so bindings can
        /// show drop feedback.
        /// </summary>
        private bool m_isInDrag;
        public bool IsInDrag
        {
            get { return m_isInDrag; }
            set
            {
                if (m_isInDrag != value)
                {
                    m_isInDrag = value;
                    OnPropertyChanged("IsInDrag");
                }
            }
        }

        /// <summary>
        /// Each read builds a new command that flips IsListMode.
        /// </summary>
        public DelegateCommand ShowAsListCommand
        {
            get
            {
                return new DelegateCommand((e) =>
                {
                    IsListMode = !IsListMode;
                });
            }
        }

        /// <summary>
        /// Not stored on the page: it reads and writes the shared BrandKitSettings object, and only
        /// the setter raises the change.
        /// </summary>
        public bool IsListMode
        {
            get
            {
                BrandKitSettings settings = Velmelia.Interop.Persona.Application.Current.GetSettings<BrandKitSettings>();
                return settings.ListMode;
            }

            set
            {
                BrandKitSettings settings = Velmelia.Interop.Persona.Application.Current.GetSettings<BrandKitSettings>();
                if (settings.ListMode != value)
                {
                    settings.ListMode = value;
                    OnPropertyChanged("IsListMode");
                }
            }
        }

        /// <summary>
        /// The labels toggle is disabled in list mode, while the ShowLabels value itself is kept.
        /// </summary>
        private bool CanShowLabels(object parameter)
        {
            return !IsListMode;
        }

        public DelegateCommand ShowLabelsCommand
        {
            get
            {
                return new DelegateCommand((e) =>
                {
                    ShowLabels = !ShowLabels;
                }, CanShowLabels);
            }
        }

        public bool ShowLabels
        {
            get
            {
                BrandKitSettings settings = Velmelia.Interop.Persona.Application.Current.GetSettings<BrandKitSettings>();
                return settings.ShowLabels;
            }

            set
            {
                BrandKitSettings settings = Velmelia.Interop.Persona.Application.Current.GetSettings<BrandKitSettings>();
                if (settings.ShowLabels != value)
                {
                    settings.ShowLabels = value;
                    OnPropertyChanged("ShowLabels");
                }
            }
        }

        /// <summary>
        /// Also raises BackgroundType and BackgroundBrush, because BackgroundBrush returns the
        /// checkerboard whenever this is true.
        /// </summary>
        private bool m_checkerboardBackground;
        public bool IsCheckerboardBackground
        {
            get
            {
                return m_checkerboardBackground;
            }
            set
            {
                if (m_checkerboardBackground != value)
                {
                    m_checkerboardBackground = value;
                    OnPropertyChanged("BackgroundType");
                    OnPropertyChanged("BackgroundBrush");
                    OnPropertyChanged("IsCheckerboardBackground");
                }
            }
        }

        /// <summary>
        /// Auto means follow the active UI scheme.
        /// </summary>
        private BackgroundType m_backgroundType = BackgroundType.Auto;

        public BackgroundType BackgroundType
        {
            get
            {
                 return  m_backgroundType;
            }
            set
            {
                if (m_backgroundType != value)
                {
                    m_backgroundType = value;
                    OnPropertyChanged("BackgroundType");
                }
            }
        }

        /// <summary>
        /// The checkerboard takes precedence. Otherwise Dark, or Auto while the dark scheme is
        /// active, uses the dark scheme's PanelBackground, and the light case mirrors it. Any other
        /// combination, such as Auto with a different active scheme, gives Transparent. The
        /// BackgroundType setter does not raise this property, so callers that change the type
        /// raise it themselves.
        /// </summary>
        public Brush BackgroundBrush
        {
            get
            {
                if (IsCheckerboardBackground)
                {
                    return CheckerboardBrush;
                }

                var schemeService = Velmelia.Interop.Persona.Application.Current.GetService<ISchemeService>();

                // Example: Auto while the dark scheme is active takes the dark scheme's
                // PanelBackground entry.
                if (BackgroundType == BackgroundType.Dark || (BackgroundType == BackgroundType.Auto && schemeService.ActiveScheme.SchemeName == UserInterfaceSettings.DarkSchemeId))
                {
                    var scheme = schemeService.Get(UserInterfaceSettings.DarkSchemeId);

                    var entry = scheme.GetEntry("PanelBackground");
                    uint color = entry.GetBackground(scheme);
                    
                    return new SolidColorBrush(ToColorFromRgba(color));
                }
                if (BackgroundType == BackgroundType.Light || (BackgroundType == BackgroundType.Auto && Velmelia.Interop.Persona.Application.Current.GetService<ISchemeService>().ActiveScheme.SchemeName == UserInterfaceSettings.LightSchemeId))
                {
                    var scheme = schemeService.Get(UserInterfaceSettings.LightSchemeId);

                    var entry = scheme.GetEntry("PanelBackground");
                    uint color = entry.GetBackground(scheme);

                    return new SolidColorBrush(ToColorFromRgba(color));
                }
                return Brushes.Transparent;
            }
        }

        /// <summary>
        /// Takes alpha from bits 24–31, red from bits 0–7, green from bits 8–15 and blue from bits
        /// 16–23. For 0xFF0000FF this gives A=255, R=255, G=0, B=0, which is opaque red.
        /// </summary>
        private Color ToColorFromRgba(uint colorValue)
        {
            return Color.FromArgb((byte)(colorValue >> 24), (byte)(colorValue), (byte)(colorValue >> 8), (byte)(colorValue >> 16));
        }

        /// <summary>
        /// Uses the same dark test as BackgroundBrush to pick the dark checkerboard; the light type
        /// and every other case get the regular checkerboard.
        /// </summary>
        private Brush CheckerboardBrush
        {
            get
            {
                if (BackgroundType == BackgroundType.Dark ||(BackgroundType == BackgroundType.Auto && Velmelia.Interop.Persona.Application.Current.GetService<ISchemeService>().ActiveScheme.SchemeName == UserInterfaceSettings.DarkSchemeId))
                {
                    return (System.Windows.Media.Brush)Velmelia.Interop.Persona.Application.Current.FindResource("Brush_CheckerboardDark");
                }
                return (System.Windows.Media.Brush)Velmelia.Interop.Persona.Application.Current.FindResource("Brush_Checkerboard");
            }
        }


        public DelegateCommand ExpandVectorLayersCommand
        {
            get
            {
                return new DelegateCommand((e) =>
                {
                    ExpandVectorLayers = !ExpandVectorLayers;
                });
            }
        }

        /// <summary>
        /// The setter tells the cloud service the old and new values before storing the new one,
        /// then saves the settings. It has no equality check, so it notifies and saves even when
        /// the value is unchanged.
        /// </summary>
        public bool ExpandVectorLayers
        {
            get
            {
                var settings = Application.Current.GetSettings<BrandKitSettings>();
                return settings.ExpandVectorLayers;
            }

            set
            {
                var settings = Application.Current.GetSettings<BrandKitSettings>();
                var oldValue = settings.ExpandVectorLayers;
                var cloudService = Application.Current.GetService<Interop.Persona.Services.CloudServicesService>();
                var settingsService = Application.Current.GetService<ISettingsService>();
                cloudService.OnBrandKitExpandVectorLayersSettingChanged(oldValue, value);
                settings.ExpandVectorLayers = value;
                settingsService.Save(settings);
                OnPropertyChanged("ExpandVectorLayers");
            }
        }

        #region OnPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion

        /// <summary>
        /// Each read returns a new handler.
        /// </summary>
        public DefaultSwatchesDragHandler DefaultDragHandler
        {
            get
            {
                return new DefaultSwatchesDragHandler();
            }
        }

        /// <summary>
        /// DataSource is assigned before DataContext, so the bindings see the data source.
        /// </summary>
        public BrandKitsPage()
        {
            InitializeComponent();

            DataSource = new BrandKitPageDataSource();
            DataContext = m_dataSource;

            this.IsVisibleChanged += BrandKitsPage_IsVisibleChanged;

            fontList.SelectionChanged += FontList_SelectionChanged;
        }

        /// <summary>
        /// Runs the select-font command only when exactly one item was added. That item must be a
        /// TreeNode, and its Item is the command parameter; a change that adds several items runs
        /// nothing.
        /// </summary>
        private void FontList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 1)
            {
                CommandHelper.ExecuteCommand(DataSource.SelectFontCommand, this, (e.AddedItems[0] as TreeControl.TreeNode).Item);
            }
        }

        /// <summary>
        /// Called when the element is shown or hidden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrandKitsPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Subscribing and unsubscribing must stay paired here; without the matching removal,
            // the scheme handler and the drop-target registration would build up on each show.
            if (IsVisible)
            {
                var ss = Interop.Persona.Application.Current.GetService<ISchemeService>();
                ss.SchemeChanged += Ss_SchemeChanged;
                Velmelia.Interop.Persona.Application.Current.GetService<IWindowService>().RegisterDropTarget(this);
                DataSource.Connect();

            }
            else
            {
                var ss = Interop.Persona.Application.Current.GetService<ISchemeService>();
                ss.SchemeChanged -= Ss_SchemeChanged;
                Velmelia.Interop.Persona.Application.Current.GetService<IWindowService>().UnregisterDropTarget(this);
                DataSource.Disconnect();
            }
        }

        private void Ss_SchemeChanged(object sender, EventArgs e)
        {
            //The scheme has changed, so we need to set the background of the content and update the brush
            OnPropertyChanged("BackgroundType");
            // Re-raising these makes an Auto background pick up the new scheme's colours.
            OnPropertyChanged("BackgroundBrush");
            OnPropertyChanged("IsCheckerboardBackground");
        }

        public DelegateCommand ToggleCheckerboardCommand
        {
            get
            {
                return new DelegateCommand((p) =>
                {
                    IsCheckerboardBackground = !IsCheckerboardBackground;
                });
            }
        }

        /// <summary>
        /// The parameter must be a BackgroundType. BackgroundBrush is raised here because the
        /// BackgroundType setter only raises BackgroundType.
        /// </summary>
        public DelegateCommand SetBackgroundCommand
        {
            get
            {
                return new DelegateCommand((p) =>
                {
                    BackgroundType = (BackgroundType)p;
                    OnPropertyChanged("BackgroundType");
                    OnPropertyChanged("BackgroundBrush");
                    OnPropertyChanged("IsCheckerboardBackground");
                });
            }
        }

        public ContextMenu GetContextMenu()
        {
            return (ContextMenu)Resources["ContextMenu"];
        }

        /// <summary>
        /// Returns false when no image category is selected or its Index is -1. The page rectangle
        /// starts at the page's top-left in screen pixels, and its size is DesiredSize scaled by
        /// the DPI; a 300×200 page at 150% covers 450×300 pixels. Inside that rectangle, it walks
        /// the chain of windows from GetWindow starting at this page's window, and returns false if
        /// a floating window known to PageManager contains the point.
        /// </summary>
        public bool Contains(Point pos)
        {
            if (m_dataSource.SelectedImageCategory == null || m_dataSource.SelectedImageCategory.Index == -1)
            {
                return false;
            }
            //First, make sure that the mouse pointer is within this page's rect
            Point thisPoint = new Point(0, 0);
            thisPoint = PointToScreen(thisPoint);
            var dpi = VisualTreeHelper.GetDpi(this);
            var thisPointActual = new System.Windows.Point(DesiredSize.Width * dpi.DpiScaleX, DesiredSize.Height * dpi.DpiScaleY);

            Rect thisRect = new Rect(thisPoint.X, thisPoint.Y, thisPointActual.X, thisPointActual.Y);
            if (thisRect.Contains(pos))
            {
                Velmelia.Windows.RECT floatingRect = new Velmelia.Windows.RECT();
                System.Windows.Interop.HwndSource hwndSource1 = (PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource);
                IntPtr window = hwndSource1.Handle;

                while (window != IntPtr.Zero)
                {
                    if (Velmelia.Windows.UI.Studio.PageManager.Instance.FloatingWindowManager.ContainsFloatingHandle(window))
                    {
                        Velmelia.Windows.Win32Methods.GetWindowRect(window, ref floatingRect);
                        if (floatingRect.WPFRectValue.Contains(pos))
                        {
                            return false;
                        }
                    }
                    // Get next zorder window
                    window = Velmelia.Windows.Win32Methods.GetWindow(window, 3);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only sets IsInDrag; the source and point are not used.
        /// </summary>
        public void OnBeginSelectionDrag(UIElement source, Point p)
        {
            IsInDrag = true;
        }

        public void OnSelectionDrag()
        {
        }

        /// <summary>
        /// Always clears IsInDrag; the selection is exported only when the drag is committed.
        /// </summary>
        public void OnEndSelectionDrag(UIElement source, bool commit)
        {
            IsInDrag = false;
            if (commit)
            {
                m_dataSource.ExportSelectionToBrandKit();
            }
        }

        #region IDisposable
        /// <summary>
        /// Destructor, calls dispose
        /// </summary>
        ~BrandKitsPage()
        {
            Dispose(false);
        }

        /// <summary>
        /// Checks if we've been disposed
        /// </summary>
        public bool IsDisposed { get; set; }

        /// <summary>
        /// Release all resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release all resources
        /// </summary>
        /// <param name="disposing">True if managed resources should be released</param>
        void Dispose(bool disposing)
        {
            // IsDisposed is set in finally, so it becomes true even if DataSource.Dispose throws
            // and later calls do nothing. The finalizer path skips DataSource.
            if (!IsDisposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Dispose managed resources
                        DataSource.Dispose();
                    }
                }
                finally
                {
                    IsDisposed = true;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Casts the item to BrandKitSelectorAvailability and looks up the resource whose key is
    /// OverlayTemplate_ followed by the value's text.
    /// </summary>
    public class TemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            Velmelia.Interop.Persona.Data.BrandKitSelectorAvailability available = (Velmelia.Interop.Persona.Data.BrandKitSelectorAvailability)item;

            return GetDataTemplate(container as FrameworkElement, String.Format("OverlayTemplate_{0}", available));
        }

        /// <summary>
        /// FindResource throws when the key is missing; the empty catch turns that into a null
        /// template.
        /// </summary>
        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            if (control == null)
            {
                return null;
            }


            object template = null;
            try
            {
                if (resourceName != null)
                {
                    template = control.FindResource(resourceName);
                }
            }
            catch (Exception)
            {
            }

            return template as DataTemplate;
        }
    }


    public class SwatchesListBox : ListBox
    {

        /// <summary>
        /// Releasing the left button over an item whose data is a SwatchPaletteItem applies it
        /// through the enclosing BrandKitsPage's data source. The base handler runs in every case.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            var item = ((DependencyObject)e.OriginalSource).FindVisualAncestorOfType<ListBoxItem>();
            if (item != null)
            {
                SwatchPaletteItem swatchPaletteItem = item.DataContext as SwatchPaletteItem;
                if (swatchPaletteItem != null)
                {
                    var brandKitPage = this.FindVisualAncestorOfType<BrandKitsPage>();
                    if (brandKitPage != null)
                    {
                        var brandPageDataSource = brandKitPage.DataContext as BrandKitPageDataSource;
                        brandPageDataSource.ApplySwatchPaletteItem(swatchPaletteItem);
                    }
                }
            }
            
            base.OnMouseLeftButtonUp(e);
        }
    }
}
