/*
 * Runs a WPF panel that registers a Microsoft Store purchase with the cloud account service,
 * either by signing in with existing credentials or by creating an account in a browser. User
 * commands call into CloudServicesService, and the results come back as InteropService events that
 * this control subscribes to while loaded. The private State value moves through the steps:
 * signing in, registering, waiting for the store access token, looking up the store customer ID,
 * validating, and finally Registered. A request tag is kept for each outstanding call, and
 * handlers that check it drop replies to any older request. Every state or UI change raises
 * PropertyChanged for the derived flags and texts that the XAML binds to.
 */
using Velmelia.Affinity;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Resources.Schemes;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Windows;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace Velmelia.Affinity.UI.Controls
{
    public partial class AppStoreRegistrationControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by the host; NotNow runs it when the user defers registration instead of opening the
        /// universal Not Now panel.
        /// </summary>
        public static readonly DependencyProperty RemindMeLaterCommandProperty =
            DependencyProperty.Register("RemindMeLaterCommand", typeof(ICommand), typeof(AppStoreRegistrationControl));

        /// <summary>
        /// Turns on only when the embedded account-creation page reports "loaded" while an account
        /// is being created; every error, reset or completion turns it off again.
        /// </summary>
        public static readonly DependencyProperty IsWebViewVisibleProperty =
            DependencyProperty.Register("IsWebViewVisible", typeof(bool), typeof(AppStoreRegistrationControl));

        /// <summary>
        /// Starts as Standalone and binds two-way by default. It decides whether the host's live
        /// colour scheme or the fixed light palette is used, which benefit texts are shown, and
        /// whether the Not Now panel can appear.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(RegControlMode), typeof(AppStoreRegistrationControl), new FrameworkPropertyMetadata(RegControlMode.Standalone, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Starts as false. When true, the header texts switch to the universal variants and NotNow
        /// opens the Not Now panel before falling back to RemindMeLaterCommand.
        /// </summary>
        public static readonly DependencyProperty IsUniversalProperty =
            DependencyProperty.Register("IsUniversal", typeof(bool), typeof(AppStoreRegistrationControl), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// These three values are saved each time a store access token arrives.
        /// ExportPurchaseReceiptCommand later reads them, so the export uses the most recent
        /// attempt.
        /// </summary>
        private string m_lastRegistrationEmailAddress;
        private string m_lastRegistrationProductID;
        private string m_lastRegistrationAccessToken;

        /// <summary>
        /// Raised only once receipt validation succeeds, or when validation reports a duplicate
        /// receipt for an app that already holds a store licence with entitlement.
        /// </summary>
        public event EventHandler RegistrationCompleted;

        public bool IsUniversal
        {
            get { return (bool)GetValue(IsUniversalProperty); }
            set { SetValue(IsUniversalProperty, value); }
        }

        public RegControlMode Mode
        {
            get { return (RegControlMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// Each getter returns a new DelegateCommand, and each command just forwards to the private
        /// method that does the work.
        /// </summary>
        public ICommand SignInCommand { get { return new DelegateCommand(x => GotoAccountSignIn()); } }
        public ICommand GoBackCommand { get { return new DelegateCommand(x => GoBack()); } }
        public ICommand CreateAccountCommand { get { return new DelegateCommand(x => BeginAccountCreation()); } }
        public ICommand CancelAccountCreationCommand { get { return new DelegateCommand(x => CancelAccountCreation()); } }
        /// <summary>
        /// Completes account creation with the token taken from the embedded page's completion
        /// hook.
        /// </summary>
        public ICommand CompleteRegistrationCommand { get { return new DelegateCommand(x => CompleteAccountCreation(m_accountCreationToken)); } }
        public ICommand NotNowCommand { get { return new DelegateCommand(x => NotNow()); } }

        public ICommand RemindMeLaterCommand
        {
            get { return (ICommand)GetValue(RemindMeLaterCommandProperty); }
            set { SetValue(RemindMeLaterCommandProperty, value); }
        }

        public ICommand ForgotPasswordCommand { get { return new DelegateCommand(x => Application.Current.ShowBrowserWithTracking("https://go.example/reset-password", TrackedWebPageId.ResetPassword, Application.Current.Name)); } }

        /// <summary>
        /// If no access token has arrived yet, the export is given whatever the last-registration
        /// fields currently hold, which may be null.
        /// </summary>
        public ICommand ExportPurchaseReceiptCommand { get { return new DelegateCommand(x => m_acs.ExportPurchaseReceipt(m_lastRegistrationProductID, m_lastRegistrationAccessToken, m_lastRegistrationEmailAddress)); } }

        public bool IsWebViewVisible
        {
            get { return (bool)GetValue(IsWebViewVisibleProperty); }
            set { SetValue(IsWebViewVisibleProperty, value); }
        }

        /// <summary>
        /// Credentials can be edited only while there is no signed-in session and no registration
        /// is running.
        /// </summary>
        public bool CanEditCredentials { get { return !m_acs.HasSession() && CurrentState == State.Unregistered; } }

        public bool HasAccount { get { return m_acs.HasSession(); } }

        public string Username
        {
            get { return m_username; }
            set
            {
                // Raises change notifications for the properties that depend on the username, so
                // the Register button can enable itself as soon as both fields are filled.
                if (m_username != value)
                {
                    m_username = value;
                    OnPropertyChanged("Username");
                    OnPropertyChanged("HasAccount");
                    OnPropertyChanged("CanCreateAccount");
                    OnPropertyChanged(nameof(CanRegister))
                        ;
                }
            }
        }

        public string Password
        {
            get { return m_password; }
            set
            {
                if (m_password != value)
                {
                    m_password = value;
                    OnPropertyChanged("Password");
                    OnPropertyChanged("CanRegister");
                }
            }
        }

        public string NoAccountBenefitNotNow1Text { get { return AppStoreRegistrationStrings.NoAccountBenefitNotNow1; } }
        public string NoAccountBenefitNotNow2Text { get { return String.Format(AppStoreRegistrationStrings.NoAccountBenefitNotNow2, Application.Current.VersionName); } }

        /// <summary>
        /// Embedded mode always shows the version-formatted benefit strings. Standalone mode
        /// chooses between the sign-in set and the universal sign-in set based on IsUniversal.
        /// </summary>
        public string NoAccountBenefit1Text { get { return Mode == RegControlMode.Embedded ? String.Format(AppStoreRegistrationStrings.NoAccountBenefit1, Application.Current.VersionName) : (IsUniversal == false ? AppStoreRegistrationStrings.NoAccountBenefitSignIn1 : AppStoreRegistrationStrings.NoAccountBenefitUniversalSignIn1); } }
        public string NoAccountBenefit2Text { get { return Mode == RegControlMode.Embedded ? AppStoreRegistrationStrings.NoAccountBenefit2 : (IsUniversal == false ? AppStoreRegistrationStrings.NoAccountBenefitSignIn2 : AppStoreRegistrationStrings.NoAccountBenefitUniversalSignIn2); } }
        public string NoAccountBenefit3Text { get { return Mode == RegControlMode.Embedded ? AppStoreRegistrationStrings.NoAccountBenefit3 : (IsUniversal == false ? AppStoreRegistrationStrings.NoAccountBenefitSignIn3 : AppStoreRegistrationStrings.NoAccountBenefitUniversalSignIn3); } }

        public string HeaderText { get { return IsUniversal == false ? StringTable.ProductKeyDialogAppRegistrationHeader : StringTable.ProductKeyDialogUniversalRegistrationHeader; } }
        public string SubHeaderText
        {
            get
            {
                // IsUniversal takes priority, so the "validating" sub-header is shown only for
                // non-universal registration while the state is Validating or
                // AwaitingValidationResult.
                if (IsUniversal)
                    return StringTable.ProductKeyDialogUniversalRegistrationSubHeader;
                else if (CurrentState == State.Validating || CurrentState == State.AwaitingValidationResult)
                    return AppStoreRegistrationStrings.ValidatingSubHeader;

                return StringTable.ProductKeyDialogAppRegistrationSubHeader;
            }
        }

        public Brush InnerBorderBrush
        {
            get
            {
                // Embedded mode follows the application's current scheme resource.
                // OnActiveSchemeChanged raises a change for this property so the binding fetches
                // the brush again.
                if (Mode == RegControlMode.Embedded)
                {
                    return Velmelia.Affinity.Application.Current.FindResource(SchemeManager.Brush_RegistrationInnerBorder) as Brush;
                }
                else   // In Standalone mode, the App Store Registration Control is forced to always use the Light colour scheme.
                {
                    var lightScheme = Velmelia.Affinity.Application.Current.GetService<ISchemeService>().Get(LightScheme.SchemeId);
                    var brush = lightScheme.GetEntry(SchemeManager.Brush_RegistrationInnerBorder.Name);
                    // A new SolidColorBrush is built from the light scheme entry's RGBA background
                    // on every read.
                    return new SolidColorBrush(brush.Background.ToColorFromRgba());
                }
            }
        }

        public Brush InnerBackground
        {
            get
            {
                if (Mode == RegControlMode.Embedded)
                {
                    return Velmelia.Affinity.Application.Current.FindResource(SchemeManager.Brush_RegistrationInnerBackground) as Brush;
                }
                else   // In Standalone mode, the App Store Registration Control is forced to always use the Light colour scheme.
                {
                    var lightScheme = Velmelia.Affinity.Application.Current.GetService<ISchemeService>().Get(LightScheme.SchemeId);
                    var brush = lightScheme.GetEntry(SchemeManager.Brush_RegistrationInnerBackground.Name);
                    return new SolidColorBrush(brush.Background.ToColorFromRgba());
                }
            }
        }

        public ErrorInfoWrapper ErrorInfo
        {
            get
            {
                return m_errorInfo;
            }
            // Setting any error stops the 60-second timeout, so a failure that has already been
            // reported is never followed by a timeout message.
            private set
            {
                m_timeoutTimer.Stop();
                if (m_errorInfo != value)
                {
                    m_errorInfo = value;
                    // An error saying the session is no longer valid also ends the current
                    // session, so CanEditCredentials becomes true and the user can type
                    // credentials again.
                    if (null != m_errorInfo && m_errorInfo.Code == "401.license.session:no-longer-valid")
                    {
                        m_acs.EndSession(m_apiRequestTag);
                        OnPropertyChanged("CanEditCredentials");
                    }
                    OnPropertyChanged("ErrorInfo");
                    OnPropertyChanged("ErrorText");
                    OnPropertyChanged("HasError");
                    IsWebViewVisible = false;
                }
            }
        }

        public string ErrorText
        {
            get
            {
                // Explicit text wins over the structured error's description. For example, with
                // m_errorText "Timed out" and an ErrorInfo present, "Timed out" is shown.
                return (!string.IsNullOrEmpty(m_errorText) ? m_errorText : (null != m_errorInfo ? m_errorInfo.Description : null));
            }
            private set
            {
                m_timeoutTimer.Stop();
                if (m_errorText != value)
                {
                    // Setting text discards any structured ErrorInfo, so only one kind of error is
                    // held at a time.
                    m_errorInfo = null;
                    m_errorText = value;
                    OnPropertyChanged("ErrorInfo");
                    OnPropertyChanged("ErrorText");
                    OnPropertyChanged("HasError");
                    IsWebViewVisible = false;
                }
            }
        }

        public bool HasError
        {
            get
            {
                return (!string.IsNullOrEmpty(m_errorText) || null != m_errorInfo);
            }
        }

        /// <summary>
        /// Clears both error sources without stopping the timer or hiding the web view, unlike the
        /// two setters.
        /// </summary>
        private void ClearErrors()
        {
            m_errorInfo = null;
            m_errorText = null;
            OnPropertyChanged("ErrorInfo");
            OnPropertyChanged("ErrorText");
            OnPropertyChanged("HasError");
        }

        public bool CanRegister
        {
            get
            {
                // With a session, a click only needs to register the purchase. Without one, both
                // username and password must be non-empty before sign-in can start.
                return (State.Unregistered == CurrentState) &&
                (m_acs.HasSession() || (!string.IsNullOrEmpty(m_username) && !string.IsNullOrEmpty(m_password)));
            }
        }

        public bool ShowUnregistered { get { return !ShowSignIn && !ShowNotNow; } }

        /// <summary>
        /// The sign-in panel also stays visible during SigningIn, so the UI state does not have to
        /// change for it to show.
        /// </summary>
        public bool ShowSignIn { get { return CurrentUIState == UIState.SignIn || CurrentState == State.SigningIn; } }

        public bool ShowNotNow
        {
            get
            {
                // The Not Now panel can appear only in Standalone mode, even when NotNow has set
                // the UI state in Embedded mode.
                return Mode == RegControlMode.Standalone && CurrentUIState == UIState.NotNow;
            }
        }

        public bool CanCreateAccount { get { return State.Unregistered == CurrentState && !HasAccount; } }

        public bool CanSignIn { get { return State.Unregistered == CurrentState; } }

        public bool CanRemindMeLater { get { return State.Unregistered == CurrentState; } }

        public bool IsAccountCreationInProgress {  get { return State.AwaitingAccountCreationSession == CurrentState || State.CreatingAccount == CurrentState; } }

        public bool DoesAccountCreationUseEmbeddedBrowser { get { return m_useEmbeddedBrowser; } }

        public bool IsCompleteRegistrationButtonVisible { get { return State.CreatedAccount == CurrentState; } }

        /// <summary>
        /// True only for SigningIn, SignedIn, Registering, AwaitingToken, Validating and
        /// AwaitingValidationResult. The account-creation states are excluded, and the Unloaded
        /// handler uses this flag to decide whether to reset.
        /// </summary>
        public bool IsRegistrationInProgress { get { return State.Unregistered != CurrentState && State.Registered != CurrentState && State.AwaitingAccountCreationSession != CurrentState && State.CreatingAccount != CurrentState && State.CreatedAccount != CurrentState; } }

        public string RegisterText { get { return m_acs.HasSession() ? AppStoreRegistrationStrings.Register : AppStoreRegistrationStrings.SignIn; } }

        public ICommand RegisterCommand
        {
            get
            {
                return new DelegateCommand(x =>
                {
                    // The 60-second timeout starts only when a request was actually accepted. A
                    // refusal sets ErrorInfo instead.
                    if (BeginRegistration(String.Empty))
                        m_timeoutTimer.Start();
                });
            }
        }

        public ICommand PasteUsernameCommand
        {
            get { return new DelegateCommand(x =>
            {
                if (Clipboard.ContainsText())
                    Username = Clipboard.GetText();
            }); }
        }
        /// <summary>
        /// Looked up by name in the visual tree on every access, so it works only after the
        /// template is realised.
        /// </summary>
        private PasswordEditor PasswordControl
        {
            get { return this.FindVisualDescendentOfName<PasswordEditor>("passwordEditor"); }
        }

        private string m_username;
        private string m_password;
        /// <summary>
        /// First holds the setup token returned by BeginAccountCreation. The embedded page's
        /// "complete" hook replaces it with the token found in the hook URL.
        /// </summary>
        private string m_accountCreationToken;

        private readonly DispatcherTimer m_timeoutTimer;
        private readonly CloudServicesService m_acs;
        /// <summary>
        /// Identifies the outstanding cloud request. Handlers that compare it ignore replies whose
        /// tag differs, and setting it to Empty makes later replies to that request be dropped.
        /// </summary>
        private ApiRequestTag m_apiRequestTag;

        private DispatcherTimer m_accountCreationCompletionTimer;
        private ErrorInfoWrapper m_errorInfo;
        private string m_errorText;
        /// <summary>
        /// Records whether a session existed before BeginRegistration, so ResetRegistration ends
        /// only a session that this control started.
        /// </summary>
        private bool m_wasSignedIn;
        private bool m_useEmbeddedBrowser;
        /// <summary>
        /// Makes sure only the first "complete" hook from the embedded page is acted on;
        /// BeginAccountCreation sets it back to false.
        /// </summary>
        private bool m_accountCreationCompletionHookReceived;

        /// <summary>
        /// Sign-in path: Unregistered to SigningIn, SignedIn, Registering, AwaitingToken,
        /// Validating, AwaitingValidationResult, then Registered. Account creation runs
        /// AwaitingAccountCreationSession, CreatingAccount and CreatedAccount before joining at
        /// SignedIn.
        /// </summary>
        enum State
        {
            Unregistered,
            SigningIn,
            SignedIn,
            Registering,
            AwaitingToken,
            Validating,
            AwaitingValidationResult,
            Registered,
            AwaitingAccountCreationSession,
            CreatingAccount,
            CreatedAccount,
        }

        enum UIState
        {
            Thanks,
            SignIn,
            NotNow,
        }

        State m_currentState;
        UIState m_uiState;

        public AppStoreRegistrationControl()
        {
            InitializeComponent();

            m_timeoutTimer = new DispatcherTimer();
            // Caps the registration round-trip at 60 seconds; OnRegistrationTimeout then shows an
            // error and resets.
            m_timeoutTimer.Interval = TimeSpan.FromSeconds(60);
            m_timeoutTimer.Tick += OnRegistrationTimeout;

            m_acs = Application.Current.GetService<CloudServicesService>();
            m_apiRequestTag = ApiRequestTag.Make();

            // Cloud events are subscribed on Loaded and removed on Unloaded, so a control that is
            // not in the tree gets no replies and the services keep no reference to it.
            Loaded += (object s, RoutedEventArgs e) =>
            {
                var interop = Application.Current.GetService<InteropService>();

                interop.CloudSvcsBeginSessionComplete += OnBeginSessionComplete;
                interop.CloudSvcsBeginSessionFailed += OnBeginSessionFailed;

                interop.CloudSvcsBeginAccountCreationSucceeded += OnBeginAccountCreationSucceeded;
                interop.CloudSvcsBeginAccountCreationFailed += OnBeginAccountCreationFailed;

                interop.CloudSvcsCompleteAccountCreationSucceeded += OnCompleteAccountCreationSucceeded;
                interop.CloudSvcsCompleteAccountCreationFailed += OnCompleteAccountCreationFailed;

                interop.CloudSvcsRegisterPurchaseComplete += OnRegisterPurchaseComplete;
                interop.CloudSvcsRegisterPurchaseFailed += OnRegisterPurchaseFailed;
                interop.CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceived += OnRegisterPurchaseReceiptValidationAccessTokenReceived;
                interop.CloudSvcsRegisterPurchaseReceiptValidationComplete += OnRegisterPurchaseReceiptValidationComplete;
                interop.CloudSvcsRegisterPurchaseReceiptValidationFailed += OnRegisterPurchaseReceiptValidationFailed;

                Application.Current.GetService<IWindowService>().ActiveSchemeChanged += OnActiveSchemeChanged;

                // If a session already exists, the username is filled in as soon as the control
                // appears.
                CheckForAutofillAccount();
            };
            Unloaded += (object s, RoutedEventArgs e) => 
            {
                Application.Current.GetService<IWindowService>().ActiveSchemeChanged -= OnActiveSchemeChanged;

                var interop = Application.Current.GetService<InteropService>();

                interop.CloudSvcsBeginSessionComplete -= OnBeginSessionComplete;
                interop.CloudSvcsBeginSessionFailed -= OnBeginSessionFailed;

                interop.CloudSvcsBeginAccountCreationSucceeded -= OnBeginAccountCreationSucceeded;
                interop.CloudSvcsBeginAccountCreationFailed -= OnBeginAccountCreationFailed;

                interop.CloudSvcsCompleteAccountCreationSucceeded -= OnCompleteAccountCreationSucceeded;
                interop.CloudSvcsCompleteAccountCreationFailed -= OnCompleteAccountCreationFailed;

                interop.CloudSvcsRegisterPurchaseComplete -= OnRegisterPurchaseComplete;
                interop.CloudSvcsRegisterPurchaseFailed -= OnRegisterPurchaseFailed;
                interop.CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceived -= OnRegisterPurchaseReceiptValidationAccessTokenReceived;
                interop.CloudSvcsRegisterPurchaseReceiptValidationComplete -= OnRegisterPurchaseReceiptValidationComplete;
                interop.CloudSvcsRegisterPurchaseReceiptValidationFailed -= OnRegisterPurchaseReceiptValidationFailed;

                // Leaving during a registration resets it, which ends any session this control
                // started.
                if (IsRegistrationInProgress)
                    ResetRegistration();

                if (m_accountCreationCompletionTimer != null)
                    m_accountCreationCompletionTimer.Stop();
            };

            ConfigOverrideWrapper overrideInfo = m_acs.GetConfigOverride();
            // The embedded WebView2 is used only when it is installed and the config override does
            // not ask for an external browser. Otherwise account creation falls back to the system
            // browser and polling.
            m_useEmbeddedBrowser = Application.IsWebView2Available() && !overrideInfo.useExternalBrowser;

            if (m_useEmbeddedBrowser)
            {
                webView2.CoreWebView2InitializationCompleted += WebView2_CoreWebView2InitializationCompleted;
            }
        }

        /// <summary>
        /// Clicking the error text copies its trace ID to the clipboard, but only when structured
        /// error info holds a non-empty trace ID.
        /// </summary>
        private void AuthenticationErrorTextBlock_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (null != ErrorInfo)
            {
                if (!string.IsNullOrEmpty(ErrorInfo.TraceId))
                    Clipboard.SetText(ErrorInfo.TraceId);
            }
        }

        private void GotoAccountSignIn()
        {
            CurrentUIState = UIState.SignIn;
            ClearErrors();
            CheckForAutofillAccount();
        }

        private void GoBack()
        {
            ClearErrors();
            CurrentUIState = UIState.Thanks;
        }

        /// <summary>
        /// Fills the username with the account email and gives the password box a fixed non-empty
        /// value. That value is never sent, because BeginRegistration skips BeginSession when a
        /// session exists.
        /// </summary>
        private void CheckForAutofillAccount()
        {
            if (null != m_acs && m_acs.HasSession())
            {
                this.Username = m_acs.GetAccountEmailAddress();
                PasswordControl.Password = "Anything";
            }
        }

        private void OnBeginSessionComplete(object sender, CloudSvcsBeginSessionCompleteEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - BeginSessionComplete");
            // A sign-in that finishes after the user has gone back to Unregistered (for example
            // after a timeout) is undone, so the session does not linger.
            if (State.Unregistered == CurrentState)
                ResetRegistration();
            else if (CloudServicesService.Tag(e).Value == m_apiRequestTag.Value)
            {
                CurrentState = State.SignedIn;
                RegisterAppStorePurchase(State.Registering);
            }
        }

        private void OnBeginSessionFailed(object sender, CloudSvcsBeginSessionFailedEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - BeginSessionFailed");
            if (CloudServicesService.Tag(e).Value == m_apiRequestTag.Value)
            {
                this.ErrorInfo = new BeginSessionErrorInfoWrapper(e);
                CurrentState = State.Unregistered;
                // When the server asks for multi-factor authentication, a one-time code is
                // requested from the user. A non-empty code retries sign-in with the same request
                // tag, and an empty or cancelled dialog leaves the error showing.
                if (this.ErrorInfo.Code == ApiErrorCodes.MfaChallenge)
                {
                    string code = Application.Current.GetService<IUserInterfaceService>().ShowOneTimePasswordDialog();
                    if (!string.IsNullOrEmpty(code))
                    {
                        this.BeginRegistration(code);
                    }
                }
            }
        }

        /// <summary>
        /// A fresh tag is made so replies to any earlier account-creation request are ignored. It
        /// returns true only when the service accepted the request.
        /// </summary>
        private bool BeginAccountCreation()
        {
            m_acs.AuthTraceLine("AppStoreRegistration - BeginAccountCreation");
            m_accountCreationCompletionHookReceived = false;
            ClearErrors();
            m_apiRequestTag = ApiRequestTag.Make();
            ApiRequestCreationResult res = m_acs.BeginAccountCreation(m_apiRequestTag);
            if (res.RequestIsInProgress)
            {
                CurrentState = State.AwaitingAccountCreationSession;
                return true;
            }
            this.ErrorInfo = res.ErrorInfo;

            return false;
        }

        private void CancelAccountCreation()
        {
            m_acs.AuthTraceLine("AppStoreRegistration - CancelAccountCreation");
            UnscheduleAttemptCompleteAccountCreation();
            // Setting the tag to Empty makes any reply that is still pending for the cancelled
            // creation fail the tag check and be ignored.
            m_apiRequestTag = ApiRequestTag.Empty();
            CurrentState = State.Unregistered;
            IsWebViewVisible = false;
        }

        public void NotNow()
        {
            // The first call in universal mode switches to the Not Now panel, cancelling an
            // account creation that is in progress. A second call, or any call when not universal,
            // runs the host's remind-me-later command.
            if (IsUniversal && CurrentUIState != UIState.NotNow)
            {
                if (CurrentState == State.AwaitingAccountCreationSession || CurrentState == State.CreatingAccount)
                {
                    CancelAccountCreation();
                }

                CurrentUIState = UIState.NotNow;
            }
            else
            {
                RemindMeLaterCommand?.Execute(null);
            }
        }

        private void OnBeginAccountCreationSucceeded(object sender, CloudSvcsBeginAccountCreationSucceededEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - OnBeginAccountCreationSucceeded");
            if (CloudServicesService.Tag(e).Value != m_apiRequestTag.Value)
                return;

            // The tag is cleared once the matching reply arrives, so a duplicate success event is
            // dropped.
            m_apiRequestTag = ApiRequestTag.Empty();

            e.Handled = true;
            string baseCreateAccountUrl = CloudServicesService.Uri(e);
            string setupToken = CloudServicesService.Token(e);

            string locale = CloudServicesService.SanitiseLocaleForStore(System.Globalization.CultureInfo.CurrentUICulture.IetfLanguageTag);

            UriBuilder builder = new UriBuilder(baseCreateAccountUrl);
            string mode = null;
            // Standalone always asks the page for light mode. Embedded mode maps the dark and
            // light scheme IDs to "dark" and "light" and passes any other scheme ID through
            // unchanged.
            if (Mode == RegControlMode.Standalone)
            {
                mode = "light";
            }
            else
            {
                mode = Application.Current.GetSettings<UserInterfaceSettings>().ActiveScheme;
                if (mode == UserInterfaceSettings.DarkSchemeId)
                {
                    mode = "dark";
                }
                else if (mode == UserInterfaceSettings.LightSchemeId)
                {
                    mode = "light";
                }
            }

            // The Query getter includes the leading '?', so a length above 1 means an existing
            // query. Substring(1) drops the '?' before the new parameters are appended; for
            // example "?a=1" becomes "a=1&locale=…&mode=…&fallbackReason=os-compatibility".
            if (builder.Query.Length > 1)
            {
                builder.Query = builder.Query.Substring(1) + String.Format("&locale={0}&mode={1}&fallbackReason=os-compatibility", locale, mode);
            }
            else
            {
                builder.Query = String.Format("locale={0}&mode={1}&fallbackReason=os-compatibility", locale, mode);
            }

            // Tells the page it is hosted in the embedded view, so it reports progress through the
            // custom-scheme hooks handled in HandleAccountCreationHook.
            if (m_useEmbeddedBrowser)
            {
                builder.Query += "&embedded=1";
            }

            string createAccountUrl = builder.ToString();

            m_accountCreationToken = setupToken;
            CurrentState = State.CreatingAccount;

            // The embedded path waits for the page's "complete" hook. The external browser gives
            // no callback, so completion is polled every 5 seconds instead.
            if (m_useEmbeddedBrowser)
            {
                webView2.Source = new Uri(createAccountUrl);
            }
            else
            {
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(createAccountUrl, Application.Current.Name);

                ScheduleAttemptCompleteAccountCreation();
            }
        }

        private void OnBeginAccountCreationFailed(object sender, CloudSvcsBeginAccountCreationFailedEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - OnBeginAccountCreationFailed");
            if (CloudServicesService.Tag(e).Value != m_apiRequestTag.Value)
                return;

            m_apiRequestTag = ApiRequestTag.Empty();

            e.Handled = true;
            var errorInfo = CloudServicesService.GetErrorInfo(e);
            ErrorInfo = errorInfo;
            // The text form that includes the trace ID is kept as the displayed error; setting
            // ErrorText clears the ErrorInfo set just before.
            ErrorText = errorInfo.DescriptionWithTraceId;
            CurrentState = State.Unregistered;
        }

        /// <summary>
        /// Called from CompleteRegistrationCommand after the embedded hook. The state stays
        /// CreatedAccount until the success or failure event arrives, and the timeout starts only
        /// if it is not already running.
        /// </summary>
        private bool CompleteAccountCreation(string token)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - CompleteAccountCreation");
            m_apiRequestTag = ApiRequestTag.Make();
            ApiRequestCreationResult res = m_acs.CompleteAccountCreation(token, m_apiRequestTag);
            if (res.RequestIsInProgress)
            {
                if (!m_timeoutTimer.IsEnabled)
                    m_timeoutTimer.Start();

                IsWebViewVisible = false;

                return true;
            }
            this.ErrorInfo = res.ErrorInfo;

            return false;
        }

        /// <summary>
        /// Creates a one-shot 5-second timer; AttemptCompleteAccountCreation stops it on its first
        /// tick, and a later failure may schedule another.
        /// </summary>
        private void ScheduleAttemptCompleteAccountCreation()
        {
            m_accountCreationCompletionTimer = new DispatcherTimer(DispatcherPriority.Normal);
            m_accountCreationCompletionTimer.Tick += new EventHandler(AttemptCompleteAccountCreation);
            m_accountCreationCompletionTimer.Interval = TimeSpan.FromSeconds(5);
            m_accountCreationCompletionTimer.Start();
        }

        private void UnscheduleAttemptCompleteAccountCreation()
        {
            if (m_accountCreationCompletionTimer != null)
            {
                m_accountCreationCompletionTimer.Stop();
                m_accountCreationCompletionTimer = null;
            }
        }

        // m_accountCreationCompletionTimer triggers this event
        private void AttemptCompleteAccountCreation(object source, EventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - AttemptCompleteAccountCreation");
            UnscheduleAttemptCompleteAccountCreation();
            m_apiRequestTag = ApiRequestTag.Make();
            m_acs.CompleteAccountCreation(m_accountCreationToken, m_apiRequestTag);
        }

        private void OnCompleteAccountCreationSucceeded(object sender, CloudSvcsCompleteAccountCreationSucceededEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - OnCompleteAccountCreationSucceeded");
            e.Handled = true;
            // Handled is set before the tag check, so even replies for another request are marked
            // handled.
            if (CloudServicesService.Tag(e).Value != m_apiRequestTag.Value)
                return;

            m_apiRequestTag = ApiRequestTag.Empty();
            CurrentState = State.SignedIn;
            IsWebViewVisible = false;

            // Restarts the 60-second limit for the purchase registration that follows, unless it
            // is already running.
            if (!m_timeoutTimer.IsEnabled)
                m_timeoutTimer.Start();

            RegisterAppStorePurchase(State.Registering);
        }
      
        private void OnCompleteAccountCreationFailed(object sender, CloudSvcsCompleteAccountCreationFailedEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - OnCompleteAccountCreationFailed");
            e.Handled = true;
            if (CloudServicesService.Tag(e).Value != m_apiRequestTag.Value)
                return;

            m_apiRequestTag = ApiRequestTag.Empty();
            var errorInfo = CloudServicesService.GetErrorInfo(e);
            // With the external browser, these two codes mean the user has not finished in the
            // browser yet, so polling continues every 5 seconds. Any other error, or any error in
            // embedded mode, stops creation and shows the error.
            if (!m_useEmbeddedBrowser && (errorInfo.Code == "400.registration.complete:session-not-valid" || errorInfo.Code == "400.registration.complete:completion-token-invalid"))
            {
                ScheduleAttemptCompleteAccountCreation();
            }
            else
            {
                ErrorInfo = errorInfo;
                ErrorText = errorInfo.DescriptionWithTraceId;
                CurrentState = State.Unregistered;
                IsWebViewVisible = false;
            }
        }

        private void OnRegisterPurchaseComplete(object sender, CloudSvcsRegisterPurchaseCompleteEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - RegisterPurchaseComplete");
            // No tag is checked here; the current state alone decides the next step. Registering
            // moves to AwaitingToken and Validating moves to AwaitingValidationResult, while other
            // states stay as they are.
            if (State.Unregistered != CurrentState)
            {
                if (State.Registering == CurrentState)
                    CurrentState = State.AwaitingToken;
                else if (State.Validating == CurrentState)
                    CurrentState = State.AwaitingValidationResult;
            }
            e.Handled = true;
        }

        private void OnRegisterPurchaseFailed(object sender, CloudSvcsRegisterPurchaseFailedEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - RegisterPurchaseFailed");
            // A failure after the user has already reset is ignored, so it doesn't overwrite the
            // reset UI.
            if (State.Unregistered == CurrentState)
            {
                e.Handled = true;
                return;
            }
            ErrorInfo = new RegisterPurchaseErrorInfoWrapper(e);
            ResetRegistration();
            e.Handled = true;
        }

        private async void OnRegisterPurchaseReceiptValidationAccessTokenReceived(object sender, CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedEventArgs e)
        {
            m_acs.AuthTraceLine($"AppStoreRegistration - RegisterPurchaseReceiptValidationAccessTokenReceived for product: {e.ProductID}");
            if (State.Unregistered == CurrentState)
            {
                e.Handled = true;
                return;
            }

            // The token is used only in AwaitingToken, so a repeat token event during validation
            // is ignored.
            if (CurrentState != State.AwaitingToken)
            {
                e.Handled = true;
                return;
            }

            // Product ID and token are copied and the event args released before the await, so the
            // continuation does not use the event args.
            string productID = e.ProductID;
            string accessToken = e.AccessToken;
            e.Handled = true;
            e = null;

            // Asks the Microsoft Store for the customer ID using the access token and the account
            // email. With no ID, the error message (when there is one) goes into the error text
            // and the registration resets.
            var customerIDResult = await new MicrosoftStore().GetCustomerID(accessToken, m_acs.GetAccountEmailAddress());
            m_lastRegistrationEmailAddress = m_acs.GetAccountEmailAddress();
            m_lastRegistrationProductID = productID;
            m_lastRegistrationAccessToken = accessToken;
            if (string.IsNullOrEmpty(customerIDResult.customerID))
            {
                if (string.IsNullOrEmpty(customerIDResult.errorMessage))
                {
                    ErrorText = AppStoreRegistrationStrings.CustomerIDError;
                }
                else
                {
                    ErrorText = string.Format(AppStoreRegistrationStrings.CustomerIDError_Verbose, customerIDResult.errorMessage);
                }

                ResetRegistration();
                return;
            }

            // Tell the app
            InteropLicenceProvider.UpdateAppStoreLicence(productID, customerIDResult.customerID);
            // The second registration pass moves to Validating, which OnRegisterPurchaseComplete
            // then turns into AwaitingValidationResult.
            RegisterAppStorePurchase(customerIDResult.customerID, State.Validating);
        }

        private void OnRegisterPurchaseReceiptValidationComplete(object sender, CloudSvcsRegisterPurchaseReceiptValidationCompleteEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - RegisterPurchaseReceiptValidationComplete");
            if (State.Unregistered == CurrentState)
            {
                e.Handled = true;
                return;
            }
            // Stops the 60-second timeout before marking the app as registered for this launch.
            m_timeoutTimer.Stop();
            CurrentState = State.Registered;
            m_acs.SetPurchaseRegistrationCompletedForCurrentAppSinceLaunch();
            RegistrationCompleted?.Invoke(this, EventArgs.Empty);

            e.Handled = true;
        }

        private void OnRegisterPurchaseReceiptValidationFailed(object sender, CloudSvcsRegisterPurchaseReceiptValidationFailedEventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - RegisterPurchaseReceiptValidationFailed");
            if (State.Unregistered == CurrentState)
            {
                e.Handled = true;
                return;
            }

            ErrorInfo = new RegisterPurchaseReceiptValidationErrorInfoWrapper(e);

            // A duplicate receipt counts as success when the current licence already comes from
            // the app store and grants the right to run the app. Otherwise the registration
            // resets.
            if (ErrorInfo.Code == "events:inapp-purchase-reg:validation:failed:duplicate-receipt" &&
                InteropLicenceProvider.GetLicenceInfoForCurrentApp().source == InteropLicenceSource.AppStore &&
                InteropLicenceProvider.HasEntitlementToRunApplication())
            {
                CurrentState = State.Registered;
                m_acs.SetPurchaseRegistrationCompletedForCurrentAppSinceLaunch();
                RegistrationCompleted?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ResetRegistration();
                e.Handled = true;
            }
        }

        private void OnRegistrationTimeout(object sender, EventArgs e)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - RegistrationTimeout");
            ErrorText = AppStoreRegistrationStrings.RegistrationTimeout;
            ResetRegistration();
        }

        /// <summary>
        /// Every derived property that reads CurrentState is re-raised here, so a new
        /// state-dependent binding has to be added to this list. Each change is also written to the
        /// auth trace.
        /// </summary>
        private State CurrentState
        {
            get { return m_currentState; }
            set
            {
                if (m_currentState != value)
                {
                    m_acs.AuthTraceLine($"AppStoreRegistration - CurrentState = {value}");
                    m_currentState = value;
                    OnPropertyChanged("CurrentState");
                    OnPropertyChanged("CanEditCredentials");
                    OnPropertyChanged("CanRegister");
                    OnPropertyChanged("CanCreateAccount");
                    OnPropertyChanged("CanSignIn");
                    OnPropertyChanged("CanRemindMeLater");
                    OnPropertyChanged("ShowUnregistered");
                    OnPropertyChanged("ShowSignIn");
                    OnPropertyChanged("ShowNotNow");
                    OnPropertyChanged("IsAccountCreationInProgress");
                    OnPropertyChanged("IsRegistrationInProgress");
                    OnPropertyChanged("IsCompleteRegistrationButtonVisible");
                    OnPropertyChanged("SubHeaderText");
                }
            }
        }

        /// <summary>
        /// Like CurrentState, this raises every property derived from the UI panel and logs the
        /// change.
        /// </summary>
        private UIState CurrentUIState
        {
            get { return m_uiState; }
            set
            {
                if (m_uiState != value)
                {
                    m_acs.AuthTraceLine($"AppStoreRegistration - CurrentUIState = {value}");
                    m_uiState = value;
                    OnPropertyChanged("CurrentUIState");
                    OnPropertyChanged("CanEditCredentials");
                    OnPropertyChanged("CanRegister");
                    OnPropertyChanged("ShowUnregistered");
                    OnPropertyChanged("ShowSignIn");
                    OnPropertyChanged("ShowNotNow");
                    OnPropertyChanged("CanCreateAccount");
                    OnPropertyChanged("CanSignIn");
                    OnPropertyChanged("CanRemindMeLater");
                    OnPropertyChanged("IsAccountCreationInProgress");
                    OnPropertyChanged("IsRegistrationInProgress");
                }
            }
        }

        private bool BeginRegistration(string challengeResponse)
        {
            m_acs.AuthTraceLine("AppStoreRegistration - BeginRegistration");
            // Captured before anything else so that ResetRegistration knows whether the session
            // existed beforehand. With a session, it goes straight to purchase registration.
            m_wasSignedIn = m_acs.HasSession();

            ClearErrors();
            if (m_wasSignedIn)
            {
                return RegisterAppStorePurchase(State.Registering);
            }
            else
            {
                // The password is trimmed but the username is not. The request reuses the existing
                // tag, which OnBeginSessionComplete and OnBeginSessionFailed then match.
                ApiRequestCreationResult beginSessionRes = m_acs.BeginSession(this.m_username, this.m_password.Trim(), challengeResponse, false, m_apiRequestTag);
                if (beginSessionRes.RequestIsInProgress)
                {
                    CurrentState = State.SigningIn;
                    return true;
                }
                this.ErrorInfo = beginSessionRes.ErrorInfo;
            }
            return false;
        }

        /// <summary>
        /// Stops the timeout and ends the session and licence only when this control started the
        /// session. It always returns to Unregistered and hides the web view.
        /// </summary>
        private void ResetRegistration()
        {
            m_acs.AuthTraceLine("AppStoreRegistration - ResetRegistration");
            m_timeoutTimer.Stop();
            if (!m_wasSignedIn)
                m_acs.EndSessionAndDeactivateLicence(ApiRequestTag.Empty());
            CurrentState = State.Unregistered;
            IsWebViewVisible = false;
        }

        private bool RegisterAppStorePurchase(State successfulState)
        {
            return RegisterAppStorePurchase(null, successfulState);
        }

        /// <summary>
        /// The service call only starts registration. Its result arrives through
        /// OnRegisterPurchaseComplete, which reads successfulState to tell the first pass
        /// (Registering) from the second (Validating). A refusal shows an error and resets.
        /// </summary>
        private bool RegisterAppStorePurchase(string customerID, State successfulState)
        {
            ClearErrors();
            if (m_acs.RegisterAppStorePurchaseForCurrentApp())
            {
                CurrentState = successfulState;
                return true;
            }

            ErrorText = AppStoreRegistrationStrings.BeginRegistrationError;
            ResetRegistration();

            return false;
        }


        /// <summary>
        /// The navigation and process-failure handlers can be attached only once CoreWebView2
        /// exists, which is why they are hooked from this event.
        /// </summary>
        private void WebView2_CoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
        {
            webView2.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;
            webView2.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailed;
        }

        private void CoreWebView2_NavigationStarting(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs e)
        {
            Uri uriToNavigate = new Uri(e.Uri);
            // Cancelling the navigation stops the WebView from trying to load custom-scheme URLs
            // that it cannot open.
            if (HandleAccountCreationHook(uriToNavigate))
                e.Cancel = true;
        }

        private bool HandleAccountCreationHook(Uri theUrl)
        {
            // For affinityreg URLs, the host names the event from the account-creation page. Every
            // affinityreg URL is consumed, whatever its action.
            if (theUrl.Scheme == "affinityreg")
            {
                string hookAction = theUrl.Host;

                if (hookAction == "loaded")
                {
                    if (this.CurrentState == State.CreatingAccount)
                    {
                        // The web view is shown only after the page has loaded, so a blank view
                        // never appears, and only while account creation is still active.
                        IsWebViewVisible = true;
                    }
                }
                else if (hookAction == "started")
                {
                    // Nothing
                }
                else if (hookAction == "complete")
                {
                    // Ignore any subsequent hooks
                    if (m_accountCreationCompletionHookReceived == false)
                    {
                        m_accountCreationCompletionHookReceived = true;

                        // The completion token is the path and query without the leading slash;
                        // for example a path of "/abc" gives "abc".
                        m_accountCreationToken = theUrl.PathAndQuery.TrimStart('/');
                        CurrentState = State.CreatedAccount;
                    }
                }
                else if (hookAction == "restart")
                {
                    this.ErrorText = StringTable.UserStatus_RegistrationSessionExpired_Text;
                    this.ResetRegistration();
                }
                else if (hookAction == "error")
                {
                    // The error text is the query with the '?' trimmed and unescaped. Empty,
                    // XhrError and ExceptionError texts are replaced with a generic localised
                    // message.
                    string errorDescription = Uri.UnescapeDataString(theUrl.Query.TrimStart('?'));
                    if (string.IsNullOrEmpty(errorDescription) || errorDescription.StartsWith("XhrError:") || errorDescription.StartsWith("ExceptionError:"))
                    {
                        errorDescription = StringTable.UserStatus_RegistrationSessionUnknownError_Text;
                    }
                    this.ErrorText = errorDescription;
                    this.ResetRegistration();
                }
                return true;
            }
            else if (theUrl.Scheme == "affinityhttp")
            {
                // Rewrites the custom scheme to http and opens the link in the external browser. A
                // port of -1 makes UriBuilder omit the port when the URL has none, and an explicit
                // port such as 8443 is kept.
                UriBuilder builder = new UriBuilder(theUrl);
                bool isDefaultPort = theUrl.IsDefaultPort;
                builder.Scheme = Uri.UriSchemeHttp;
                builder.Port = isDefaultPort ? -1 : theUrl.Port;
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(builder.ToString(), Application.Current.Name);
                return true;
            }
            else if (theUrl.Scheme == "affinityhttps")
            {
                UriBuilder builder = new UriBuilder(theUrl);
                bool isDefaultPort = theUrl.IsDefaultPort;
                builder.Scheme = Uri.UriSchemeHttps;
                builder.Port = isDefaultPort ? -1 : theUrl.Port;
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(builder.ToString(), Application.Current.Name);
                return true;
            }
            else if (theUrl.Scheme == "affinitymailto")
            {
                // Rewrites to mailto and opens the link through the shell, so the default mail
                // handler receives it.
                UriBuilder builder = new UriBuilder(theUrl);
                builder.Scheme = Uri.UriSchemeMailto;
                Process.Start(new ProcessStartInfo(builder.ToString()) { UseShellExecute = true });
                return true;
            }
            // Ordinary http and https URLs return false and load inside the WebView as usual.
            return false;
        }

        private void CoreWebView2_ProcessFailed(object sender, Microsoft.Web.WebView2.Core.CoreWebView2ProcessFailedEventArgs e)
        {
            // The failure is only logged; registration state and visibility are unchanged.
            Logger.WriteLine($"Error: WebView2 process failed (reason {e.Reason})!");
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Standalone mode ignores the active scheme, but both brushes are re-raised anyway, and
        /// the getters pick which palette to use.
        /// </summary>
        private void OnActiveSchemeChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("InnerBorderBrush");
            OnPropertyChanged("InnerBackground");
        }   
    }
}
