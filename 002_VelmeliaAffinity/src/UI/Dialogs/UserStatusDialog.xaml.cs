using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.WebServicesHelpers;
using Velmelia.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Media;
using Velmelia.Windows.UI;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Dialogs.NewDocument;
using Velmelia.Affinity.Resources;
using System.Text;
using Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT;

namespace Velmelia.Affinity.UI.Dialogs
{
    #region UserStatusDialog

    /// <summary>
    /// UserStatusDialog extends AffinityDialog, showing either a sign-in/registration page or
    /// a user account page depending on whether there is a web services session.
    /// </summary>
    public partial class UserStatusDialog : AffinityDialog, IWebBrowserHost
    {
        #region fields
        private string _registrationUrl;
        private string _registrationToken;
        private bool _registrationCompletionHookReceived;
        private bool _registrationCompleted;
        private bool _registrationCompletionFailure;
        private WebServicesInterface.FeatureBlacklistSession? _webviewBlacklistSession;
        private DispatcherTimer? _periodicFallbackCompletionTimer;
        private DispatcherTimer? _webViewLoadedHookTimer;
        /// <summary>
        /// Tags mark which CompleteRegistration request a failure event answers. uint.MaxValue
        /// means no request yet. The first ++ on the shared counter wraps it to 0 under default
        /// unchecked arithmetic, so an unset tag matches no issued tag until the counter has gone
        /// through all 2^32 values.
        /// </summary>
        private uint _manualRegCompleteApiCallTag = uint.MaxValue;
        private uint _autoRegCompleteApiCallTag = uint.MaxValue;
        /// <summary>
        /// The counter is static, so tags stay distinct across every instance of this dialog. A
        /// failure event for another dialog's request matches neither of this dialog's tags and is
        /// ignored.
        /// </summary>
        private static uint _lastRegCompleteApiCallTag = uint.MaxValue;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public UserStatusDialog()
            : base()
        {
            // Set up the initial model.
            InitializeComponent();
            // ContentExplorer is created first because the model holds it from construction, and
            // Reset may already fill account contents.
            ContentExplorer = new ContentExplorerDataSource();
            Model = new UserStatusDialogModel(this, ContentExplorer);
            Model.Reset();

            // Should we even attempt to use Edge WebView?
            //
            // Not if only the legacy control is available on this system, or if the
            // embedded browser has been listed in our blacklist.
            if (!Microsoft.Toolkit.Wpf.UI.Controls.WebViewCompatible.IsLegacy
                && !Application.Current.WsInterface.EmbeddedBrowserIsBlacklisted())
            {
                // Browser stays null when only the legacy control exists or the embedded browser
                // is blacklisted, and OnBeginRegistrationSucceeded then forces the
                // external-browser fallback. The blacklist session is disposed when the window
                // closes.
                _webviewBlacklistSession = Application.Current.WsInterface.MakeEmbeddedBrowserBlacklistSession();
                Browser = new Microsoft.Toolkit.Wpf.UI.Controls.WebView();
                // This is only subscribed when Browser exists, so RestoreWebDocumentFocus never
                // runs with a null Browser.
                Activated += (sender, e) => { if (Model.State == UserStatusDialogState.RegBrowser) RestoreWebDocumentFocus(); };
            }

            _registrationUrl = "";
            _registrationToken = "";
            _registrationCompletionHookReceived = false;
            _registrationCompleted = false;
            _registrationCompletionFailure = false;

            // This runs after Browser is created, because the WebView events are subscribed only
            // when Browser is non-null.
            RegisterNotifications();
        }

        /// <summary>
        /// Constructor, which triggers an uninstall prompt for a pack after the UI is set up.
        /// </summary>
        /// <param name="args">The details of the pack to uninstall</param>
        public UserStatusDialog(WebServicesPackUninstallationArgs args) : this()
        {
            // ContentRendered fires after the window content is first rendered, so the MyAccount
            // template and its tree control exist when this runs.
            ContentRendered += (sender, e) =>
            {
                // Only relevant when the account page is showing.
                if (Model.State != UserStatusDialogState.MyAccount)
                {
                    return;
                }
                // Every bundle with a matching UID is searched. Inside a bundle, the break means
                // only the first matching pack is prompted.
                foreach (ExplorerNode node in ContentExplorer.ContentItems)
                {
                    if (node is ExplorerBundleNode bundleNode)
                    {
                        if (bundleNode.GetBundleUidAsGuid() != args.BundleUid)
                        {
                            continue;
                        }
                        foreach (ExplorerNode packNodeCandidate in bundleNode.Children)
                        {
                            if (packNodeCandidate is ExplorerPackNode packNode)
                            {
                                if (packNode.GetPackUidAsGuid() != args.PackUid)
                                {
                                    continue;
                                }
                                // Get a hold of the underlying tree control and scroll to the bundle and pack node.
                                if (TryFindResource("MyAccount_Template") is DataTemplate dataTemplate)
                                {
                                    // DataTemplate.FindName resolves names within the template
                                    // instance applied to a given presenter. The presenter inside
                                    // the ContentControl is needed, not the ContentControl itself.
                                    ContentPresenter presenter = ContentPresenter.FindDescendant<ContentPresenter>();
                                    if (dataTemplate.FindName("ContentExplorerTree", presenter) is TreeControl contentTreeControl)
                                    {
                                        // The bundle is expanded before scrolling so the pack is
                                        // visible inside it.
                                        foreach (var uiTreeNode in contentTreeControl.GetTreeNodes(bundleNode))
                                        {
                                            uiTreeNode.IsExpanded = true;
                                        }
                                        foreach (var uiTreeNode in contentTreeControl.GetTreeNodes(packNode))
                                        {
                                            // This scrolls to the first UI node of the pack only.
                                            contentTreeControl.ScrollToCenterOfView(uiTreeNode);
                                            break;
                                        }
                                    }
                                }
                                // The highlight is applied even when the tree control cannot be
                                // found. The callback passed to the prompt clears it.
                                packNode.IsHighlighted = true;
                                packNode.PromptForUninstallation(() => { packNode.IsHighlighted = false; });
                                break;
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The model backing the dialog.
        /// </summary>
        public UserStatusDialogModel Model
        {
            get
            {
                return (UserStatusDialogModel)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        protected override void OnDpiChanged(DpiScale oldDpi, DpiScale newDpi)
        {
            base.OnDpiChanged(oldDpi, newDpi);

            if (_webBrowserHostUIHandler != null)
            {
                // Only the vertical DPI scale is passed on, and nothing happens until a UI handler
                // is set.
                _webBrowserHostUIHandler.SetDPI(VisualTreeHelper.GetDpi(this).DpiScaleY);
            }
        }
        #endregion

        #region dependency properties
        Microsoft.Toolkit.Wpf.UI.Controls.WebView _browser = null;
        /// <summary>
        /// The browser component.
        /// </summary>
        public Microsoft.Toolkit.Wpf.UI.Controls.WebView Browser
        {
            get { return _browser; }
            set
            {
                if (_browser != value)
                {
                    _browser = value;
                    OnPropertyChanged("Browser");
                }
            }
        }

        WebBrowserHostUIHandler? _webBrowserHostUIHandler = null;
        public WebBrowserHostUIHandler? UIHandler
        {
            get { return _webBrowserHostUIHandler; }
            set
            {
                if (value != _webBrowserHostUIHandler)
                {
                    _webBrowserHostUIHandler = value;
                }
            }
        }

        ContentExplorerDataSource? _contentExplorer = null;
        public ContentExplorerDataSource? ContentExplorer
        {
            get { return _contentExplorer; }
            set
            {
                if (_contentExplorer != value)
                {
                    _contentExplorer = value;
                    OnPropertyChanged("ContentExplorer");
                }
            }
        }

        #endregion

        #region command accessors
        /// <summary>
        /// Command which starts the registration process.
        /// </summary>
        public DelegateCommand StartRegistrationCommand
        {
            get
            {
                // Each read returns a new command, so nothing should rely on reference equality
                // between reads.
                return new DelegateCommand((x) => { StartRegistration(); });
            }
        }

        /// <summary>
        /// Command which hands registration over to the external browser.
        /// </summary>
        public DelegateCommand DelegateFallbackRegistrationCommand
        {
            get
            {
                return new DelegateCommand((x) => { DelegateFallbackRegistration(); });
            }
        }

        /// <summary>
        /// Command which completes a registration made in the external browser.
        /// </summary>
        public DelegateCommand CompleteFallbackRegistrationCommand
        {
            get
            {
                return new DelegateCommand((x) => { CompleteFallbackRegistration(); });
            }
        }

        /// <summary>
        /// Command which moves on from the registration process.
        /// </summary>
        public DelegateCommand PostRegistrationCommand
        {
            get
            {
                return new DelegateCommand((x) => { PostRegistration(); });
            }
        }

        /// <summary>
        /// Command which sets a registration reminder and closes the dialog.
        /// </summary>
        public DelegateCommand SetReminderAndCloseCommand
        {
            get
            {
                return new DelegateCommand((x) => { SetReminderAndClose(); });
            }
        }

        /// <summary>
        /// Command which disables registration reminders and closes the dialog.
        /// </summary>
        public DelegateCommand DisableReminderAndCloseCommand
        {
            get
            {
                return new DelegateCommand((x) => { DisableReminderAndClose(); });
            }
        }

        /// <summary>
        /// Command which closes the dialog.
        /// </summary>
        public DelegateCommand CloseCommand
        {
            get
            {
                return new DelegateCommand((x) => { Dismiss(); });
            }
        }

        /// <summary>
        /// Command which opens the account management page.
        /// </summary>
        public DelegateCommand DoAccountMgmtCommand
        {
            get
            {
                return new DelegateCommand((x) => { DoAccountMgmt(); });
            }
        }

        /// <summary>
        /// Command which signs the user out.
        /// </summary>
        public DelegateCommand DoLogoutCommand
        {
            get
            {
                return new DelegateCommand((x) => { DoLogout(); });
            }
        }

        /// <summary>
        /// Command which shows the content context menu.
        /// </summary>
        public DelegateCommand ShowContentContextMenuCommand
        {
            get
            {
                return new DelegateCommand((x) => { ShowContentContextMenu(x); });
            }
        }

        /// <summary>
        /// Command which switches to showing general content.
        /// </summary>
        public DelegateCommand SelectGeneralContentCommand
        {
            get
            {
                return new DelegateCommand((x) => { SelectGeneralContent(); });
            }
        }

        /// <summary>
        /// Command which switches to showing Fontsmith content.
        /// </summary>
        public DelegateCommand SelectFontsmithContentCommand
        {
            get
            {
                return new DelegateCommand((x) => { SelectFontsmithContent(); });
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Handler for the window closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Window_Closing(object? sender, CancelEventArgs e)
        {
            // Timers are stopped first so no tick runs against a closing dialog.
            CancelWebViewLoadedHookTimer();
            CancelFallbackAutoCompletionTimer();

            // NetworkChange is static and the services outlive this dialog. Unsubscribing stops
            // them holding and calling a closed window.
            UnregisterNotifications();

            // The field is nulled after disposal, so the matching check in Dismiss, which runs
            // after Close raises Closing, does not dispose it twice.
            if (_webviewBlacklistSession != null)
            {
                _webviewBlacklistSession.Dispose();
                _webviewBlacklistSession = null;
            }
        }

        /// <summary>
        /// Close the dialog.
        /// </summary>
        private void Dismiss()
        {
            CancelWebViewLoadedHookTimer();
            CancelFallbackAutoCompletionTimer();

            // Close raises Closing, so Window_Closing normally runs here and has already disposed
            // the blacklist session, leaving the check below to find null. If closing is
            // cancelled, the session is disposed here instead.
            Close();

            if (_webviewBlacklistSession != null)
            {
                _webviewBlacklistSession.Dispose();
                _webviewBlacklistSession = null;
            }
        }

        /// <summary>
        /// Register to receive notifications from the application.
        /// </summary>
        private void RegisterNotifications()
        {
            var inter = Application.Current.GetService<InteropService>();
            inter.WebSvcsAuthStatusChanged += new WebSvcsAuthStatusChangedHandler(OnAuthStatusChanged);
            inter.WebSvcsBeginRegistrationSucceeded += new WebSvcsBeginRegistrationSucceededHandler(OnBeginRegistrationSucceeded);
            inter.WebSvcsBeginRegistrationFailed += new WebSvcsBeginRegistrationFailedHandler(OnBeginRegistrationFailed);
            inter.WebSvcsCompleteRegistrationSucceeded += new WebSvcsCompleteRegistrationSucceededHandler(OnCompleteRegistrationSucceeded);
            inter.WebSvcsCompleteRegistrationFailed += new WebSvcsCompleteRegistrationFailedHandler(OnCompleteRegistrationFailed);
            NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
            Application.Current.SimulatingNetworkOutageChanged += OnSimulatingNetworkOutageChanged;
            var windowService = Application.Current.GetService<IWindowService>();
            windowService.ActiveSchemeChanged += OnSchemeChanged;
            if (Browser != null)
            {
                Browser.UnsupportedUriSchemeIdentified += OnWebViewControlUnsupportedUriSchemeIdentified;
                Browser.NavigationStarting += OnWebViewControlNavigationStarting;
                Browser.NavigationCompleted += OnWebViewControlNavigationCompleted;
            }
        }

        /// <summary>
        /// Unregister from receiving notifications from the application.
        /// </summary>
        private void UnregisterNotifications()
        {
            if (Application.Current == null)
            {
                return;
            }

            var inter = Application.Current.GetService<InteropService>();
            // Removal with a fresh delegate works because delegate equality compares target and
            // method.
            inter.WebSvcsAuthStatusChanged -= new WebSvcsAuthStatusChangedHandler(OnAuthStatusChanged);
            inter.WebSvcsBeginRegistrationSucceeded -= new WebSvcsBeginRegistrationSucceededHandler(OnBeginRegistrationSucceeded);
            inter.WebSvcsBeginRegistrationFailed -= new WebSvcsBeginRegistrationFailedHandler(OnBeginRegistrationFailed);
            inter.WebSvcsCompleteRegistrationSucceeded -= new WebSvcsCompleteRegistrationSucceededHandler(OnCompleteRegistrationSucceeded);
            inter.WebSvcsCompleteRegistrationFailed -= new WebSvcsCompleteRegistrationFailedHandler(OnCompleteRegistrationFailed);
            NetworkChange.NetworkAvailabilityChanged -= OnNetworkAvailabilityChanged;
            Application.Current.SimulatingNetworkOutageChanged -= OnSimulatingNetworkOutageChanged;
            var windowService = Application.Current.GetService<IWindowService>();
            windowService.ActiveSchemeChanged -= OnSchemeChanged;
            if (Browser != null)
            {
                Browser.UnsupportedUriSchemeIdentified -= OnWebViewControlUnsupportedUriSchemeIdentified;
                Browser.NavigationStarting -= OnWebViewControlNavigationStarting;
                Browser.NavigationCompleted -= OnWebViewControlNavigationCompleted;
            }
        }

        private void OnSchemeChanged(object? sender, EventArgs e)
        {
            Model.OnSchemeChanged();
        }

        /// <summary>
        /// Handle user triggered action to open the account management page.
        /// </summary>
        private void DoAccountMgmt()
        {
            // An empty management URL does nothing.
            if (!string.IsNullOrEmpty(Model.AccountMgmtUrl))
            {
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(Model.AccountMgmtUrl, Application.Current.Name);
            }
        }

        /// <summary>
        /// Handle user triggered action to log out.
        /// </summary>
        private void DoLogout()
        {
            if (!WebServicesInterface.HasSession())
            {
                return;
            }

            string message = StringTable.UserStatus_SignOut_Text;
            // The caveat is appended only for accounts holding the "fontsmith-collection"
            // entitlement.
            if (WebServicesInterface.HasEntitlement("fontsmith-collection"))
            {
                message = message + StringTable.UserStatus_SignOut_Text_Caveat;
            }

            var retentionChoice = Application.Current.GetService<IUserInterfaceService>().ShowMessage(StringTable.UserStatus_SignOut_Title,
                message,
                MessageChoice.YesNo, MessageIcon.Question, MessageChoice.No);
            // A Cancel result stops before the retention mode or the session is touched.
            if (retentionChoice == MessageChoice.Cancel)
            {
                return;
            }

            Debug.WriteLine($"DoLogout: ignoreSessionRetention={retentionChoice == MessageChoice.No}");
            // No passes true (logged as ignoreSessionRetention) and Yes passes false.
            WebServicesInterface.SetContentAccountRetentionMode(retentionChoice == MessageChoice.No);

            var result = WebServicesInterface.Deauthenticate();
            if (!result.Item1)
            {
                // A generic message is used when the failure carries no details.
                var details = (result.Item2 != null) ? result.Item2.DetailedString : StringTable.UserStatus_SignOut_ErrorText;
                ShowError(StringTable.UserStatus_SignOut_Title, details);
            }
        }

        /// <summary>
        /// Handler for the WebSvcsAuthStatusChanged event.
        /// </summary>
        /// <param name="sender">The object firing the event.</param>
        /// <param name="args">The details of the auth status change.</param>
        private void OnAuthStatusChanged(object? sender, WebSvcsAuthStatusChangedEventArgs args)
        {
            // Losing the session closes the dialog only from the account page. Registration states
            // stay open.
            if (!WebServicesInterface.HasSession() && Model.State == UserStatusDialogState.MyAccount)
            {
                Dismiss();
                return;
            }

            Model.UpdateContents();
            if (Model.HasFonts)
            {
                // This is non-null because the constructor always assigns ContentExplorer.
                ContentExplorer!.Refresh();
            }
            else
            {
                // We only add the font bundle on startup, so even if we display the
                // UserStatusDialog and the app refreshes its account status, we won't know
                // until we go and restart.
                SelectGeneralContent();
            }
        }

        /// <summary>
        /// Handle user triggered action to start the registration process.
        /// </summary>
        private void StartRegistration()
        {
            // Offline attempts park in RegOffline. OnNetworkAvailabilityChangedImpl calls
            // StartRegistration again once connectivity returns.
            if (!Application.Current.HasNetworkConnectivity)
            {
                Model.State = UserStatusDialogState.RegOffline;
                return;
            }

            // These are cleared so the previous attempt's completion, failure or hook does not
            // block this one.
            _registrationCompletionHookReceived = false;
            _registrationCompleted = false;
            _registrationCompletionFailure = false;

            PurchaseSource source = PurchaseSource.Unknown;

            // We set a "primary life cycle" source depending what sort of build this is.
            if (Application.Current.IsBeta)
            {
                // IsBeta is tested before IsStore, so a beta build reports Beta even if it is also
                // a store build.
                source = PurchaseSource.Beta;
            }
            else if (Application.Current.IsStore)
            {
                source = PurchaseSource.Store;
            }
            else
            {
                source = PurchaseSource.Electronic;
            }

            string licenceKey = "";

            // For electronic and Velmelia Web Installer-style flows then pass the existing licence key if present.
            if (!Application.Current.IsStore && !Application.Current.IsPublicBeta)
            {
                // Store and public beta builds never send a licence key. An empty key is sent
                // instead.
                string existingLicenceKey = Application.Current.LicenceKey;
                if (!string.IsNullOrEmpty(existingLicenceKey))
                {
                    licenceKey = existingLicenceKey;
                }
            }

            var result = WebServicesInterface.BeginRegistration(source, licenceKey);
            if (result.Item1)
            {
                // Success only means the request was accepted. The URL and token arrive later
                // through OnBeginRegistrationSucceeded or OnBeginRegistrationFailed.
                Model.State = UserStatusDialogState.RegInitialising;
            }
            else
            {
                Model.ErrorText = (result.Item2 != null) ? result.Item2.DetailedString : StringTable.UserStatus_BeginRegistration_ErrorText;
                Model.State = UserStatusDialogState.RegError;
            }
        }

        /// <summary>
        /// Handler for the WebSvcsBeginRegistrationSucceeded event.
        /// </summary>
        /// <param name="sender">The object firing the event.</param>
        /// <param name="args">The details of the success.</param>
        private void OnBeginRegistrationSucceeded(object? sender, WebSvcsBeginRegistrationSucceededEventArgs args)
        {
            args.Handled = true;
            string uri = WebServicesInterface.Uri(args);
            string token = WebServicesInterface.RegistrationToken(args);
            string fallbackReason = "";

            // Browser is null exactly when the constructor found only the legacy control or a
            // blacklisted embedded browser, so the reason is picked from those two cases. When
            // Browser exists, this reason is either replaced below or never sent, as the embedded
            // URL carries no reason.
            bool forceFallback = (Browser == null);
            if (Microsoft.Toolkit.Wpf.UI.Controls.WebViewCompatible.IsLegacy)
            {
                fallbackReason = "os-compatibility";
            }
            else
            {
                // If Edge (Browser) is blacklisted as a solvent embedded browser then we can't use it.
                fallbackReason = "blacklisted";
            }

            // Check for a config override that would indicate using the fall back.
            var configOverride = WebServicesInterface.GetConfigOverride();
            // A non-empty baseUrl replaces the registration URI from the service.
            if (!string.IsNullOrEmpty(configOverride.baseUrl))
            {
                // Just so long as we're also overriding the registration URI.
                uri = configOverride.baseUrl;
            }
            // Each later check applies only while forceFallback is still false, so the first
            // reason found wins. The order is os-compatibility or blacklisted, then config, then
            // local-proxy-required.
            if (configOverride.forceFallback && !forceFallback)
            {
                forceFallback = true;
                fallbackReason = "config";
            }

            // Check if they're using a network proxy requiring authentication. If they are then embedded browser surfaces won't be
            // able to use it. We need to force the fallback flow in this case.
            if (WebServicesInterface.IsSystemConfiguredToUseLocalProxyFor(uri) && !forceFallback)
            {
                forceFallback = true;
                fallbackReason = "local-proxy-required";
            }

            // NOTE: We don't need to use the Wpf ResourceLocaliser to localise a value for
            // display; we just need a language tag. https://docs.microsoft.com/en-us/dotnet/core/extensions/create-resource-files
            string tag = WebServicesInterface.SanitiseLocaleForStore(CultureInfo.CurrentUICulture.IetfLanguageTag);

            // Update the URL to reflect the current UI scheme.
            string? scheme = Application.Current.GetSettings<UserInterfaceSettings>().ActiveScheme;
            // Only the two known scheme ids are mapped. Any other value is sent as is, and a null
            // scheme gives an empty mode.
            if (scheme == UserInterfaceSettings.DarkSchemeId)
            {
                scheme = "dark";
            }
            else if (scheme == UserInterfaceSettings.LightSchemeId)
            {
                scheme = "light";
            }

            // The loop runs at most twice. A Navigate exception sets forceFallback, and the second
            // pass takes the fallback branch, which never sets retry.
            bool retry;
            do
            {
                retry = false;

                // Example: with tag "en-GB" and scheme "dark", the embedded URL is
                // "{uri}?locale=en-GB&mode=dark&embedded=1", and a proxy fallback ends in
                // "&fallbackReason=local-proxy-required". Only the reason is URL-encoded, since
                // exception messages can hold spaces and symbols: "exception:Bad call" becomes
                // "exception%3aBad+call". The '?' is appended directly, so uri must not already
                // carry a query.
                string firstParam = forceFallback ? $"&fallbackReason={HttpUtility.UrlEncode(fallbackReason)}" : $"&embedded=1";
                _registrationUrl = $"{uri}?locale={tag}&mode={scheme}{firstParam}";

                if (forceFallback)
                {
                    Model.State = UserStatusDialogState.RegFallbackPrompt;
                    // Only the fallback flow keeps the begin-registration token. The embedded page
                    // hands its own token back through the "complete" hook.
                    _registrationToken = token;
                }
                else
                {
                    try
                    {
                        // This is set before Navigate, so the model keeps the URL even if Navigate
                        // throws and the loop moves to the fallback.
                        Model.RegistrationUrl = _registrationUrl;
                        Browser!.Navigate(_registrationUrl);
                    }
                    catch (Exception ex)
                    {
                        // The inability to navigate can happen if the WebView control version found
                        // on the user system isn't quite compatible with the one we're using.
                        // Set the fallback message accordingly, and retry without WebView being used.
                        forceFallback = true;
                        // The exception message becomes the fallback reason sent to the page.
                        fallbackReason = $"exception:{ex.Message}";
                        retry = true;
                    }
                }
            } while (retry);
        }

        private void OnBeginRegistrationFailed(object? sender, WebSvcsBeginRegistrationFailedEventArgs args)
        {
            args.Handled = true;
            var failure = WebServicesInterface.GetErrorInfo(args);
            Model.ErrorText = failure.DetailedString;
            Model.State = UserStatusDialogState.RegError;
        }

        /// <summary>
        /// Handle user triggered action to go to the registration fallback dialog defined by the host application.
        /// </summary>
        private void DelegateFallbackRegistration()
        {
            // This opens the URL that carries the fallback reason in the external browser, then
            // attempts completion every 5 seconds.
            Application.Current.GetService<IUserInterfaceService>().ShowBrowser(_registrationUrl, Application.Current.Name);
            Model.State = UserStatusDialogState.RegFallbackLanding;

            StartFallbackAutoCompletionTimer();
        }

        /// <summary>
        /// Handle user triggered action to complete registration from the old fallback process.
        /// </summary>
        private void CompleteFallbackRegistration()
        {
            // RegCompletion is set before the call because a later manual failure event only
            // switches to RegError from this state.
            Model.State = UserStatusDialogState.RegCompletion;
            CompleteRegistration(_registrationToken);
        }

        /// <summary>
        /// Handle timer tick.
        /// </summary>
        private void AutoAttemptToCompleteFallbackRegistration(object? source, EventArgs e)
        {
            // Only auto-attempt completion once.
            CancelFallbackAutoCompletionTimer();
            // This draws from the same static counter as manual attempts, so the failure handler
            // can tell the two apart.
            _autoRegCompleteApiCallTag = ++_lastRegCompleteApiCallTag;
            WebServicesInterface.CompleteRegistration(_autoRegCompleteApiCallTag, _registrationToken);
        }

        /// <summary>
        /// Start a timer to attempt a completion using known login state.
        /// </summary>
        private void StartFallbackAutoCompletionTimer()
        {
            // Not already running?
            if (_periodicFallbackCompletionTimer != null)
            {
                // At most one timer runs; a second start while running is ignored.
                return;
            }

            // DispatcherTimer ticks on the dialog's dispatcher thread, so the tick handler may
            // touch the model directly.
            _periodicFallbackCompletionTimer = new DispatcherTimer(DispatcherPriority.Normal);
            _periodicFallbackCompletionTimer.Tick += new EventHandler(AutoAttemptToCompleteFallbackRegistration);
            _periodicFallbackCompletionTimer.Interval = TimeSpan.FromSeconds(5);
            _periodicFallbackCompletionTimer.Start();
        }

        /// <summary>
        /// Cancel a timer that would attempt a completion using known login state.
        /// </summary>
        private void CancelFallbackAutoCompletionTimer()
        {
            // Not running?
            if (_periodicFallbackCompletionTimer == null)
            {
                return;
            }

            _periodicFallbackCompletionTimer.Stop();
            // The field is cleared so StartFallbackAutoCompletionTimer can create a new timer.
            _periodicFallbackCompletionTimer = null;
        }

        /// <summary>
        /// Respond to any hooks requested by the page we send to the browser.
        /// The first parameter may not be null.  Returns true if the URL was handled.
        /// </summary>
        /// <param name="theUrl"></param>
        private bool HandleRegistrationHook(Uri theUrl)
        {
            if (theUrl.Scheme == "affinityreg")
            {
                string cmd = theUrl.Host;
                if (cmd == "loaded")
                {
                    CancelWebViewLoadedHookTimer();
                    // Do not respond with any content if we're not in this specific state.
                    if (Model.State == UserStatusDialogState.RegInitialising)
                    {
                        Model.State = UserStatusDialogState.RegBrowser;
                    }
                }
                else if (cmd == "started")
                {
                    Model.AbortRegistrationButtonVisible = false;
                }
                else if (cmd == "complete")
                {
                    // Only the first "complete" per registration attempt is acted on.
                    // StartRegistration clears the flag.
                    if (!_registrationCompletionHookReceived)
                    {
                        _registrationCompletionHookReceived = true;
                        string token = theUrl.PathAndQuery.TrimStart(new char[] { '/' });
                        CompleteRegistration(token);
                    }
                }
                else if (cmd == "restart")
                {
                    // The registration session has expired.
                    Model.ErrorText = StringTable.UserStatus_RegistrationSessionExpired_Text;
                    Model.State = UserStatusDialogState.RegError;
                }
                else if (cmd == "error")
                {
                    // This message is used for genuinely unexpected or developer error states.
                    Model.ErrorText = Uri.UnescapeDataString(theUrl.Query.TrimStart(new char[] { '?' }));

                    if (string.IsNullOrEmpty(Model.ErrorText)
                        || Model.ErrorText.StartsWith("XhrError:")
                        || Model.ErrorText.StartsWith("ExceptionError:"))
                    {
                        // Show a generic message instead of a missing or technical one.
                        Model.ErrorText = StringTable.UserStatus_RegistrationSessionUnknownError_Text;
                    }

                    Model.State = UserStatusDialogState.RegError;
                }

                // Any affinityreg command, known or not, is reported as handled.
                return true;
            }

            if (theUrl.Scheme == "affinityhttp")
            {
                var e = new UriBuilder(theUrl);
                var defaultPort = theUrl.IsDefaultPort;
                e.Scheme = Uri.UriSchemeHttp;
                e.Port = defaultPort ? -1 : theUrl.Port;
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(e.ToString(), Application.Current.Name);

                return true;
            }

            if (theUrl.Scheme == "affinityhttps")
            {
                var e = new UriBuilder(theUrl);
                var defaultPort = theUrl.IsDefaultPort;
                e.Scheme = Uri.UriSchemeHttps;
                e.Port = defaultPort ? -1 : theUrl.Port;
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(e.ToString(), Application.Current.Name);

                return true;
            }

            if (theUrl.Scheme == "affinitymailto")
            {
                var e = new UriBuilder(theUrl);
                e.Scheme = Uri.UriSchemeMailto;
                // Started through the shell, so the mailto URL goes to the user's default mail
                // handler.
                Process.Start(new ProcessStartInfo(e.ToString()) { UseShellExecute = true });
                return true;
            }

            // Returning false leaves the unsupported-scheme event unhandled.
            return false;
        }

        private void OnWebViewControlUnsupportedUriSchemeIdentified(object? sender, WebViewControlUnsupportedUriSchemeIdentifiedEventArgs args)
        {
            args.Handled = HandleRegistrationHook(args.Uri);
        }

        private void OnWebViewControlNavigationStarting(object? sender, WebViewControlNavigationStartingEventArgs args)
        {
            // Only proceed if we're getting ready to show the webview.
            if (args.Uri == new Uri("about:blank") || Model.State != UserStatusDialogState.RegInitialising)
            {
                return;
            }

            // Further NavigationStarting events leave a running timer alone, so the 10 seconds
            // count from the first one.
            StartWebViewLoadedHookTimer();
        }

        private void OnWebViewControlNavigationCompleted(object? sender, WebViewControlNavigationCompletedEventArgs args)
        {
            // Only proceed if we're getting ready to show the webview.
            if (args.Uri == new Uri("about:blank")
                || (Model.State != UserStatusDialogState.RegInitialising && Model.State != UserStatusDialogState.RegBrowser))
            {
                return;
            }

            if (!args.IsSuccess)
            {
                // Navigation has failed, so show the error state.
                CancelWebViewLoadedHookTimer();
                // The string's {0} receives the WebErrorStatus name.
                Model.ErrorText = string.Format(Application.Current.GetString("UserStatus_WebViewLoadedHook_HttpErrorText"), args.WebErrorStatus.ToString());
                Model.State = UserStatusDialogState.RegError;
            }
        }

        /// <summary>
        /// Set up a timer to run a callback if we haven't received a "loaded" hook within a certain elapsed time.
        /// That callback won't run if we end up receiving the hook, since it will cancel the timer.
        /// </summary>
        private void StartWebViewLoadedHookTimer()
        {
            // Not already running?
            if (_webViewLoadedHookTimer != null)
            {
                return;
            }

            _webViewLoadedHookTimer = new DispatcherTimer(DispatcherPriority.Normal);
            _webViewLoadedHookTimer.Tick += new EventHandler(GiveUpOnWebViewLoadedHook);
            // The page has 10 seconds to send "loaded" before RegError is shown.
            _webViewLoadedHookTimer.Interval = TimeSpan.FromSeconds(10);
            _webViewLoadedHookTimer.Start();
        }

        /// <summary>
        /// Callback for the WebViewLoadedHook timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void GiveUpOnWebViewLoadedHook(object? sender, EventArgs args)
        {
            CancelWebViewLoadedHookTimer();
            Model.ErrorText = StringTable.UserStatus_WebViewLoadedHook_ErrorText;
            Model.State = UserStatusDialogState.RegError;
        }

        /// <summary>
        /// Cancel a timer that would give up on waiting for a "loaded" hook.
        /// </summary>
        public void CancelWebViewLoadedHookTimer()
        {
            // Not running?
            if (_webViewLoadedHookTimer == null)
            {
                return;
            }

            _webViewLoadedHookTimer.Stop();
            _webViewLoadedHookTimer = null;
        }

        /// <summary>
        /// Move focus into the embedded browser content, if necessary.
        /// </summary>
        private async void RestoreWebDocumentFocus()
        {
            try
            {
                // Blurring and refocusing the page's active element hands keyboard focus back to
                // the web content after the window is reactivated. The script swallows its own
                // errors.
                string script = @"(function()
                {
                    try
                    {
                        var elm = document.activeElement;
                        if (elm)
                        {
                            elm.blur();
                            elm.focus();
                        }
                    }
                    catch(e) {}
                }())";
                // This method is async void, so an escaping exception would be raised on the
                // dispatcher. The catch keeps it inside.
                await Browser.InvokeScriptAsync("eval", new[] { script });
            }
            catch (Exception)
            {
                // Moving focus is not critical, so any failure here is ignored.
            }
        }

        /// <summary>
        /// Attempt to finalise a registration.
        /// </summary>
        /// <param name="continuationToken">the continuation token usually returned via a response to
        /// a hook link or through an intent command line param. Note that if we use the registration form
        /// alone to engage in registration, the continuation token needs to be provided manually.</param>
        private void CompleteRegistration(string continuationToken)
        {
            // This is called from the embedded "complete" hook and from the fallback completion
            // command. Showing the post-registration button is how the user leaves RegBrowser
            // after the hook.
            Model.AbortRegistrationButtonVisible = false;
            Model.PostRegistrationButtonVisible = true;
            _registrationCompleted = false;
            // This stops any pending automatic attempt. An automatic request already sent can
            // still answer, and the flags in the event handlers decide which answer counts.
            CancelFallbackAutoCompletionTimer();

            // Each manual call gets a new tag. A failure still carrying an older manual tag
            // matches neither field and is ignored.
            _manualRegCompleteApiCallTag = ++_lastRegCompleteApiCallTag;
            var result = WebServicesInterface.CompleteRegistration(_manualRegCompleteApiCallTag, continuationToken);
            // Only a synchronous failure is handled here. The outcome of an accepted request
            // arrives through OnCompleteRegistrationSucceeded or OnCompleteRegistrationFailed.
            if (!result.Item1)
            {
                Model.ErrorText = (result.Item2 != null) ? result.Item2.DetailedString : StringTable.UserStatus_CompleteRegistration_ErrorText;
                Model.State = UserStatusDialogState.RegError;
            }
        }

        private void OnCompleteRegistrationSucceeded(object? sender, WebSvcsCompleteRegistrationSucceededEventArgs args)
        {
            args.Handled = true;
            // It is possible for the "automatic" completion to and "manual" completion to race (the only reason we have automatic completion)
            // The later completion will still be successful (we hope)
            if (_registrationCompleted || _registrationCompletionFailure)
            {
                return;
            }

            _registrationCompleted = true;
            _registrationCompletionFailure = false;

            WebServicesInterface.DisableRegistrationReminders();

            // Move on to the account management page.
            if (Model.State == UserStatusDialogState.RegFallbackLanding || Model.State == UserStatusDialogState.RegCompletion)
            {
                Model.State = UserStatusDialogState.MyAccount;
            }
        }

        private void OnCompleteRegistrationFailed(object? sender, WebSvcsCompleteRegistrationFailedEventArgs args)
        {
            args.Handled = true;
            var failure = WebServicesInterface.GetErrorInfo(args);
            var tag = WebServicesInterface.Tag(args);

            if (_registrationCompleted || _registrationCompletionFailure)
            {
                // It is possible for the "automatic" completion to and "manual" completion to race (the only reason we have automatic completion)
                return;
            }

            // A failed automatic attempt never shows an error. Session-not-valid and
            // completion-token-invalid restart the timer, so another attempt follows 5 seconds
            // later. Any other code ends the automatic attempts without a message.
            if (tag == _autoRegCompleteApiCallTag)
            {
                // Only restart if auto-attempt failed due to session not valid (i.e. no registration was in progress)
                // or an invalid completion token.
                if (failure.Code == "400.registration.complete:session-not-valid"
                    || failure.Code == "400.registration.complete:completion-token-invalid")
                {
                    StartFallbackAutoCompletionTimer();
                }
            }
            else if (tag == _manualRegCompleteApiCallTag)
            {
                // A manual failure sets _registrationCompletionFailure, which also makes any later
                // success event for this attempt be ignored.
                Model.ErrorText = failure.DetailedString;
                _registrationCompleted = false;
                _registrationCompletionFailure = true;

                // We should only respond to this event if we're on the completion state.
                if (Model.State == UserStatusDialogState.RegCompletion)
                {
                    // In any other state, such as RegBrowser after the embedded hook, the error
                    // text is kept and PostRegistration shows RegError when the user moves on.
                    Model.State = UserStatusDialogState.RegError;
                }
            }
        }

        /// <summary>
        /// Handle user triggered action to get out of the registration process.
        /// </summary>
        private void PostRegistration()
        {
            // Jump to the account page if registration succeeded
            if (_registrationCompleted)
            {
                Model.State = UserStatusDialogState.MyAccount;
                return;
            }

            // A recorded manual failure goes straight to RegError, using the text
            // OnCompleteRegistrationFailed already stored. Otherwise the dialog waits in
            // RegCompletion for the completion event.
            if (_registrationCompletionFailure)
            {
                Model.State = UserStatusDialogState.RegError;
                return;
            }

            // Only expose this button when we're trying to wait for a completion,
            // ergo, move into the completion state.
            Model.State = UserStatusDialogState.RegCompletion;
        }

        /// <summary>
        /// Set a reminder and close this dialog.
        /// </summary>
        private void SetReminderAndClose()
        {
            WebServicesInterface.SetRegistrationReminder();
            Dismiss();
        }

        /// <summary>
        /// Disable any future reminder and close this dialog.
        /// </summary>
        private void DisableReminderAndClose()
        {
            WebServicesInterface.DisableRegistrationReminders();
            Dismiss();
        }

        private void OnNetworkAvailabilityChanged(object? sender, NetworkAvailabilityEventArgs args)
        {
            OnNetworkAvailabilityChangedImpl();
        }

        private void OnSimulatingNetworkOutageChanged()
        {
            OnNetworkAvailabilityChangedImpl();
        }

        private void OnNetworkAvailabilityChangedImpl()
        {
            // It's OK and expected that this event handler can be invoked on background threads.
            // https://docs.microsoft.com/en-us/dotnet/api/system.net.networkinformation.networkchange.networkavailabilitychanged
            Application.Current.Dispatcher.Invoke(() =>
            {
                bool hasInternet = Application.Current.HasNetworkConnectivity;
                // Notifications without a real change are ignored, so StartRegistration is not
                // rerun for the same transition.
                if (hasInternet == Model.HasNetworkConnectivity)
                {
                    return;
                }

                // Track the status of network connectivity.
                Model.HasNetworkConnectivity = hasInternet;

                // If they tried to sign in while offline, we can attempt another sign-in automatically.
                if (Model.HasNetworkConnectivity && Model.State == UserStatusDialogState.RegOffline)
                {
                    StartRegistration();
                }
            });
        }

        /// <summary>
        /// Shows an error message.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="caption">The caption on which to display further details.</param>
        private void ShowError(string title, string caption)
        {
            // The error dialog is shown modeless and owned by this dialog's window.
            ProductKeyErrorDialog dialog = new ProductKeyErrorDialog(Window.GetWindow(this), caption, title);
            dialog.Show();
        }

        private void ShowContentContextMenu(object parameter)
        {
            var elm = parameter as FrameworkElement;
            var menu = (ContextMenu)TryFindResource("ContentContextMenu");
            if (menu != null)
            {
                // A ContextMenu is not part of the window's visual tree and does not inherit its
                // DataContext, so it is pointed at the dialog for its command bindings.
                menu.DataContext = this;
                menu.Placement = PlacementMode.RelativePoint;
                menu.PlacementTarget = elm;
                menu.Placement = PlacementMode.Bottom;
                menu.IsOpen = true;
            }
        }

        /// <summary>
        /// Switch to showing general content.
        /// </summary>
        private void SelectGeneralContent()
        {
            Model.ShowingFontsmithCollection = false;
        }

        /// <summary>
        /// Switch to showing Fontsmith content.
        /// </summary>
        private void SelectFontsmithContent()
        {
            // Nothing to show if we have no fonts.
            if (!Model.HasFonts)
            {
                return;
            }

            Model.ShowingFontsmithCollection = true;
        }
        #endregion

        #region INotifyPropertyChanged Implementation

        /// <summary>
        /// Event to notify of property changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raise the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
    #endregion

    #region UserStatusDialogModel
    public partial class UserStatusDialog
    {
        /// <summary>
        /// A mini MVC style data model for the UserStatusDialog UI.
        /// The data fields of this model ought to be 1:1 aligned to fields that appear in UserStatusDialog.xaml.
        /// </summary>
        public class UserStatusDialogModel : INotifyPropertyChanged
        {
            #region private methods
            /// <summary>
            /// Constructor
            /// </summary>
            public UserStatusDialogModel(UserStatusDialog dialog, ContentExplorerDataSource contentExplorer)
            {
                // The dialog back-reference lets the model cancel the loaded-hook timer and close
                // the window.
                _dialog = dialog;
                _contentExplorer = contentExplorer;
            }

            /// <summary>
            /// Set the model back to default.
            /// </summary>
            public void Reset()
            {
                string version = Application.Current.FullVersion;
                if (version == "1.5.0.0")
                {
                    version = "0.0.0.0";
                }

                // Example: ShortName "Photo" gives "ws_photo". The intro background becomes
                // "photo-reginc", or "beta-reginc" for any beta build.
                AppImageName = $"ws_{Application.Current.ShortName.ToLower()}";
                AppName = Application.Current.Name;
                Version = string.Format(StringTable.UserStatus_MyAccount_Version, version);
                Os = string.Format(StringTable.UserStatus_MyAccount_OS, WebServicesInterface.GetOsAndVersion());
                HwId = string.Format(StringTable.UserStatus_MyAccount_HwId, WebServicesInterface.GetSystemUuid());

                if (Application.Current.IsBeta)
                {
                    IntroBgImageName = $"beta-reginc";
                }
                else
                {
                    IntroBgImageName = $"{Application.Current.ShortName.ToLower()}-reginc";
                }

                IntroPageMarketingCopySetWrapper copySet
                    = Application.Current.IsBeta
                    ? WebServicesInterface.GetMarketingCopySetForBeta()
                    : WebServicesInterface.GetMarketingCopySet();

                IntroHeading = copySet.heading;
                IntroBlurb = copySet.blurb;
                IntroIncentivesCaption = copySet.incentivesCaption;
                IntroIncentives = copySet.incentives;
                IntroBootnote = copySet.bootnote;

                RegistrationUrl = "";
                HasNetworkConnectivity = Application.Current.HasNetworkConnectivity;

                // The opening page follows the session: MyAccount with one, RegIntro without. The
                // explicit call passes firstLoad = true, which skips the content explorer refresh
                // for that call.
                if (WebServicesInterface.HasSession())
                {
                    State = UserStatusDialogState.MyAccount;
                    OnTabEntered(_state, true);
                }
                else
                {
                    State = UserStatusDialogState.RegIntro;
                }
            }

            /// <summary>
            /// Notification of a tab state change.
            /// </summary>
            private void OnStateChanged()
            {
                // Every state change cancels the loaded-hook timeout. The timer is only started in
                // RegInitialising, so it can only report an error while that state is unchanged.
                _dialog.CancelWebViewLoadedHookTimer();
                OnTabEntered(_state);
            }

            public void OnSchemeChanged()
            {
                // Force ad feed URL to refresh. The model otherwise doesn't update this value.
                OnPropertyChanged("AdFeedUrl");
            }

            /// <summary>
            /// Set up an appropriate tab given that a tab has been entered.
            /// firstLoad is true if the computer is already signed in when the dialog is opened.
            /// </summary>
            /// <param name="newState">the state that has been entered</param>
            /// <param name="firstLoad">true/false whether the dialog has just been loaded or not</param>
            private void OnTabEntered(UserStatusDialogState newState, bool firstLoad = false)
            {
                // Not interested if this is a notification for another tab.
                switch (newState)
                {
                    case UserStatusDialogState.MyAccount:
                        {
                            // Entering MyAccount without a session closes the dialog instead of
                            // showing an empty account page.
                            if (!WebServicesInterface.HasSession())
                            {
                                _dialog.Close();
                                return;
                            }

                            UpdateContents();

                            if (!firstLoad)
                            {
                                _contentExplorer.Refresh();
                            }

                            break;
                        }

                    case UserStatusDialogState.RegBrowser:

                        // Adjust the visibility of contextual UI components.
                        AbortRegistrationButtonVisible = true;
                        PostRegistrationButtonVisible = false;

                        break;
                }
            }

            public void UpdateContents()
            {
                AccountName = WebServicesInterface.GetAccountName();
                AffinityId = WebServicesInterface.GetAccountEmailAddress();
                AccountMgmtUrl = WebServicesInterface.GetAccountManagementUri();
                HasFonts = WebServicesInterface.HasFonts();
            }
            #endregion
            #region INotifyPropertyChanged Implementation

            /// <summary>
            /// Event to notify of property changes.
            /// </summary>
            public event PropertyChangedEventHandler? PropertyChanged;

            /// <summary>
            /// Raise the PropertyChanged event.
            /// </summary>
            /// <param name="propertyName">The name of the changed property.</param>
            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion

            #region dependency properties  
            private UserStatusDialog _dialog;
            private ContentExplorerDataSource _contentExplorer;

            /// <summary>
            /// The current state of the dialog; changing it notifies that the matching tab has been entered.
            /// </summary>
            public UserStatusDialogState State
            {
                get { return _state; }
                set
                {
                    // Notifications and tab setup run only on an actual change. Re-assigning the
                    // current state does not rerun OnTabEntered or cancel the loaded-hook timer.
                    if (_state != value)
                    {
                        _state = value;
                        OnStateChanged();
                        OnPropertyChanged("State");
                    }
                }
            }
            private UserStatusDialogState _state;

            public bool HasNetworkConnectivity
            {
                get { return _hasNetworkConnectivity; }
                set
                {
                    if (_hasNetworkConnectivity != value)
                    {
                        _hasNetworkConnectivity = value;
                        OnPropertyChanged("HasNetworkConnectivity");
                    }
                }
            }
            private bool _hasNetworkConnectivity;

            public string AppImageName
            {
                get { return _appImageName; }
                set
                {
                    if (_appImageName != value)
                    {
                        _appImageName = value;
                        OnPropertyChanged("AppImageName");
                    }
                }
            }
            private string _appImageName;

            public string AppName
            {
                get { return _appName; }
                set
                {
                    if (_appName != value)
                    {
                        _appName = value;
                        OnPropertyChanged("AppName");
                    }
                }
            }
            private string _appName;

            public string Version
            {
                get { return _version; }
                set
                {
                    if (_version != value)
                    {
                        _version = value;
                        OnPropertyChanged("Version");
                    }
                }
            }
            private string _version;

            public string Os
            {
                get { return _os; }
                set
                {
                    if (_os != value)
                    {
                        _os = value;
                        OnPropertyChanged("Os");
                    }
                }
            }
            private string _os;

            public string HwId
            {
                get { return _hwId; }
                set
                {
                    if (_hwId != value)
                    {
                        _hwId = value;
                        OnPropertyChanged("HwId");
                    }
                }
            }
            private string _hwId;

            public string AccountName
            {
                get { return _accountName; }
                set
                {
                    if (_accountName != value)
                    {
                        _accountName = value;
                        OnPropertyChanged("AccountName");
                    }
                }
            }
            private string _accountName;

            public string AffinityId
            {
                get { return _affinityId; }
                set
                {
                    if (_affinityId != value)
                    {
                        _affinityId = value;
                        OnPropertyChanged("AffinityId");
                    }
                }
            }
            private string _affinityId;

            public string AccountMgmtUrl
            {
                get { return _accountMgmtUrl; }
                set
                {
                    if (_accountMgmtUrl != value)
                    {
                        _accountMgmtUrl = value;
                        OnPropertyChanged("AccountMgmtUrl");
                    }
                }
            }
            private string _accountMgmtUrl;

            public string IntroVersionLabel
            {
                get { return _introVersionLabel; }
                set
                {
                    if (_introVersionLabel != value)
                    {
                        _introVersionLabel = value;
                        OnPropertyChanged("IntroVersionLabel");
                    }
                }
            }
            private string _introVersionLabel;

            public bool AbortRegistrationButtonVisible
            {
                get { return _abortRegistrationButtonVisible; }
                set
                {
                    if (_abortRegistrationButtonVisible != value)
                    {
                        _abortRegistrationButtonVisible = value;
                        OnPropertyChanged("AbortRegistrationButtonVisible");
                    }
                }
            }
            private bool _abortRegistrationButtonVisible;

            public bool PostRegistrationButtonVisible
            {
                get { return _postRegistrationButtonVisible; }
                set
                {
                    if (_postRegistrationButtonVisible != value)
                    {
                        _postRegistrationButtonVisible = value;
                        OnPropertyChanged("PostRegistrationButtonVisible");
                    }
                }
            }
            private bool _postRegistrationButtonVisible;

            public string ErrorText
            {
                get { return _errorText; }
                set
                {
                    if (_errorText != value)
                    {
                        _errorText = value;
                        OnPropertyChanged("ErrorText");
                    }
                }
            }
            private string _errorText;

            public string RegistrationUrl
            {
                get { return _registrationUrl; }
                set
                {
                    if (_registrationUrl != value)
                    {
                        _registrationUrl = value;
                        OnPropertyChanged("RegistrationUrl");
                    }
                }
            }
            private string _registrationUrl;

            public string IntroBgImageName
            {
                get { return _introBgImageName; }
                set
                {
                    if (_introBgImageName != value)
                    {
                        _introBgImageName = value;
                        OnPropertyChanged("IntroBgImageName");
                    }
                }
            }
            private string _introBgImageName;

            public string IntroHeading
            {
                get { return _introHeading; }
                set
                {
                    if (_introHeading != value)
                    {
                        _introHeading = value;
                        OnPropertyChanged("IntroHeading");
                    }
                }
            }
            private string _introHeading;

            public string IntroBlurb
            {
                get { return _introBlurb; }
                set
                {
                    if (_introBlurb != value)
                    {
                        _introBlurb = value;
                        OnPropertyChanged("IntroBlurb");
                    }
                }
            }
            private string _introBlurb;

            public string IntroIncentivesCaption
            {
                get { return _introIncentivesCaption; }
                set
                {
                    if (_introIncentivesCaption != value)
                    {
                        _introIncentivesCaption = value;
                        OnPropertyChanged("IntroIncentivesCaption");
                    }
                }
            }
            private string _introIncentivesCaption;

            public List<string> IntroIncentives
            {
                get { return _introIncentives; }
                set
                {
                    if (_introIncentives != value)
                    {
                        _introIncentives = value;
                        OnPropertyChanged("IntroIncentives");
                    }
                }
            }
            private List<string> _introIncentives;

            public string? IntroBootnote
            {
                get { return _introBootnote; }
                set
                {
                    if (_introBootnote != value)
                    {
                        _introBootnote = value;
                        OnPropertyChanged("IntroBootnote");
                        // HasIntroBootnote derives from this field, so both are notified.
                        OnPropertyChanged("HasIntroBootnote");
                    }
                }
            }
            private string? _introBootnote;

            public bool HasIntroBootnote
            {
                get { return !string.IsNullOrEmpty(_introBootnote); }
            }

            public bool HasDontRemindAgainButton
            {
                // This is read on each access with no change notification, so bindings see a new
                // value only when they read again.
                get { return WebServicesInterface.HasAtLeastOneRegistrationReminderBeenShown(); }
            }

            public bool HasStoreButtons
            {
                get { return !Application.Current.IsStore; }
            }

            public bool HasFonts
            {
                get { return _hasFonts; }
                set
                {
                    if (_hasFonts != value)
                    {
                        _hasFonts = value;
                        OnPropertyChanged("HasFonts");
                        // HasAdFeed and AdFeedUrl derive from HasFonts, so they are notified with
                        // it.
                        OnPropertyChanged("HasAdFeed");
                        OnPropertyChanged("AdFeedUrl");
                    }
                }
            }
            private bool _hasFonts;

            public bool HasAdFeed
            {
                // The ad feed needs fonts and a non-store build. AdFeedUrl is null otherwise.
                get { return HasFonts && !Application.Current.IsStore; }
            }

            public string? AdFeedUrl
            {
                get
                {
                    if (!HasAdFeed)
                    {
                        return null;
                    }
                    return Application.Current.AdFeedUrl;
                }
            }

            public bool ShowingFontsmithCollection
            {
                get { return _showingFontsmithCollection; }
                set
                {
                    if (_showingFontsmithCollection != value)
                    {
                        _showingFontsmithCollection = value;
                        OnPropertyChanged("ShowingFontsmithCollection");
                    }
                }
            }
            private bool _showingFontsmithCollection;

            public bool CanSimulateNetworkOutage
            {
                get
                {
                    // Now invalid.
                    return false;
                }
            }

            public bool CanFlushFontStore
            {
                get
                {
                    // Now invalid.
                    return false;
                }
            }

            public bool SimulatingNetworkOutage
            {
                get { return Application.Current.SimulatingNetworkOutage; }
                set { Application.Current.SimulatingNetworkOutage = value; }
            }

            /// <summary>
            /// Text to display in the overlay marquee.
            /// </summary>
            public string OverlayText
            {
                get
                {
                    // Example: gatewayUrl "gw" with forceFallback set gives "Using gateway gw |
                    // forcefallback". No overrides give an empty string.
                    var conf = WebServicesInterface.GetConfigOverride();
                    var  overlay = new List<string>();
                    if (!string.IsNullOrEmpty(conf.gatewayUrl))
                    {
                        overlay.Add($"Using gateway {conf.gatewayUrl}");
                    }
                    if (conf.forceFallback)
                    {
                        overlay.Add("forcefallback");
                    }
                    if (conf.disableBlacklist)
                    {
                        overlay.Add("disableblacklist");
                    }
                    if (conf.ignoreSyncEvents)
                    {
                        overlay.Add("ignoresyncevents");
                    }
                    if (conf.noRfc2047)
                    {
                        overlay.Add("norfc2047");
                    }
                    return System.String.Join(" | ", overlay);
                }
            }

            /// <summary>
            /// Whether the overlay marquee should be displayed.
            /// </summary>
            public bool OverlayVisible
            {
                get {
                    var conf = WebServicesInterface.GetConfigOverride();
                    // A gateway override shows the overlay even when showOverlay is off.
                    return conf.showOverlay || !string.IsNullOrEmpty(conf.gatewayUrl);
                }
            }

            #endregion
        }
        #endregion
    }
}
