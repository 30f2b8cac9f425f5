/*
 * Binds a quick-adjustments page to a view model that mirrors the adjustment values of the current
 * document view's tool. The page subscribes the view model to document, selection, tool and
 * tool-parameter notifications only while it is visible, and each notification reloads every value
 * through UpdateFromTool. Values are cached on a display scale (percent, degrees, some signs
 * flipped), and property setters convert them back before writing to the tool, so the read and
 * write conversions must stay inverse. Reset and auto commands change the tool first and then
 * reload the cache.
 */
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.UI;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for QuickAdjustmentsPage.xaml
    /// </summary>
    public partial class QuickAdjustmentsPage : IStudioContextMenu
    {
        public QuickAdjustmentsPageViewModel DataSource
        {
            // Casts DataContext on each read; it throws InvalidCastException if DataContext is
            // replaced by another type and returns null if DataContext is null.
            get { return ((QuickAdjustmentsPageViewModel)DataContext); }
        }

        public QuickAdjustmentsPage()
        {
            InitializeComponent();

            DataContext = new QuickAdjustmentsPageViewModel();

            // Handlers are attached when the page becomes visible and detached when it hides, so a
            // hidden page receives no notifications; becoming visible also reloads values that may
            // have changed meanwhile.
            IsVisibleChanged += (sender, e) =>
            {
                ((QuickAdjustmentsPageViewModel)DataContext).InstallNotifications(IsVisible);
            };
        }
        /// <summary>
        /// Specify any additional menu items
        /// </summary>
        public ContextMenu GetContextMenu()
        {
            // Builds a new menu on each call with one reset item; the command is created here
            // rather than reusing ResetCommand, and since CanReset always returns true the item is
            // always enabled.
            ContextMenu menu = new ContextMenu();
            // FindResource throws if the key is not found; the as cast leaves the style null when
            // the resource is of another type.
            Style menuItemStyle = Application.Current.FindResource("ContextMenuItemStyle") as Style;
            menu.Items.Add(new MenuItem() {
                Header = StringTable.QuickAdjustment_ResetTooltip,
                Command = new DelegateCommand(DataSource.OnReset, DataSource.CanReset),
                Style = menuItemStyle
            });
            return menu;
        }
    }

    public class QuickAdjustmentsPageViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Created once in the constructor and read through DataSource; every getter and setter
        /// forwards to it together with the current tool.
        /// </summary>
        private Velmelia.Interop.Persona.Data.QuickAdjustmentsDataSource m_dataSource = null;

        public Velmelia.Interop.Persona.Data.QuickAdjustmentsDataSource DataSource { get { return m_dataSource; } }

        public QuickAdjustmentsPageViewModel()
        {
            m_dataSource = new Velmelia.Interop.Persona.Data.QuickAdjustmentsDataSource();

            // Every command shares CanReset as its can-execute check.
            ResetCommand = new DelegateCommand(this.OnReset, this.CanReset);
            ResetExposure = new DelegateCommand(this.OnExposureReset, this.CanReset);
            ResetBrightness = new DelegateCommand(this.OnBrightnessReset, this.CanReset);
            ResetContrast = new DelegateCommand(this.OnContrastReset, this.CanReset);
            ResetShadows = new DelegateCommand(this.OnShadowsReset, this.CanReset);
            ResetHighlights = new DelegateCommand(this.OnHighlightsReset, this.CanReset);
            ResetHue = new DelegateCommand(this.OnHueReset, this.CanReset);
            ResetSaturation = new DelegateCommand(this.OnSaturationReset, this.CanReset);
            ResetWhiteBalanceTemperature = new DelegateCommand(this.OnWhiteBalanceTemperatureReset, this.CanReset);
            ResetWhiteBalanceTint = new DelegateCommand(this.OnWhiteBalanceTintReset, this.CanReset);
            ResetSharpness = new DelegateCommand(this.OnSharpnessReset, this.CanReset);
            ResetClarity = new DelegateCommand(this.OnClarityReset, this.CanReset);
            
            AutoLevels = new DelegateCommand(OnAutoLevels, this.CanReset);
            AutoContrast = new DelegateCommand(OnAutoContrast, this.CanReset);
            AutoColours = new DelegateCommand(OnAutoColours, this.CanReset);
            AutoWhiteBalance = new DelegateCommand(OnAutoWhiteBalance, this.CanReset);
        }

        /// <summary>
        /// All five notification handlers ignore their event arguments and do a full reload from
        /// the current tool.
        /// </summary>
        private void InotSvc_CurrentViewToolChanged(object sender, Velmelia.Interop.Persona.DocumentViewEventArgs e)
        {
            UpdateFromTool();
        }

        private void Isvc_ToolParametersChangedNotification(object sender, Velmelia.Interop.Persona.ToolParametersChangedNotificationEventArgs e)
        {
            UpdateFromTool();
        }

        #region QuickAdjustments Notifications

        private void OnNewSelectionNotification(object sender, Velmelia.Interop.Persona.NewSelectionNotificationEventArgs e)
        {
            UpdateFromTool();
        }

        private void OnCloseDocumentNotification(object sender, Velmelia.Interop.Persona.CloseDocumentNotificationEventArgs e)
        {
            UpdateFromTool();
        }

        private void OnNewDocumentNotification(object sender, Velmelia.Interop.Persona.NewDocumentNotificationEventArgs e)
        {
            UpdateFromTool();
        }
        #endregion QuickAdjustments Notifications

        /// <summary>
        /// Returns null when no document view service is registered; otherwise whatever view the
        /// service reports as current, which may also be null.
        /// </summary>
        private Velmelia.Interop.Persona.IDocumentView GetCurrentView()
        {
            Velmelia.Interop.Persona.Services.IDocumentViewService docViewSvc = Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>();

            if (docViewSvc == null)
                return null;

            return docViewSvc.CurrentView;
        }

        /// <summary>
        /// Queries the current view twice, once for the null test and once for its Tool; with no
        /// view, the tool passed to the data source is null.
        /// </summary>
        private Velmelia.Interop.Persona.Tool GetCurrentTool()
        {
            if (GetCurrentView() == null)
                return null;

            return GetCurrentView().Tool;
        }

        /// <summary>
        /// Must be called with true and false in pairs: event += adds a further delegate each time,
        /// so two installs without a removal make each notification reload twice, and -= removes
        /// only one copy. Both services are used without a null check, so either being unregistered
        /// throws NullReferenceException.
        /// </summary>
        public void InstallNotifications(bool install)
        {
            Velmelia.Interop.Persona.Services.InteropService isvc =
                Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>();
            Velmelia.Interop.Persona.Services.INotificationService inotSvc =
                Application.Current.GetService<Velmelia.Interop.Persona.Services.INotificationService>();

            if (install)
            {
                // Install our notifications
                isvc.NewSelectionNotification += this.OnNewSelectionNotification;
                isvc.CloseDocumentNotification += this.OnCloseDocumentNotification;
                isvc.NewDocumentNotification += this.OnNewDocumentNotification;
                isvc.ToolParametersChangedNotification += this.Isvc_ToolParametersChangedNotification;
                inotSvc.CurrentViewToolChanged += InotSvc_CurrentViewToolChanged;

                // Reload at once so the values shown match the tool as it is now, not as it was
                // when the handlers were last removed.
                UpdateFromTool();
            }
            else
            {
                // Remove notification handlers
                isvc.NewSelectionNotification -= this.OnNewSelectionNotification;
                isvc.CloseDocumentNotification -= this.OnCloseDocumentNotification;
                isvc.NewDocumentNotification -= this.OnNewDocumentNotification;
                isvc.ToolParametersChangedNotification -= this.Isvc_ToolParametersChangedNotification;
                inotSvc.CurrentViewToolChanged -= InotSvc_CurrentViewToolChanged;
            }
        }

        /// <summary>
        /// Reads each value from the current tool into the backing fields directly, bypassing the
        /// setters so nothing is written back, then raises change notifications for every bound
        /// property. Display conversions: brightness 0.25 becomes 25; contrast 1.2 becomes (1.2 -
        /// 1) * 100 = 20, so a neutral 1.0 shows as 0; hue 0.25 becomes -0.25 * 360 = -90; tint 0.1
        /// becomes -10. Exposure, saturation, temperature, sharpness and clarity pass through
        /// unchanged.
        /// </summary>
        private void UpdateFromTool()
        {
            m_fExposure = DataSource.GetExposure(GetCurrentTool());
            m_fBrightness = DataSource.GetBrightness(GetCurrentTool()) * 100.0f;
            m_fContrast = (DataSource.GetContrast(GetCurrentTool()) - 1.0f) * 100.0f;
            m_fShadows = DataSource.GetShadows(GetCurrentTool()) * 100.0f;
            m_fHighlights = DataSource.GetHighlights(GetCurrentTool()) * 100.0f;
            m_fHue = -DataSource.GetHue(GetCurrentTool()) * 360.0f;
            m_fSaturation = DataSource.GetSaturation(GetCurrentTool());
            m_fWhiteBalanceTemperature = DataSource.GetWhiteBalanceTemperature(GetCurrentTool());
            m_fWhiteBalanceTint = -DataSource.GetWhiteBalanceTint(GetCurrentTool()) * 100.0f;
            m_fSharpness = DataSource.GetSharpness(GetCurrentTool());
            m_fClarity = DataSource.GetClarity(GetCurrentTool());

            // Update data bindings
            OnPropertyChanged("Exposure");
            OnPropertyChanged("Brightness");
            OnPropertyChanged("Contrast");
            OnPropertyChanged("Shadows");
            OnPropertyChanged("Highlights");
            OnPropertyChanged("Hue");
            OnPropertyChanged("Saturation");
            OnPropertyChanged("WhiteBalanceTemperature");
            OnPropertyChanged("WhiteBalanceTint");
            OnPropertyChanged("Sharpness");
            OnPropertyChanged("Clarity");
            // CanUseAdjustments has no backing field, so raising it makes bindings re-query the
            // data source for the current tool.
            OnPropertyChanged("CanUseAdjustments");
            OnPropertyChanged("CanReset");
        }

        /// <summary>
        /// Each command handler acts on whatever tool is current when it runs, then reloads because
        /// the data source has changed values this class caches.
        /// </summary>
        public void OnReset(object parameter)
        {
            DataSource.ResetAdjustments(GetCurrentTool());
            UpdateFromTool();
        }

        public void OnAutoLevels(object parameter)
        {
            DataSource.AutoLevels(GetCurrentTool());
            UpdateFromTool();
        }

        public void OnAutoContrast(object parameter)
        {
            DataSource.AutoContrast(GetCurrentTool());
            UpdateFromTool();
        }

        public void OnAutoColours(object parameter)
        {
            DataSource.AutoColours(GetCurrentTool());
            UpdateFromTool();
        }

        public void OnAutoWhiteBalance(object parameter)
        {
            DataSource.AutoWhiteBalance(GetCurrentTool());
            UpdateFromTool();
        }

        /// <summary>
        /// Single resets write the neutral value in data-source scale, not display scale.
        /// </summary>
        public void OnExposureReset(object parameter)
        {
            DataSource.SetExposure(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnBrightnessReset(object parameter)
        {
            DataSource.SetBrightness(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnContrastReset(object parameter)
        {
            // Contrast's neutral value is 1.0 in data-source scale, which UpdateFromTool shows as
            // 0.
            DataSource.SetContrast(GetCurrentTool(), 1.0f);
            UpdateFromTool();
        }

        public void OnShadowsReset(object parameter)
        {
            DataSource.SetShadows(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnHighlightsReset(object parameter)
        {
            DataSource.SetHighlights(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnHueReset(object parameter)
        {
            DataSource.SetHue(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnSaturationReset(object parameter)
        {
            DataSource.SetSaturation(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnWhiteBalanceTemperatureReset(object parameter)
        {
            DataSource.SetWhiteBalanceTemperature(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnWhiteBalanceTintReset(object parameter)
        {
            DataSource.SetWhiteBalanceTint(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnSharpnessReset(object parameter)
        {
            DataSource.SetSharpness(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        public void OnClarityReset(object parameter)
        {
            DataSource.SetClarity(GetCurrentTool(), 0.0f);
            UpdateFromTool();
        }

        /// <summary>
        /// Always true, so no reset or auto command is ever disabled, even without a current tool.
        /// </summary>
        public bool CanReset(object parameter)
        {
            return true;
        }

         
        /// <summary>
        /// Computed on each read from the data source rather than cached; only UpdateFromTool
        /// raises its change notification.
        /// </summary>
        public bool CanUseAdjustments
        {
            get { return DataSource.CanUseAdjustments(GetCurrentTool()); }
        }

        private float m_fExposure = 0.0f;
        /// <summary>
        /// Each setter follows the same order: store the display value, write the converted value
        /// to the current tool, then notify. Unlike the commands, a setter does not call
        /// UpdateFromTool, so the other cached values are left as they were.
        /// </summary>
        public float Exposure
        {
            get { return m_fExposure; }
            set
            {
                m_fExposure = value;
                DataSource.SetExposure(GetCurrentTool(), value);
                OnPropertyChanged("Exposure");
            }
        }

        private float m_fBrightness = 0.0f;
        public float Brightness
        {
            get { return m_fBrightness; }
            set
            {
                m_fBrightness = value;
                // Display 25 is written as 0.25, the inverse of the * 100 in UpdateFromTool.
                DataSource.SetBrightness(GetCurrentTool(), value / 100.0f);
                OnPropertyChanged("Brightness");
            }
        }

        private float m_fContrast = 0.0f;
        public float Contrast
        {
            get { return m_fContrast; }
            set
            {
                m_fContrast = value;
                // Display 20 is written as 20 / 100 + 1 = 1.2; display -100 is written as 0.
                DataSource.SetContrast(GetCurrentTool(), (value / 100.0f) + 1.0f);
                OnPropertyChanged("Contrast");
            }
        }

        private float m_fShadows = 0.0f;
        public float Shadows
        {
            get { return m_fShadows; }
            set
            {
                m_fShadows = value;
                DataSource.SetShadows(GetCurrentTool(), value / 100.0f);
                OnPropertyChanged("Shadows");
            }
        }

        private float m_fHighlights = 0.0f;
        public float Highlights
        {
            get { return m_fHighlights; }
            set
            {
                m_fHighlights = value;
                DataSource.SetHighlights(GetCurrentTool(), value / 100.0f);
                OnPropertyChanged("Highlights");
            }
        }

        private float m_fHue = 0.0f;
        public float Hue
        {
            // Because -0.0f compares equal to 0.0f, this test is false for either signed zero and
            // the getter returns positive 0, so a zero hue negated in UpdateFromTool is never
            // shown as -0; all other values are returned as stored.
            get { return (m_fHue != -0.0f) ? m_fHue : 0.0f; }
            set
            {
                m_fHue = value;
                // Display 90 degrees is written as -(90 / 360) = -0.25, undoing the negation and
                // the * 360 in UpdateFromTool.
                DataSource.SetHue(GetCurrentTool(), -(value / 360.0f));
                OnPropertyChanged("Hue");
            }
        }

        /// <summary>
        /// Shares m_fHue and the same conversion and zero handling as Hue; its setter raises the
        /// notification named Hue, and UpdateFromTool raises no notification named HueDegrees.
        /// </summary>
        public float HueDegrees
        {
            get { return (m_fHue != -0.0f) ? m_fHue : 0.0f; }
            set
            {
                m_fHue = value;                
                DataSource.SetHue(GetCurrentTool(), -(value / 360.0f));
                OnPropertyChanged("Hue");
            }
        }

        private float m_fSaturation = 0.0f;
        public float Saturation
        {
            get { return m_fSaturation; }
            set
            {
                m_fSaturation = value;
                // Saturation, temperature, sharpness and clarity are written in the same units the
                // tool reports them in.
                DataSource.SetSaturation(GetCurrentTool(), value);
                OnPropertyChanged("Saturation");
            }
        }

        private float m_fWhiteBalanceTemperature = 0.0f;
        public float WhiteBalanceTemperature
        {
            get { return m_fWhiteBalanceTemperature; }
            set
            {
                m_fWhiteBalanceTemperature = value;
                DataSource.SetWhiteBalanceTemperature(GetCurrentTool(), value);
                OnPropertyChanged("WhiteBalanceTemperature");
            }
        }

        private float m_fWhiteBalanceTint = 0.0f;
        public float WhiteBalanceTint
        {
            // Same signed-zero handling as Hue, for a tint value that UpdateFromTool negates.
            get { return (m_fWhiteBalanceTint != -0.0f) ? m_fWhiteBalanceTint : 0.0f; }
            set
            {
                m_fWhiteBalanceTint = value;
                // Display 10 is written as -(10 / 100) = -0.1, the inverse of UpdateFromTool's
                // conversion.
                DataSource.SetWhiteBalanceTint(GetCurrentTool(), -(value / 100.0f));
                OnPropertyChanged("WhiteBalanceTint");
            }
        }

        private float m_fSharpness = 0.0f;
        public float Sharpness
        {
            get { return m_fSharpness; }
            set
            {
                m_fSharpness = value;
                DataSource.SetSharpness(GetCurrentTool(), value);
                OnPropertyChanged("Sharpness");
            }
        }

        private float m_fClarity = 0.0f;
        public float Clarity
        {
            get { return m_fClarity; }
            set
            {
                m_fClarity = value;
                DataSource.SetClarity(GetCurrentTool(), value);
                OnPropertyChanged("Clarity");
            }
        }

        /// <summary>
        /// All command properties are assigned once in the constructor and never replaced, so
        /// bindings to them need no change notification.
        /// </summary>
        public DelegateCommand ResetCommand { get; private set; }
        public DelegateCommand ResetExposure { get; private set; }
        public DelegateCommand ResetBrightness { get; private set; }
        public DelegateCommand ResetContrast { get; private set; }
        public DelegateCommand ResetShadows { get; private set; }
        public DelegateCommand ResetHighlights { get; private set; }
        public DelegateCommand ResetHue { get; private set; }
        public DelegateCommand ResetSaturation { get; private set; }
        public DelegateCommand ResetWhiteBalanceTemperature { get; private set; }
        public DelegateCommand ResetWhiteBalanceTint { get; private set; }
        public DelegateCommand ResetSharpness { get; private set; }
        public DelegateCommand ResetClarity { get; private set; }
        public DelegateCommand AutoLevels { get; private set; }
        public DelegateCommand AutoContrast { get; private set; }
        public DelegateCommand AutoColours { get; private set; }
        public DelegateCommand AutoWhiteBalance { get; private set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; the names passed in must match the
        /// property names exactly, because bindings match on the string.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

    }
}
