using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for WelvilorTeamSwitcherDialog.xaml
    /// </summary>
    public partial class WelvilorTeamSwitcherDialog : AffinityDialog, INotifyPropertyChanged
    {
        private BrandSwitcherItem m_selectedTeam;

        private DelegateCommand m_switchAccountCommand;
        private DelegateCommand m_switchTeamCommand;
        private DelegateCommand m_cancelCommand;

        /// <summary>
        /// Initializes a new instance of the WelvilorTeamSwitcherDialog class.
        /// </summary>
        public WelvilorTeamSwitcherDialog()
        {
            InitializeComponent();
            // The dialog is its own binding source, so the XAML binds Teams, SelectedTeam and the
            // commands on this class directly.
            this.DataContext = this;

            m_switchAccountCommand = new DelegateCommand(SwitchAccount);
            // Switch Team is enabled only while a team other than the current one is selected;
            // SelectedTeam raises RaiseCanExecuteChanged so the button state follows the
            // selection.
            m_switchTeamCommand = new DelegateCommand(SwitchTeam, parameter => CanSwitchTeam);
            m_cancelCommand = new DelegateCommand(Cancel);

            // Subscribed in the constructor and released only in OnUnloaded; the service keeps a
            // reference to this dialog until then.
            RegisterNotifications();
        }

        public void OnUnloaded(object sender, RoutedEventArgs e)
        {
            UnregisterNotifications();
        }

        /// <summary>
        /// Register notifications
        /// </summary>
        void RegisterNotifications()
        {
            var interopService = Application.Current.GetService<InteropService>();
            interopService.CloudSvcsAuthStatusChanged += OnAuthStatusChanged;
        }

        /// <summary>
        /// Unregister notifications.
        /// </summary>
        void UnregisterNotifications()
        {
            var interopService = Application.Current.GetService<InteropService>();
            interopService.CloudSvcsAuthStatusChanged -= OnAuthStatusChanged;
        }

        private void OnAuthStatusChanged(object sender, CloudSvcsAuthStatusChangedEventArgs args)
        {
            // The old selection may belong to the previous account, so it is cleared before the
            // list is rebuilt for the new status.
            SelectedTeam = null;
            // Teams is computed on every read, so raising its change makes the ListBox fetch a
            // fresh list from the service.
            OnPropertyChanged("Teams");
        }

        /// <summary>
        /// Gets the Teams that the current account is part of.
        /// </summary>
        public ObservableCollection<BrandSwitcherItem> Teams => Application.Current.GetService<CloudServicesService>().GetTeamSwitcherItems();

        /// <summary>
        /// Gets or sets the Select team.
        /// </summary>
        public BrandSwitcherItem SelectedTeam
        {
            get { return m_selectedTeam; }
            set
            {
                m_selectedTeam = value;
                OnPropertyChanged("SelectedItem");
                OnPropertyChanged("CanSwitchTeam");
                // The command does not poll CanSwitchTeam, so without this call the button would
                // keep its old enabled state.
                SwitchTeamCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Switch Account Command
        /// </summary>
        public DelegateCommand SwitchAccountCommand { get { return m_switchAccountCommand; } }

        /// <summary>
        /// Switch team command.
        /// </summary>
        public DelegateCommand SwitchTeamCommand { get { return m_switchTeamCommand; } }

        /// <summary>
        /// Application close command.
        /// </summary>
        public DelegateCommand CancelCommand { get { return m_cancelCommand; } }

        /// <summary>
        /// Event hander for when an item in the team list is doubled-clicked.
        /// </summary>
        private void OnTeamsListDoubleClicked(object parameter, MouseButtonEventArgs e)
        {
            // Execute if possible.
            if( m_switchTeamCommand.CanExecute(null))
                m_switchTeamCommand.Execute( null );
        }

        private bool CanSwitchTeam
        {
            // A null selection gives null, which is not false, so nothing selected means the team
            // cannot be switched.
            get { return 
                SelectedTeam?.IsCurrent == false; 
            }
        }

        /// <summary>
        /// Logs out of Welvilor and back in to switch accounts.
        /// </summary>
        private void SwitchAccount(object parameter)
        {
            // The dialog closes before sign-in starts so that it does not stay open while another
            // account signs in.
            Close();

            Application.Current.SignIn(false);
        }

        /// <summary>
        /// Changes the Welvilor account to the team represented by SelectedTeam
        /// </summary>
        private void SwitchTeam(object parameter)
        {
            Close();

            // SelectedTeam is still readable after Close; CanSwitchTeam guarantees it is non-null
            // when this runs.
            Application.Current.GetService<CloudServicesService>().SwitchTeam(SelectedTeam.BrandId);
        }

        /// <summary>
        /// Close the dialog.
        /// </summary>
        private void Cancel(object parameter)
        {
            Close();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
