/*
 * Shows and edits the stacking options held by the current document view's tool: background
 * calibration, alignment method, stacking operator, sigma-clipping iterations and threshold, and
 * drizzle settings. InstallNotifications subscribes to tool-parameter and current-view-tool
 * changes. Each notification, and installation itself, runs UpdateFromTool, which reads every
 * option from AstroStackDataSource into fields and raises change notifications. Setters work the
 * other way, writing a changed value to the tool before notifying bindings.
 * SigmaClippingPropertiesVisible is derived from the stacking operator during each refresh.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Units;
using System.Collections.Generic;
using System.ComponentModel;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{

    public class AstroStackOptionsPageViewModel : INotifyPropertyChanged
    {
        public AstroStackOptionsPageViewModel()
        {
        }

        /// <summary>
        /// Either notification may change any option shown, so both lead to a full re-read; the
        /// next handler does the same.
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
        /// Returns null when no document view service is registered; GetCurrentTool passes that on
        /// as a null tool.
        /// </summary>
        private IDocumentView GetCurrentView()
        {
            IDocumentViewService docService = Application.Current.GetService<IDocumentViewService>();

            if (docService == null)
            {
                return null;
            }

            return docService.CurrentView;
        }

        private Tool GetCurrentTool()
        {
            if (GetCurrentView() == null)
            {
                return null;
            }

            return GetCurrentView().Tool;
        }

        /// <summary>
        /// Calls must alternate true and false, because installing twice adds each handler a second
        /// time. Installing also refreshes at once so bindings start from the tool's values.
        /// </summary>
        public void InstallNotifications(bool install)
        {
            var interopService = Application.Current.GetService<InteropService>();

            INotificationService notService = Application.Current.GetService<INotificationService>();

            if (install)
            {
                interopService.ToolParametersChangedNotification += Isvc_ToolParametersChangedNotification;
                notService.CurrentViewToolChanged += InotSvc_CurrentViewToolChanged;

                UpdateFromTool();
            }
            else
            {
                interopService.ToolParametersChangedNotification -= Isvc_ToolParametersChangedNotification;
                notService.CurrentViewToolChanged -= InotSvc_CurrentViewToolChanged;
            }
        }

        private void UpdateFromTool()
        {
            // Every value is stored in its field rather than set through its property, so reading
            // options from the tool never writes them straight back. Each property then raises its
            // own notification so bindings pick up the new value.
            m_backgroundCalibration = AstroStackDataSource.GetBackgroundCalibration(GetCurrentTool());
            OnPropertyChanged(nameof(BackgroundCalibration));

            m_selectedAlignmentMethod = AstroStackDataSource.GetAlignmentMethod(GetCurrentTool());
            OnPropertyChanged(nameof(SelectedAlignmentMethod));

            m_selectedStackingMethod = AstroStackDataSource.GetStackOperator(GetCurrentTool());
            OnPropertyChanged(nameof(SelectedStackingMethod));

            m_clippingIterations = AstroStackDataSource.GetSigmaClippingIterations(GetCurrentTool());
            OnPropertyChanged(nameof(ClippingIterations));

            m_threshold = AstroStackDataSource.GetSigmaClippingThreshold(GetCurrentTool());
            OnPropertyChanged(nameof(Threshold));

            m_drizzleEnabled = AstroStackDataSource.GetDrizzleEnabled(GetCurrentTool());
            OnPropertyChanged(nameof(DrizzleEnabled));

            m_drizzleScale = AstroStackDataSource.GetDrizzleScale(GetCurrentTool());
            OnPropertyChanged(nameof(DrizzleScale));

            m_drizzleFraction = AstroStackDataSource.GetDrizzleFraction(GetCurrentTool());
            OnPropertyChanged(nameof(DrizzleFraction));

            // True only for the SigmaClipping operator, and recomputed on each refresh from the
            // operator just read.
            m_sigmaClippingPropertiesVisible = m_selectedStackingMethod == AstroStackOperator.SigmaClipping;
            OnPropertyChanged(nameof(SigmaClippingPropertiesVisible));
        }

        public AstroStackAlignmentMethod SelectedAlignmentMethod
        {
            get
            {
                return m_selectedAlignmentMethod;
            }
            set
            {
                // Equal values are ignored; a change is sent to the tool first and bindings are
                // notified after. The other tool-backed setters below follow the same order.
                if (m_selectedAlignmentMethod != value)
                {
                    m_selectedAlignmentMethod = value;

                    AstroStackDataSource.SetAlignmentMethod(GetCurrentTool(), value);

                    OnPropertyChanged(nameof(SelectedAlignmentMethod));
                }
            }
        }

        public AstroStackOperator SelectedStackingMethod
        {
            get
            {
                return m_selectedStackingMethod;
            }
            set
            {
                if (m_selectedStackingMethod != value)
                {
                    m_selectedStackingMethod = value;

                    AstroStackDataSource.SetStackOperator(GetCurrentTool(), value);

                    OnPropertyChanged(nameof(SelectedStackingMethod));
                }
            }
        }

        public List<AstroStackItem> StackingMethods
        {
            // Only stored and announced; no tool call is made for this list.
            get
            {
                return m_stackingMethods;
            }
            set
            {
                if (m_stackingMethods != value)
                {
                    m_stackingMethods = value;
                    OnPropertyChanged(nameof(StackingMethods));
                }
            }
        }

        public UnitValue ClippingIterations
        {
            get { return m_clippingIterations; }
            set
            {
                // UnitValue is compared with !=, so only a differing value reaches
                // SetSigmaClippingIterations.
                if (m_clippingIterations != value)
                {
                    m_clippingIterations = value;

                    AstroStackDataSource.SetSigmaClippingIterations(GetCurrentTool(), value, false);

                    OnPropertyChanged(nameof(ClippingIterations));
                }
            }
        }

        public UnitValue Threshold
        {
            get { return m_threshold; }
            set
            {
                if (m_threshold != value)
                {
                    m_threshold = value;

                    AstroStackDataSource.SetSigmaClippingThreshold(GetCurrentTool(), value, false);

                    OnPropertyChanged(nameof(Threshold));
                }
            }
        }

        public bool BackgroundCalibration
        {
            get { return m_backgroundCalibration; }
            set
            {
                if (m_backgroundCalibration != value)
                {
                    m_backgroundCalibration = value;

                    AstroStackDataSource.SetBackgroundCalibration(GetCurrentTool(), m_backgroundCalibration);

                    OnPropertyChanged(nameof(BackgroundCalibration));
                }
            }
        }

        public bool DrizzleEnabled
        {
            get { return m_drizzleEnabled; }
            set
            {
                if (m_drizzleEnabled != value)
                {
                    m_drizzleEnabled = value;

                    AstroStackDataSource.SetDrizzleEnabled(GetCurrentTool(), m_drizzleEnabled);

                    OnPropertyChanged(nameof(DrizzleEnabled));
                }
            }
        }

        public float DrizzleScale
        {
            get { return m_drizzleScale; }
            set
            {
                if (m_drizzleScale != value)
                {
                    m_drizzleScale = value;

                    AstroStackDataSource.SetDrizzleScale(GetCurrentTool(), m_drizzleScale);

                    OnPropertyChanged(nameof(DrizzleScale));
                }
            }
        }

        public float DrizzleFraction
        {
            get { return m_drizzleFraction; }
            set
            {
                if (m_drizzleFraction != value)
                {
                    m_drizzleFraction = value;

                    AstroStackDataSource.SetDrizzleFraction(GetCurrentTool(), m_drizzleFraction);

                    OnPropertyChanged(nameof(DrizzleFraction));
                }
            }
        }

        public bool SigmaClippingPropertiesVisible
        {
            // A display flag only; setting it touches no tool state.
            get { return m_sigmaClippingPropertiesVisible; }
            set
            {
                if (m_sigmaClippingPropertiesVisible != value)
                {
                    m_sigmaClippingPropertiesVisible = value;

                    OnPropertyChanged(nameof(SigmaClippingPropertiesVisible));
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, so bindings never see null.
        /// </summary>
        private List<AstroStackItem> m_stackingMethods = new List<AstroStackItem>();
        private UnitValue m_clippingIterations;
        private UnitValue m_threshold;
        private bool m_backgroundCalibration;
        private bool m_drizzleEnabled;
        private float m_drizzleScale;
        private float m_drizzleFraction;
        private bool m_sigmaClippingPropertiesVisible;

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Both hold enum values read from and written to the tool; their defaults apply until the
        /// first UpdateFromTool.
        /// </summary>
        private Velmelia.Interop.Persona.Data.AstroStackAlignmentMethod m_selectedAlignmentMethod;
        private Velmelia.Interop.Persona.Data.AstroStackOperator m_selectedStackingMethod;
        #endregion
    }
}
