using System;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The application as the interop layer sees it. It holds the ServiceManager through which
    /// every part of the program finds its services, and asks the product's application (which
    /// derives from this class) everything that only the product can answer: who it is, where it
    /// lives and what it is allowed to do. It is itself a service provider, handed to the data
    /// sources and view models that look up services.
    /// </summary>
    public abstract partial class Application : System.Windows.Application, Velmelia.Interop.Persona.Services.IServiceProvider
    {
        /// <summary>
        /// The products that an application can be, or can link to.
        /// </summary>
        public enum ProductID
        {
            Designer,
            AffinityPhoto,
            AffinityPublisher,
            VectorDesigner,
            PhotoAndDesign,
            Publisher,
            Raster
        }

        /// <summary>
        /// Standard is the default; Learner and Educator change what the user is shown.
        /// </summary>
        public enum ApplicationMode
        {
            Standard,
            Learner,
            Educator
        }

        private readonly ServiceManager m_serviceManager = new ServiceManager();
        private bool m_simulatingNetworkOutage;

        /// <summary>
        /// The running application. The cast throws if the running WPF application is not one of
        /// these.
        /// </summary>
        public static new Application Current => (Application)System.Windows.Application.Current;

        /// <summary>
        /// The service registered as T, or null when there is none.
        /// </summary>
        public T GetService<T>() where T : class, IService
        {
            return m_serviceManager.GetService<T>();
        }

        /// <summary>
        /// The service registered as the given type, or null when there is none.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return m_serviceManager.GetService(serviceType);
        }

        /// <summary>
        /// The localised string of the given name, from the string service.
        /// </summary>
        public string GetString(string name)
        {
            return GetService<IStringService>().GetString(name);
        }

        /// <summary>
        /// The settings object of type T, from the settings service.
        /// </summary>
        public T GetSettings<T>() where T : class, ISettings
        {
            return GetService<ISettingsService>().GetSettings<T>();
        }

        /// <summary>
        /// Registers the application's services. A product adds to the services of the class it
        /// derives from, so it calls the base first.
        /// </summary>
        protected abstract void InitialiseServices(ServiceManager services);

        /// <summary>
        /// Sets the defaults of the settings that were not loaded from a settings file.
        /// </summary>
        protected abstract void SetDefaultSettings(ISettingsService settingsService);

        /// <summary>
        /// Creates the services, loads the saved settings, gives defaults to what was not saved,
        /// and then tells the settings service that every service exists.
        /// </summary>
        protected void StartServices()
        {
            InitialiseServices(m_serviceManager);
            ISettingsService settingsService = GetService<ISettingsService>();
            settingsService.Load();
            SetDefaultSettings(settingsService);
            settingsService.OnServicesInitialised();
        }

        #region Identity
        public abstract ProductID GetProductID();

        /// <summary>
        /// The product's name, as it is shown to the user and given to the crash reporter.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// The major version only.
        /// </summary>
        public abstract string Version { get; }

        public abstract string FullVersion { get; }

        /// <summary>
        /// The path of the program file.
        /// </summary>
        public abstract string FullPath { get; }

        public abstract ImageSource Icon { get; }

        /// <summary>
        /// The extension of the product's documents, without a leading dot.
        /// </summary>
        public abstract string ApplicationExtension { get; }

        public abstract string ApplicationId { get; }

        public abstract string BaseHelpDirectoryName { get; }

        /// <summary>
        /// The splash image, relative to the folder of the program, with forward slashes.
        /// </summary>
        public abstract string GetSplashImagePath();

        /// <summary>
        /// The folder that the program was installed in: the folder of FullPath.
        /// </summary>
        public string InstallationDirectory => Path.GetDirectoryName(FullPath);

        /// <summary>
        /// The folder where the application keeps its data for the current user.
        /// </summary>
        public abstract string ApplicationDataDirectory { get; }
        #endregion

        #region Edition
        public abstract bool IsBeta { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Whether this is a store edition of the product.
        /// </summary>
        public abstract bool IsStore { [return: MarshalAs(UnmanagedType.U1)] get; }

        public abstract bool IsMicrosoftStore { [return: MarshalAs(UnmanagedType.U1)] get; }

        public abstract bool IsChinaBuild { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// True when the program does not check for its own updates (a store edition is updated
        /// by the store).
        /// </summary>
        public abstract bool UpdateCheckDisabled { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Checks for an update now; the task's result is true when one was found.
        /// </summary>
        public abstract System.Threading.Tasks.Task<bool> ForceCheckForUpdates();

        /// <summary>
        /// Offers the update that the last check found; false, offering nothing, when it found
        /// none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool PromptForUpdateIfAvailable();

        public ApplicationMode AppMode { get; set; }
        #endregion

        #region Network
        /// <summary>
        /// Raised when SimulatingNetworkOutage changes.
        /// </summary>
        public event Action SimulatingNetworkOutageChanged;

        /// <summary>
        /// While set, the application behaves as if there were no network.
        /// </summary>
        public bool SimulatingNetworkOutage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_simulatingNetworkOutage; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_simulatingNetworkOutage != value)
                {
                    m_simulatingNetworkOutage = value;
                    SimulatingNetworkOutageChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// False while an outage is simulated or when no network connection is up.
        /// </summary>
        public bool HasNetworkConnectivity
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return !m_simulatingNetworkOutage && NetworkInterface.GetIsNetworkAvailable(); }
        }

        /// <summary>
        /// A web client for a download, using the user's default credentials when asked to.
        /// </summary>
        public virtual WebClient MakeWebClient([MarshalAs(UnmanagedType.U1)] bool useDefaultCredentials)
        {
            return new WebClient { UseDefaultCredentials = useDefaultCredentials };
        }
        #endregion

        #region Account
        /// <summary>
        /// Starts the user's sign-in.
        /// </summary>
        public abstract void SignIn([MarshalAs(UnmanagedType.U1)] bool silent);

        /// <summary>
        /// Asks the user to upgrade the account; the result is handed to onResult.
        /// </summary>
        public abstract void PromptToUpgradeWelvilorAccount(string sourceForAnalytics, WelvilorAccountUpgradeResultDelegate onResult);
        #endregion

        #region Capabilities
        /// <summary>
        /// Whether the application works as a persona of a larger whole, where coupled controls
        /// (such as HSL saturation and luminosity) move together.
        /// </summary>
        public abstract bool IsPersona { [return: MarshalAs(UnmanagedType.U1)] get; }

        public abstract bool AdjustmentsSupportsCombinedHSL { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// The system's preference: true when the graphics hardware renders with full
        /// acceleration (rendering tier 2).
        /// </summary>
        public virtual bool PrefersHardwareAcceleration
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return (RenderCapability.Tier >> 16) >= 2; }
        }

        public abstract bool SupportsEPUBExport { [return: MarshalAs(UnmanagedType.U1)] get; }

        public abstract bool SupportsCrossReferences { [return: MarshalAs(UnmanagedType.U1)] get; }

        public abstract bool AllowsAdvancedHistory { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowsArtboards { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowsMultipleSpreads { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowsMultiPageSpreads { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowsLinkedImages { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowsBleed { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowsVectoralExport { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowsVectorInStock { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool AllowViewRotation { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool ShouldIncludeImagesInDocumentOpen { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool ShouldIncludeBooksInDocumentOpen { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool CanSaveOverPSD { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool PreferEMFPaste { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool ImportsImagesAsRaster { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool LoadRAWAsLinear { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool ExposeHistorySnapshots { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool PreferPixelSelections { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool PreferLayerCheckerboardBackground { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool PreferToAvoidEmptySelections { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool PreferNoLineStyles { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool PreferChildAdjustments { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool ShouldGenerateHistograms { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsPreflight { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsPSDSmartObjects { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsPhotoshopPlugins { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsMachineLearning { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsMachineLearningModelsConfig { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsAssociatedTool { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsMacros { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsVectorBrushes { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsAdjustmentPresets { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsUserLensProfiles { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsPreviewMode { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsLiveFilters { [return: MarshalAs(UnmanagedType.U1)] get; }
        public abstract bool SupportsLiveMasks { [return: MarshalAs(UnmanagedType.U1)] get; }

        // Not every product answers the capabilities below: a product that has one overrides it,
        // the others go without it.
        public virtual bool CanCreatePathText { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool CanCreateTextColumns { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool CanEditInPhoto { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool CanEditInDesigner { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool CanEditInPublisher { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool HasAdjustmentLayerPresets { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowsGridPlanes { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool PreferMultipleSpreads { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool SupportsRetrospectivePageSetup { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool SupportsDeformGroups { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool EnforceClipToCanvas { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool PrefersNewEmptyGroups { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowAdvancedTextFormatting { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowTextRuler { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowTextFramePanel { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowTableText { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowPictureFrames { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowDwgImport { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        public virtual bool AllowDwgExport { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
        #endregion
    }
}
