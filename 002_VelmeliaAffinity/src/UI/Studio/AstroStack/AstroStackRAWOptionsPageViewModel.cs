/*
 * Binds four RAW options of the current astro-stack tool to a page: CFA format, demosaic method,
 * white balance and the subtract-black-level flag. Fields cache values read from
 * AstroStackDataSource. UpdateFromTool reloads them all and raises PropertyChanged for each, and
 * each setter writes only a changed value back to the tool. InstallNotifications hooks or unhooks
 * the tool-change and parameter-change events that trigger reloads.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System.ComponentModel;

namespace Velmelia.Affinity.UI.Studio.AstroStack
{
    public class AstroStackRAWOptionsPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Cached values returned by the getters; UpdateFromTool and the setters are the only code
        /// that assigns them.
        /// </summary>
        private AstroStackCFAFormat m_selectedCFAFormat;
        private AstroStackDemosaicMethod m_selectedDemosaicMethod;
        private AstroStackWhiteBalance m_selectedWhiteBalance;
        private bool m_subtractBlackLevel;

        /// <summary>
        /// Both handlers reload all four options, whether the active tool changed or its parameters
        /// did.
        /// </summary>
        private void InotSvc_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
        {
            UpdateFromTool();
        }

        private void Isvc_ToolParametersChangedNotification(object sender, ToolParametersChangedNotificationEventArgs e)
        {
            UpdateFromTool();
        }

        private IDocumentView GetCurrentView()
        {
            IDocumentViewService docViewSvc = Application.Current.GetService<IDocumentViewService>();
            if (docViewSvc == null)
                return null;

            return docViewSvc.CurrentView;
        }

        /// <summary>
        /// Returns null when there is no document view service or no current view; the null is then
        /// passed on to the data source calls.
        /// </summary>
        private Tool GetCurrentTool()
        {
            if (GetCurrentView() == null)
                return null;

            return GetCurrentView().Tool;
        }

        /// <summary>
        /// Installing subscribes and then reads the tool at once so the controls start current.
        /// Uninstalling only detaches the handlers. Calls should alternate, because duplicate C#
        /// event subscriptions would reload twice per event.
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
        /// Writes fields directly so reloads never echo values back to the tool. The current tool
        /// is fetched again for each of the four reads.
        /// </summary>
        private void UpdateFromTool()
        {
            m_subtractBlackLevel = AstroStackDataSource.GetSubtractBlackLevel(GetCurrentTool());
            OnPropertyChanged("SubtractBlackLevel");
            
            m_selectedCFAFormat = AstroStackDataSource.GetCFAFormat(GetCurrentTool());
            OnPropertyChanged("SelectedCFAFormat");

            m_selectedDemosaicMethod = AstroStackDataSource.GetDemosaicMethod(GetCurrentTool());
            OnPropertyChanged("SelectedDemosaicMethod");

            m_selectedWhiteBalance = AstroStackDataSource.GetWhiteBalance(GetCurrentTool());
            OnPropertyChanged("SelectedWhiteBalance");
        }

        /// <summary>
        /// Only a differing value is stored, sent to the tool and announced. Reselecting the
        /// current format does nothing, and the same rule holds for the other three options.
        /// </summary>
        public AstroStackCFAFormat SelectedCFAFormat
        {
            get => m_selectedCFAFormat;
            set 
            { 
                if (m_selectedCFAFormat != value) 
                {
                    m_selectedCFAFormat = value;
                    AstroStackDataSource.SetCFAFormat(GetCurrentTool(), value);

                    OnPropertyChanged("SelectedCFAFormat");
                }                
            }
        }

        public AstroStackDemosaicMethod SelectedDemosaicMethod
        {
            get => m_selectedDemosaicMethod;
            set 
            { 
                if (m_selectedDemosaicMethod != value) 
                {
                    m_selectedDemosaicMethod = value;
                    AstroStackDataSource.SetDemosaicMethod(GetCurrentTool(), value);

                    OnPropertyChanged("SelectedDemosaicMethod");
                }                
            }
        }

        public AstroStackWhiteBalance SelectedWhiteBalance
        {
            get => m_selectedWhiteBalance;
            set 
            { 
                if (m_selectedWhiteBalance != value) 
                {
                    m_selectedWhiteBalance = value;
                    AstroStackDataSource.SetWhiteBalance(GetCurrentTool(), value);

                    OnPropertyChanged("SelectedWhiteBalance");
                }                
            }
        }

        public bool SubtractBlackLevel
        {
            get => m_subtractBlackLevel;
            set 
            {
                if (m_subtractBlackLevel != value) 
                {
                    m_subtractBlackLevel = value;
                    AstroStackDataSource.SetSubtractBlackLevel(GetCurrentTool(), value);

                    OnPropertyChanged("SubtractBlackLevel");
                }
            }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
