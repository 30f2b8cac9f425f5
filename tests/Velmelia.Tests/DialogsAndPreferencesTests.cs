using System;
using System.IO;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Xunit;

namespace Velmelia.Tests
{
    public class DialogsAndPreferencesTests
    {
        private static ServiceManager Services()
        {
            string root = Path.Combine(Path.GetTempPath(), "DialogsAndPreferencesTests-" + Guid.NewGuid().ToString("N"));
            ServiceManager services = new ServiceManager();
            services.AddService<ISettingsService>(new SettingsService(root, root));
            return services;
        }

        [Fact]
        public void OnlyAChangedLanguageNeedsARestart()
        {
            ServiceManager services = Services();
            services.GetService<ISettingsService>().GetSettings<GeneralSettings>().Language = "en-GB";
            GeneralPreferencesDataSource dataSource = new GeneralPreferencesDataSource(services, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json"));

            dataSource.EnableHaptics = true;
            Assert.False(dataSource.RequiresRestart());
            dataSource.Language = "fr-FR";
            Assert.True(dataSource.RequiresRestart());
            dataSource.Language = "en-GB";
            Assert.False(dataSource.RequiresRestart());
        }

        [Fact]
        public void CrashOptionsReachTheCrashHandler()
        {
            ServiceManager services = Services();
            string path = Path.Combine(Path.GetTempPath(), "DialogsAndPreferencesTests-" + Guid.NewGuid().ToString("N"), "CrashHandlerOptions.json");

            GeneralPreferencesDataSource dataSource = new GeneralPreferencesDataSource(services, path);
            Assert.False(dataSource.AutomaticallyUploadCrashReports);
            dataSource.AutomaticallyUploadCrashReports = true;
            dataSource.IncludeDiagnosticIdInCrashReports = true;

            string options = File.ReadAllText(path);
            Assert.Contains("\"EnableAutomaticUploads\":true", options);
            Assert.Contains("\"IncludeDiagnosticId\":true", options);
            GeneralPreferencesDataSource reopened = new GeneralPreferencesDataSource(services, path);
            Assert.True(reopened.AutomaticallyUploadCrashReports);
            Assert.True(reopened.IncludeDiagnosticIdInCrashReports);
        }
    }
}
