/*
 * Binds an astro-stack tool's tone-stretch settings to a preview page: method, gamma, factor,
 * compression, black point and the apply flag. Private fields cache the values. UpdateFromTool
 * reads all of them from AstroStackDataSource for the current view's tool and raises
 * PropertyChanged for each. Each setter writes one changed value back through the matching Set
 * call. InstallNotifications(true) hooks the events that re-run UpdateFromTool, and
 * InstallNotifications(false) unhooks them.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using System.Collections.Generic;
using System.ComponentModel;


namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    public class AstroStackPreviewPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Method index as last read from or written to the tool; it stays 0 until UpdateFromTool
        /// or the Method setter runs.
        /// </summary>
        private int m_selectedMethod = 0;

        /// <summary>
        /// Both commands use CanReset, which returns true, so both are always enabled.
        /// </summary>
        public AstroStackPreviewPageViewModel()
        {
            ResetCommand = new DelegateCommand(OnReset, CanReset);

            AutoStretchCommand = new DelegateCommand(OnAutoStretch, CanReset);
        }

        /// <summary>
        /// Reloads every cached value when the current view's tool changes. Parameter changes
        /// reported by the interop service do the same through the next handler.
        /// </summary>
        private void InotSvc_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
        {
            UpdateFromTool();
        }

        private void Isvc_ToolParametersChangedNotification(object sender, ToolParametersChangedNotificationEventArgs e)
        {
            UpdateFromTool();
        }

        /// <summary>
        /// Looks the service up on each call. Returns null when no document view service is
        /// registered; otherwise returns its current view, which may itself be null.
        /// </summary>
        private IDocumentView GetCurrentView()
        {
            Velmelia.Interop.Persona.Services.IDocumentViewService docViewSvc = Application.Current.GetService<Velmelia.Interop.Persona.Services.IDocumentViewService>();
            if (docViewSvc == null)
                return null;

            return docViewSvc.CurrentView;
        }

        /// <summary>
        /// Returns null when there is no view. Callers hand the result straight to
        /// AstroStackDataSource, so each Get and Set acts on whichever tool is current at that
        /// moment.
        /// </summary>
        private Tool GetCurrentTool()
        {
            if (GetCurrentView() == null)
                return null;

            return GetCurrentView().Tool;
        }

        /// <summary>
        /// Installing subscribes both handlers and then loads the tool's values at once, so the
        /// page shows current settings without waiting for an event. Pair each true with a false:
        /// C# events keep duplicate subscriptions, so two installs in a row would run
        /// UpdateFromTool twice per notification.
        /// </summary>
        public void InstallNotifications(bool install)
        {
            Velmelia.Interop.Persona.Services.InteropService interopSvc = Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>();
            Velmelia.Interop.Persona.Services.INotificationService notifySvc = Application.Current.GetService<Velmelia.Interop.Persona.Services.INotificationService>();

            if (install)
            {
                interopSvc.ToolParametersChangedNotification += Isvc_ToolParametersChangedNotification;
                notifySvc.CurrentViewToolChanged += InotSvc_CurrentViewToolChanged;
                UpdateFromTool();
            }
            else
            {
                interopSvc.ToolParametersChangedNotification -= Isvc_ToolParametersChangedNotification;
                notifySvc.CurrentViewToolChanged -= InotSvc_CurrentViewToolChanged;
            }
        }

        /// <summary>
        /// Assigns the fields directly rather than through the setters, so reading from the tool
        /// never writes back to it. Each field is followed by its change event so bindings refresh.
        /// </summary>
        private void UpdateFromTool()
        {
            m_selectedMethod = AstroStackDataSource.GetMethod(GetCurrentTool());
            OnPropertyChanged("Method");

            m_fGamma = AstroStackDataSource.GetGamma(GetCurrentTool());
            OnPropertyChanged("Gamma");

            m_fFactor = AstroStackDataSource.GetFactor(GetCurrentTool());
            OnPropertyChanged("Factor");

            m_fCompression = AstroStackDataSource.GetCompression(GetCurrentTool());
            OnPropertyChanged("Compression");

            m_fBlackPoint = AstroStackDataSource.GetBlackPoint(GetCurrentTool());
            OnPropertyChanged("BlackPoint");

            m_bApplyToneStretch = AstroStackDataSource.GetApplyToneStretch(GetCurrentTool());
            OnPropertyChanged("ApplyToneStretch");

            // Both enable flags come from one query that differs only in its second argument:
            // false for the options flag, true for the combo box flag.
            m_bToneStretchOptionsEnabled = AstroStackDataSource.GetToneStretchOptionsEnabled(GetCurrentTool(), false);
            OnPropertyChanged("ToneStretchOptionsEnabled");
            
            m_bToneStretchComboBoxEnabled = AstroStackDataSource.GetToneStretchOptionsEnabled(GetCurrentTool(), true);
            OnPropertyChanged("ToneStretchComboBoxEnabled");
        }

        /// <summary>
        /// Writes fixed values to the tool: method 1, gamma 1.0, factor 0.125, compression 0.5,
        /// black point 0 and tone stretch on. A change event follows each write; the enable flags
        /// are left untouched.
        /// </summary>
        public void OnReset(object parameter)
        {
            AstroStackDataSource.SetMethod(GetCurrentTool(), 1);
            OnPropertyChanged("Method");

            AstroStackDataSource.SetGamma(GetCurrentTool(), 1.0f);
            OnPropertyChanged("Gamma");

            AstroStackDataSource.SetFactor(GetCurrentTool(), 0.125f);
            OnPropertyChanged("Factor");

            AstroStackDataSource.SetCompression(GetCurrentTool(), 0.5f);
            OnPropertyChanged("Compression");

            AstroStackDataSource.SetBlackPoint(GetCurrentTool(), 0.0f);
            OnPropertyChanged("BlackPoint");

            AstroStackDataSource.SetApplyToneStretch(GetCurrentTool(), true);
            OnPropertyChanged("ApplyToneStretch");
        }

        public bool CanReset(object parameter)
        {
            return true;
        }
        
        /// <summary>
        /// Asks the data source for auto-stretch values on the current tool. It then raises change
        /// events for method, gamma, factor, compression and black point; ApplyToneStretch and the
        /// enable flags are not announced.
        /// </summary>
        public void OnAutoStretch(object parameter)
        {
            AstroStackDataSource.GetAutoStretchValues(GetCurrentTool());

            OnPropertyChanged("Method");

            OnPropertyChanged("Gamma");

            OnPropertyChanged("Factor");            

            OnPropertyChanged("Compression");
            
            OnPropertyChanged("BlackPoint");
        }

        public bool CanAutoStretch(object parameter)
        {
            return true;
        }

        private float m_fGamma;
        private float m_fFactor;
        private float m_fCompression;
        private float m_fBlackPoint = 0.0f;

        private bool m_bApplyToneStretch = false;

        private bool m_bToneStretchOptionsEnabled = false;
        private bool m_bToneStretchComboBoxEnabled = false;

        /// <summary>
        /// The setter writes only when the value differs from the cache. For example, with Method
        /// at 2, setting 2 again does nothing. Setting 3 stores 3, calls SetMethod with 3 and
        /// raises the event. Gamma, Factor, Compression, BlackPoint and ApplyToneStretch follow the
        /// same pattern.
        /// </summary>
        public int Method
        {
            get { return m_selectedMethod; }
            set 
            { 
                if (m_selectedMethod != value)
                {
                    m_selectedMethod = value;

                    AstroStackDataSource.SetMethod(GetCurrentTool(), value);
                    OnPropertyChanged("Method");
                }
            }
        }

        private List<AstroStackItem> m_methods = new List<AstroStackItem>();

        /// <summary>
        /// Raises the event only when a different list instance is assigned; changing items inside
        /// the current list raises nothing.
        /// </summary>
        public List<AstroStackItem> Methods
        {
            get { return m_methods; }
            set 
            { 
                if (m_methods != value)
                {
                    m_methods = value;
                    OnPropertyChanged("Methods");
                }
            }           
        }

        public float Gamma
        {
            get { return m_fGamma; }
            set 
            { 
                // Floats are compared exactly, so even a change from 1.0 to 1.0000001 reaches the
                // tool.
                if (m_fGamma != value) 
                {
                    m_fGamma = value;
                    AstroStackDataSource.SetGamma(GetCurrentTool(), value);

                    OnPropertyChanged("Gamma");
                }
            }
        }

        public float Factor
        {
            get { return m_fFactor; }
            set 
            {                 
                if (m_fFactor != value) 
                {
                    m_fFactor = value;
                    AstroStackDataSource.SetFactor(GetCurrentTool(), value);

                    OnPropertyChanged("Factor");
                }
            }
        }

        public float Compression
        {
            get { return m_fCompression; }
            set 
            { 
                if (m_fCompression != value) 
                {
                    m_fCompression = value;
                    AstroStackDataSource.SetCompression(GetCurrentTool(), value);

                    OnPropertyChanged("Compression");
                }
            }
        }

        public float BlackPoint
        {
            get { return m_fBlackPoint; }
            set 
            { 
                if (m_fBlackPoint != value) 
                {
                    m_fBlackPoint = value;
                    AstroStackDataSource.SetBlackPoint(GetCurrentTool(), value);

                    OnPropertyChanged("BlackPoint");
                }
            }
        }

        public bool ApplyToneStretch
        {
            get { return m_bApplyToneStretch; }
            set 
            {
                if (m_bApplyToneStretch != value) 
                { 
                    m_bApplyToneStretch = value;
                    AstroStackDataSource.SetApplyToneStretch(GetCurrentTool(), value);

                    OnPropertyChanged("ApplyToneStretch");
                }
            }
        }

        /// <summary>
        /// Unlike the tone-stretch values, these two flags are never sent to the tool by their
        /// setters; UpdateFromTool overwrites them from the tool.
        /// </summary>
        public bool ToneStretchOptionsEnabled
        {
            get { return m_bToneStretchOptionsEnabled; }
            set
            {
                if (m_bToneStretchOptionsEnabled != value)
                {
                    m_bToneStretchOptionsEnabled = value;

                    OnPropertyChanged("ToneStretchOptionsEnabled");
                }               
            }
        }

        public bool ToneStretchComboBoxEnabled
        {
            get { return m_bToneStretchComboBoxEnabled; }
            set
            {
                if (m_bToneStretchComboBoxEnabled != value)
                {
                    m_bToneStretchComboBoxEnabled = value;

                    OnPropertyChanged("ToneStretchComboBoxEnabled");
                }
            }
        }

        public DelegateCommand ResetCommand { get; private set; }

        public DelegateCommand AutoStretchCommand { get; private set; }
       
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Names are plain strings, so each must match its property name exactly for bindings to
        /// refresh.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
