/*
 * A Border-based view for a legacy-purchases dialog. It keeps a weak reference to its owning
 * dialog, builds a content explorer source and a nested model over it, resets the model, and
 * subscribes to auth status, network availability, simulated outage and scheme events until it is
 * unloaded. Commands expose closing, unlinking, a context menu and content tab selection. When the
 * dialog is shown or the explorer loads, it looks for a pack the dialog has flagged, finds the
 * tree through two data templates, expands and centres the pack, and prompts for its
 * uninstallation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Dialogs.NewDocument;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for LegacyPurchasesView.xaml
    /// </summary>
    public partial class LegacyPurchasesView : Border, INotifyPropertyChanged
    {
        public LegacyPurchasesView(LegacyPurchasesDialog dlg)
        {
            InitializeComponent();
            // A weak reference lets the dialog be collected while this view still exists;
            // DialogDataSource then yields null and Dismiss does nothing.
            _dlg = new WeakReference<LegacyPurchasesDialog>(dlg);
            ContentExplorer = new ContentExplorerDataSource();
            // The model gets the same explorer instance, so its tab changes refresh and reset the
            // filter of the explorer this view shows.
            Model = new LegacyPurchasesModel(ContentExplorer);
            // Reset sets connectivity, the MyAccount state and the AddOns tab (or AcsDisabled
            // without a session) before any handler is attached.
            Model.Reset();
            // Must be paired with OnUnloaded; the static NetworkChange event otherwise keeps a
            // reference to this view after it is gone.
            RegisterNotifications();
        }

        #region Properties

        public ContentExplorerDataSource ContentExplorer
        {
            get => _contentExplorer;
            set
            {
                if (_contentExplorer != value)
                {
                    _contentExplorer = value;
                    OnPropertyChanged(nameof(ContentExplorer));
                }
            }
        }

        private ContentExplorerDataSource _contentExplorer;

        /// <summary>
        /// Resolved from the application's services on every access rather than cached.
        /// </summary>
        private CloudServicesService Interface => Application.Current.GetService<CloudServicesService>();
        private LegacyPurchasesDialog DialogDataSource
        {
            get
            {
                LegacyPurchasesDialog dlg = null;
                _dlg.TryGetTarget(out dlg);
                return dlg;
            }
        }
        private WeakReference<LegacyPurchasesDialog> _dlg;

        /// <summary>
        /// The setter raises no change notification, so bindings keep the old model if it is
        /// replaced.
        /// </summary>
        public LegacyPurchasesModel Model
        {
            get => _model;
            set
            {
                _model = value;
            }
        }

        private LegacyPurchasesModel _model;
        /// <summary>
        /// Stays false until OnDialogShown, so highlight requests that arrive earlier are ignored
        /// and the pending pack is kept.
        /// </summary>
        private bool readyForPackHighlight;

        /// <summary>
        /// Each read builds a new command; only ShowContentContextMenuCommand forwards its
        /// parameter.
        /// </summary>
        public DelegateCommand CloseCommand => new DelegateCommand(x => Dismiss());
        public DelegateCommand UnlinkAffinityIdCommand => new DelegateCommand(x => UnlinkAffinityId());
        public DelegateCommand ShowContentContextMenuCommand => new DelegateCommand(x => ShowContentContextMenu(x));
        public DelegateCommand SelectGeneralContentCommand => new DelegateCommand(x => SelectGeneralContent());
        public DelegateCommand SelectTeamsContentCommand => new DelegateCommand(x => SelectTeamsContent());
        public DelegateCommand SelectFontsmithContentCommand => new DelegateCommand(x => SelectFontsmithContent());

        #endregion

        #region View lifetime

        public void OnUnloaded(object sender, RoutedEventArgs e)
        {
            UnregisterNotifications();
        }

        public void OnDialogShown()
        {
            // Subscribing before the flag is set and the first call is made means a pack flagged
            // before showing is handled now, and later flags arrive through the event.
            DialogDataSource.PackHighlightedForUninstallation += HighlightPackForUninstallation;
            readyForPackHighlight = true;
            HighlightPackForUninstallation();
        }

        /// <summary>
        /// Need to highlight pack once items are loaded.
        /// </summary>
        public void OnContentExplorerLoaded(object sender, RoutedEventArgs e)
        {
            // Marks the Loaded event handled, then retries the highlight now that the explorer
            // items exist.
            e.Handled = true;
            HighlightPackForUninstallation();
        }

        /// <summary>
        /// Expand bundle, centre pack in view and flash highlight pack to alert user.
        /// </summary>
        public void HighlightPackForUninstallation()
        {
            var packToHighlightForUninstallation = DialogDataSource.PackToHighlightForUninstallation;
            if (packToHighlightForUninstallation == null)
                return;
            // Highlight requests come back from the server on a separate thread, which then allows this function to be called again
            // before the items are loaded (and the tree is updated). So it is necessary to protect this function until everything
            // is shown.
            if (!readyForPackHighlight)
                return;
            // On another tab it switches to AddOns (only when a session exists) and returns; the
            // pack stays pending, so a later call such as OnContentExplorerLoaded finishes the
            // job.
            if (Model.ContentState != UserStatusDialogContentState.AddOns)
            {
                SelectGeneralContent();
                return;
            }
            ContentExplorer.ResetFilter();

            ContentControl mainContent = null;
            TreeControl tree = null;

            // Two lookups: ContentBody inside MyAccount_Template on the first ContentPresenter
            // below this view, then ContentExplorerTree inside ContentBody_AddOns_Template below
            // ContentBody. Any missing piece returns early and leaves the pack pending.
            var template = TryFindResource("MyAccount_Template") as DataTemplate;
            var presenter = ContentPresenter.FindDescendant<ContentPresenter>();
            if (template == null || presenter == null)
                return;
            // FindName throws InvalidOperationException when the template is not applied to that
            // presenter; that case counts as not found.
            try
            {
                mainContent = template.FindName("ContentBody", presenter) as ContentControl;
            }
            catch (InvalidOperationException)
            {
            }
            if (mainContent == null)
                return;

            template = TryFindResource("ContentBody_AddOns_Template") as DataTemplate;
            presenter = mainContent.FindDescendant<ContentPresenter>();
            if (template == null || presenter == null)
                return;
            try
            {
                tree = template.FindName("ContentExplorerTree", presenter) as TreeControl;
            }
            catch (InvalidOperationException)
            {
            }
            if (tree == null)
                return;
            // Cleared only once the tree is found, so early returns can retry; from here on a pack
            // missing from the items is dropped without a prompt.
            DialogDataSource.PackToHighlightForUninstallation = null;

            // A bundle matches by its Guid against BundleUid, then its children are searched for
            // PackUid.
            foreach (var item in ContentExplorer.ContentItems)
            {
                if (item is ExplorerBundleNode)
                {
                    var bundleNode = item as ExplorerBundleNode;
                    if (bundleNode.GetBundleUidAsGuid() == packToHighlightForUninstallation.BundleUid)
                    {
                        foreach (var child in bundleNode.Children)
                        {
                            if (child is ExplorerPackNode)
                            {
                                var packNode = child as ExplorerPackNode;
                                if (packNode.GetPackUidAsGuid() == packToHighlightForUninstallation.PackUid)
                                {
                                    // Expand the bundle node
                                    foreach(var treeNode in tree.GetTreeNodes(bundleNode))
                                    {
                                        treeNode.IsExpanded = true;
                                        break;
                                    }
                                    // Highlight and possibly show the pack
                                    foreach(var treeNode in tree.GetTreeNodes(packNode))
                                    {
                                        tree.ScrollToCenterOfView(treeNode);
                                        break;
                                    }
                                    packNode.IsHighlighted = true;
                                    // The highlight stays on until the callback given to the
                                    // prompt clears it.
                                    packNode.PromptForUninstallation(() => { packNode.IsHighlighted = false; });
                                    // This break leaves only the child loop; the remaining bundles
                                    // are still scanned.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Notifications

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Closes the dialog only while it is still alive.
        /// </summary>
        private void Dismiss()
        {
            LegacyPurchasesDialog dlg;
            if (_dlg.TryGetTarget(out dlg))
            {
                dlg.Close();
            }
        }

        private void RegisterNotifications()
        {
            var service = Application.Current.GetService<InteropService>();
            service.CloudSvcsAuthStatusChanged += OnAuthStatusChanged;
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
            Application.Current.SimulatingNetworkOutageChanged += OnSimulatingNetworkOutageChanged;
            var windowSvc = Application.Current.GetService<IWindowService>();
            windowSvc.ActiveSchemeChanged += OnSchemeChanged;
        }

        /// <summary>
        /// With no current Application this returns without removing any handler.
        /// </summary>
        private void UnregisterNotifications()
        {
            if (Application.Current == null)
                return;
            var service = Application.Current.GetService<InteropService>();
            service.CloudSvcsAuthStatusChanged -= OnAuthStatusChanged;
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged -= OnNetworkAvailabilityChanged;
            Application.Current.SimulatingNetworkOutageChanged -= OnSimulatingNetworkOutageChanged;
            var windowSvc = Application.Current.GetService<IWindowService>();
            windowSvc.ActiveSchemeChanged -= OnSchemeChanged;
        }

        private void OnSchemeChanged(object sender, EventArgs e)
        {
            Model.OnSchemeChanged();
        }

        #endregion

        #region Action handlers

        private void UnlinkAffinityId()
        {
            Interface.PromptToUnlinkAffinityId();
        }

        #endregion

        #region Notification handlers

        /// <summary>
        /// If the Affinity ID is no longer linked, the dialog closes. Otherwise the flags are
        /// updated, and a Fontsmith tab whose fonts are gone falls back to AddOns before the
        /// explorer refreshes.
        /// </summary>
        private void OnAuthStatusChanged(object sender, CloudSvcsAuthStatusChangedEventArgs args)
        {
            if (!Interface.HasLinkedAffinityID())
            {
                Dismiss();
                return;
            }
            Model.UpdateContents();
            if (Interface.HasSession() && Model.ContentState == UserStatusDialogContentState.Fontsmith && !Model.HasFonts)
            {
                SelectGeneralContent();
            }
            ContentExplorer.Refresh();
        }

        private void OnNetworkAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs args)
        {
            OnNetworkAvailabilityChangedImpl();
        }

        private void OnSimulatingNetworkOutageChanged()
        {
            OnNetworkAvailabilityChangedImpl();
        }

        /// <summary>
        /// NetworkAvailabilityChanged is raised off the UI thread, so the update is run
        /// synchronously on the application dispatcher; an unchanged value is skipped.
        /// </summary>
        private void OnNetworkAvailabilityChangedImpl()
        {
            Application.Current.Dispatcher.Invoke(() => {
                bool hasNetworkConnectivity = Application.Current.HasNetworkConnectivity;
                if (hasNetworkConnectivity == Model.HasNetworkConnectivity)
                {
                    return;
                }
                Model.HasNetworkConnectivity = hasNetworkConnectivity;
            });
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Opens a ProductKeyErrorDialog owned by the window that hosts this view.
        /// </summary>
        private void ShowError(string title, string caption)
        {
            var errorBox = new ProductKeyErrorDialog(Window.GetWindow(this), caption, title);
            errorBox.Show();
        }

        private void ShowContentContextMenu(object parameter)
        {
            ShowContextMenuImpl(parameter as FrameworkElement, "ContentContextMenu");
        }

        /// <summary>
        /// Does nothing if the named resource is not a ContextMenu. Its DataContext is set to this
        /// view so menu items bind to its commands; the final placement is Bottom of fe, which is
        /// null if the parameter was not a FrameworkElement.
        /// </summary>
        private void ShowContextMenuImpl(FrameworkElement fe, string name)
        {
            var resource = TryFindResource(name);
            var contextMenu = resource as ContextMenu;
            if (contextMenu != null)
            {
                contextMenu.DataContext = this;
                contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.RelativePoint;
                contextMenu.PlacementTarget = fe;
                contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                contextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Each tab selection needs a session; Teams also needs HasAcsTeams and Fontsmith needs
        /// HasFonts, otherwise the tab is left unchanged.
        /// </summary>
        private void SelectGeneralContent()
        {
            if (!Interface.HasSession())
                return;
            Model.ContentState = UserStatusDialogContentState.AddOns;
        }

        private void SelectTeamsContent()
        {
            if (Interface.HasSession() && Model.HasAcsTeams)
                Model.ContentState = UserStatusDialogContentState.Teams;
        }

        private void SelectFontsmithContent()
        {
            if (Interface.HasSession() && Model.HasFonts)
                Model.ContentState = UserStatusDialogContentState.Fontsmith;
        }

        #endregion

        /// <summary>
        /// Bindable state for the view: the page state, the content tab, connectivity, font flags
        /// and a debug overlay built from the cloud services config override.
        /// </summary>
        public class LegacyPurchasesModel : INotifyPropertyChanged
        {
            public LegacyPurchasesModel(ContentExplorerDataSource contentExplorer)
            {
                _contentExplorer = contentExplorer;
            }

            /// <summary>
            /// A real change calls OnStateChanged, which updates the contents, refreshes and resets
            /// the filter, before notifying.
            /// </summary>
            public UserStatusDialogState State
            {
                get => _state;
                set
                {
                    if (_state != value)
                    {
                        _state = value;
                        OnStateChanged();
                        OnPropertyChanged(nameof(State));
                    }
                }
            }

            /// <summary>
            /// ShowingFontsmithCollection is derived from this value, so it is notified together
            /// with it.
            /// </summary>
            public UserStatusDialogContentState ContentState
            {
                get => _contentState;
                set
                {
                    if (_contentState != value)
                    {
                        _contentState = value;
                        OnContentStateChanged();
                        OnPropertyChanged(nameof(ContentState));
                        OnPropertyChanged(nameof(ShowingFontsmithCollection));
                    }
                }
            }

            public bool HasNetworkConnectivity
            {
                get => _hasNetworkConnectivity;
                set
                {
                    if (_hasNetworkConnectivity != value)
                    {
                        _hasNetworkConnectivity = value;
                        OnPropertyChanged(nameof(HasNetworkConnectivity));
                    }
                }
            }

            /// <summary>
            /// Read live from the service; no change notification is raised for it.
            /// </summary>
            public bool AcsIsDisabledByLicence
            {
                get => !Interface.HasLinkedAffinityID();
            }

            public string ErrorText
            {
                get => _errorText;
                set
                {
                    if (_errorText != value)
                    {
                        _errorText = value;
                        OnPropertyChanged(nameof(ErrorText));
                    }
                }
            }

            /// <summary>
            /// Read live from the service; UpdateContents raises its change by name.
            /// </summary>
            public bool HasAcsTeams
            {
                get => Interface.HasAcsTeams();
            }

            public bool HasFonts
            {
                get => _hasFonts;
                set
                {
                    if (_hasFonts != value)
                    {
                        _hasFonts = value;
                        OnPropertyChanged(nameof(HasFonts));
                    }
                }
            }

            public bool HasFontsmithSubscription
            {
                get => _hasFontsmithSubscription;
                set
                {
                    if (_hasFontsmithSubscription != value)
                    {
                        _hasFontsmithSubscription = value;
                        OnPropertyChanged(nameof(HasFontsmithSubscription));
                    }
                }
            }

            public bool ShowingFontsmithCollection => ContentState == UserStatusDialogContentState.Fontsmith;

            public bool HasSession => Interface.HasSession();

            public bool CanSimulateNetworkOutage => false;

            public bool CanFlushFontStore => false;

            /// <summary>
            /// Passes through to the Application, which raises SimulatingNetworkOutageChanged; the
            /// view then updates HasNetworkConnectivity.
            /// </summary>
            public bool SimulatingNetworkOutage
            {
                get
                {
                    return Application.Current.SimulatingNetworkOutage;
                }
                set
                {
                    Application.Current.SimulatingNetworkOutage = value;
                }
            }

            /// <summary>
            /// Joins the parts that apply with " | ": a gateway "g" with noRfc2047 set gives "Using
            /// gateway g | norfc2047"; with none set it is empty.
            /// </summary>
            public string OverlayText
            {
                get
                {
                    var config = Interface.GetConfigOverride();
                    var overlayText = new List<string>();
                    if (!String.IsNullOrEmpty(config.gatewayUrl))
                    {
                        overlayText.Add(String.Format("Using gateway {0}", config.gatewayUrl));
                    }
                    if (config.ignoreSyncEvents)
                    {
                        overlayText.Add("ignoresyncevents");
                    }
                    if (config.noRfc2047)
                    {
                        overlayText.Add("norfc2047");
                    }
                    return String.Join(" | ", overlayText);
                }
            }

            /// <summary>
            /// A gateway URL alone is enough to show the overlay, even when showOverlay is false.
            /// </summary>
            public bool OverlayVisible
            {
                get
                {
                    var config = Interface.GetConfigOverride();
                    return config.showOverlay || !String.IsNullOrEmpty(config.gatewayUrl);
                }
            }

            /// <summary>
            /// Setting State runs OnTabEntered only when the value changes; the explicit first-load
            /// call still updates contents and resets the filter without refreshing the explorer.
            /// </summary>
            public void Reset()
            {
                HasNetworkConnectivity = Application.Current.HasNetworkConnectivity;
                State = UserStatusDialogState.MyAccount;
                if (Interface.HasSession())
                {
                    ContentState = UserStatusDialogContentState.AddOns;
                }
                else
                {
                    ContentState = UserStatusDialogContentState.AcsDisabled;
                }
                OnTabEntered(true);
            }

            private void OnStateChanged()
            {
                OnTabEntered();
            }

            private void OnContentStateChanged()
            {
            }

            public void OnSchemeChanged()
            {
            }

            /// <summary>
            /// The explorer refresh is skipped on first load or without a session, but the filter
            /// is always reset.
            /// </summary>
            private void OnTabEntered(bool firstLoad = false)
            {
                UpdateContents();
                if (Interface.HasSession() && !firstLoad)
                {
                    _contentExplorer.Refresh();
                }
                _contentExplorer.ResetFilter();
            }

            /// <summary>
            /// HasFonts comes from the font sync feature and the subscription from the
            /// "fontsmith-collection" entitlement; the two string-named notifications make bindings
            /// read those values again.
            /// </summary>
            public void UpdateContents()
            {
                HasFonts = Interface.HasFontSyncFeature();
                HasFontsmithSubscription = Interface.HasEntitlement("fontsmith-collection");
                OnPropertyChanged(nameof(HasAcsTeams));
                OnPropertyChanged("OrganisationMemberships");
            }

            private CloudServicesService Interface => Application.Current.GetService<CloudServicesService>();

            #region Notifications

            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            #endregion

            #region Utilities

            private ContentExplorerDataSource _contentExplorer;

            #endregion

            private UserStatusDialogState _state;
            private UserStatusDialogContentState _contentState;
            private bool _hasNetworkConnectivity;
            private string _errorText;
            private bool _hasFonts;
            private bool _hasFontsmithSubscription;
        }
    }
}
