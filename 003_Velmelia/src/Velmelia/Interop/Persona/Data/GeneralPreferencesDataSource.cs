
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the general preferences page (documents, import, language, crash reports and
    /// analytics), which binds to it and has it follow changes only while the page is visible.
    /// </summary>
    public partial class GeneralPreferencesDataSource : DataSource
    {
        private readonly Settings.GeneralSettings m_settings;

        public GeneralPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            m_settings = GetService<Services.ISettingsService>().GetSettings<Settings.GeneralSettings>();
        }

        /// <summary>
        /// The options of the page, kept in the general settings.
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
        public bool AutomaticallyUploadCrashReports { get => m_settings.AutomaticallyUploadCrashReports; set => m_settings.AutomaticallyUploadCrashReports = value; }
        public bool IncludeDiagnosticIdInCrashReports { get => m_settings.IncludeDiagnosticIdInCrashReports; set => m_settings.IncludeDiagnosticIdInCrashReports = value; }
        public bool EnableAnalytics { get => m_settings.EnableAnalytics; set => m_settings.EnableAnalytics = value; }
        public bool EnableHaptics { get => m_settings.EnableHaptics; set => m_settings.EnableHaptics = value; }
        public string Language { get => m_settings.Language; set => m_settings.Language = value; }
        public string LensProfilesDir { get => m_settings.LensProfilesDir; set => m_settings.LensProfilesDir = value; }
    }
}
