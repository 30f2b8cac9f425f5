using System.IO;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the general preferences page (documents, import, language, crash reports and
    /// analytics), which binds to it and has it follow changes only while the page is visible.
    /// </summary>
    public partial class GeneralPreferencesDataSource : DataSource
    {
        private readonly Settings.GeneralSettings m_settings;
        private readonly string m_initialLanguage;
        private readonly string m_crashHandlerOptionsPath;
        private readonly CrashHandlerOptionsData m_crashHandlerOptions;

        public GeneralPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : this(serviceProvider, Path.Combine(Application.Current.ApplicationDataDirectory, CrashHandlerOptionsData.FileName))
        {
        }

        /// <summary>
        /// The crash handler's options are those kept in the given file.
        /// </summary>
        public GeneralPreferencesDataSource(Services.IServiceProvider serviceProvider, string crashHandlerOptionsPath)
            : base(serviceProvider)
        {
            m_settings = GetService<Services.ISettingsService>().GetSettings<Settings.GeneralSettings>();
            m_initialLanguage = m_settings.Language;
            m_crashHandlerOptionsPath = crashHandlerOptionsPath;
            m_crashHandlerOptions = CrashHandlerOptionsData.Load(crashHandlerOptionsPath);
        }

        /// <summary>
        /// The language is taken when the program starts, so a changed one needs a restart.
        /// </summary>
        public bool RequiresRestart()
        {
            return m_settings.Language != m_initialLanguage;
        }

        /// <summary>
        /// Crash report upload and the diagnostic id are the crash handler's options, analytics the
        /// cloud services' setting.
        /// </summary>
        public bool AutomaticallyUploadCrashReports
        {
            get => m_crashHandlerOptions.EnableAutomaticUploads == true;
            set { m_crashHandlerOptions.EnableAutomaticUploads = value; m_crashHandlerOptions.Save(m_crashHandlerOptionsPath); }
        }
        public bool IncludeDiagnosticIdInCrashReports
        {
            get => m_crashHandlerOptions.IncludeDiagnosticId;
            set { m_crashHandlerOptions.IncludeDiagnosticId = value; m_crashHandlerOptions.Save(m_crashHandlerOptionsPath); }
        }
        public bool EnableAnalytics
        {
            get => GetService<Services.CloudServicesService>().IsAnalyticsEnabled();
            set => GetService<Services.CloudServicesService>().SetAnalyticsEnabled(value);
        }

        /// <summary>
        /// The other options of the page, kept in the general settings.
        /// </summary>
        public bool CopyItemsAsSVG { get => m_settings.CopyItemsAsSVG; set => m_settings.CopyItemsAsSVG = value; }
        public bool ReopenDocumentOnStartup { get => m_settings.ReopenDocumentOnStartup; set => m_settings.ReopenDocumentOnStartup = value; }
        public bool FloatNewDocuments { get => m_settings.FloatNewDocuments; set => m_settings.FloatNewDocuments = value; }
        public bool DocumentsOpenInActiveGroup { get => m_settings.DocumentsOpenInActiveGroup; set => m_settings.DocumentsOpenInActiveGroup = value; }
        public bool ImportPSDTextAsText { get => m_settings.ImportPSDTextAsText; set => m_settings.ImportPSDTextAsText = value; }
        public bool RefineHEICDepthMaps { get => m_settings.RefineHEICDepthMaps; set => m_settings.RefineHEICDepthMaps = value; }
        public bool ApplyGainMaps { get => m_settings.ApplyGainMaps; set => m_settings.ApplyGainMaps = value; }
        public bool InsertFillerTextAsText { get => m_settings.InsertFillerTextAsText; set => m_settings.InsertFillerTextAsText = value; }
        public bool SmartCopyPaste { get => m_settings.SmartCopyPaste; set => m_settings.SmartCopyPaste = value; }
        public bool LoadXmpSidecarMetadata { get => m_settings.LoadXmpSidecarMetadata; set => m_settings.LoadXmpSidecarMetadata = value; }
        public bool SafeStockSearchResultsOnly { get => m_settings.SafeStockSearchResultsOnly; set => m_settings.SafeStockSearchResultsOnly = value; }
        public bool EnableHaptics { get => m_settings.EnableHaptics; set => m_settings.EnableHaptics = value; }
        public string Language { get => m_settings.Language; set => m_settings.Language = value; }
        public string LensProfilesDir { get => m_settings.LensProfilesDir; set => m_settings.LensProfilesDir = value; }
    }
}
