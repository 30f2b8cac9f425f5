/*
 * Checks that dialog data sources read from and write back to the settings service and to the
 * crash handler's options file. Each test builds its own ServiceManager through Services(), so no
 * test sees another's settings. The new document test seeds saved settings, has the data source
 * initialise from them and then commits changes back. The preferences tests drive properties and
 * read RequiresRestart or the written file, and the macro test reads the mode back after choosing
 * a radio.
 */
using System;
using System.IO;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Units;
using Xunit;

namespace Velmelia.Tests
{
    public class DialogDataSourcesTests
    {
        /// <summary>
        /// Services holding the settings service, its settings kept in a folder of their own.
        /// </summary>
        internal static ServiceManager Services()
        {
            string root = Path.Combine(Path.GetTempPath(), "DialogDataSourcesTests-" + Guid.NewGuid().ToString("N"));
            ServiceManager services = new ServiceManager();
            services.AddService<ISettingsService>(new SettingsService(root, root));
            return services;
        }

        [Fact]
        public void ANewDocumentOpensOnTheLastSettingsAndKeepsWhatIsCommitted()
        {
            ServiceManager services = Services();
            // The asserts after Commit read the committed values through this same settings
            // object.
            IDocumentSettings saved = services.GetService<ISettingsService>().GetSettings<IDocumentSettings>();
            saved.NewDocUnitType = (int)UnitType.Inch;
            saved.NewDocWidth = 8.5;
            saved.NewDocHeight = 11;
            saved.NewDocDPI = 300;
            saved.NewDocMarginLeft = 1;

            NewDocumentDataSource dataSource = new NewDocumentDataSource(services);
            dataSource.Initialise();
            // Initialise must run before the values are read; 8.5 by 11 inches reads as portrait.
            Assert.Equal(new UnitValue(8.5, UnitType.Inch), dataSource.Width);
            Assert.True(dataSource.IsPortrait);

            // Turned to landscape, the sides swap; committed in millimetres, they are kept so.
            dataSource.IsPortrait = false;
            dataSource.DocumentUnits = new UnitWrapper { UnitType = UnitType.Millimeter };
            dataSource.IsTransparent = true;
            dataSource.Commit();

            Assert.Equal((int)UnitType.Millimeter, saved.NewDocUnitType);
            // Landscape swaps the sides, so the width is the old 11 in height: 11 × 25.4 = 279.4
            // mm, and the height is 8.5 × 25.4 = 215.9 mm. The 1 in margin becomes 25.4 mm, each
            // compared to 6 decimal places, while the DPI has no unit and stays 300.
            Assert.Equal(279.4, saved.NewDocWidth.Value, 6);
            Assert.Equal(215.9, saved.NewDocHeight.Value, 6);
            Assert.Equal(25.4, saved.NewDocMarginLeft.Value, 6);
            Assert.Equal(300, saved.NewDocDPI);
            Assert.True(saved.NewDocTransparent);
        }

        [Fact]
        public void OnlyAChangedLanguageNeedsARestart()
        {
            ServiceManager services = Services();
            services.GetService<ISettingsService>().GetSettings<GeneralSettings>().Language = "en-GB";
            // The second argument is the crash handler options path, a fresh file name here so no
            // earlier options are read.
            GeneralPreferencesDataSource dataSource = new GeneralPreferencesDataSource(services, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json"));

            dataSource.EnableHaptics = true;
            // Changing haptics alone asks for no restart.
            Assert.False(dataSource.RequiresRestart());
            dataSource.Language = "fr-FR";
            Assert.True(dataSource.RequiresRestart());
            dataSource.Language = "en-GB";
            // Setting the language back to the saved en-GB clears the need, so the check compares
            // against the saved language rather than noting any change.
            Assert.False(dataSource.RequiresRestart());
        }

        [Fact]
        public void CrashOptionsReachTheCrashHandler()
        {
            ServiceManager services = Services();
            // The folder in this path is new, so the file read below exists only because setting
            // the options wrote it.
            string path = Path.Combine(Path.GetTempPath(), "DialogDataSourcesTests-" + Guid.NewGuid().ToString("N"), "CrashHandlerOptions.json");

            GeneralPreferencesDataSource dataSource = new GeneralPreferencesDataSource(services, path);
            Assert.False(dataSource.AutomaticallyUploadCrashReports);
            dataSource.AutomaticallyUploadCrashReports = true;
            dataSource.IncludeDiagnosticIdInCrashReports = true;

            // No commit is called: setting each property writes the file at once, as compact JSON.
            string options = File.ReadAllText(path);
            Assert.Contains("\"EnableAutomaticUploads\":true", options);
            Assert.Contains("\"IncludeDiagnosticId\":true", options);
            // A second data source on the same path reads the options back from that file.
            GeneralPreferencesDataSource reopened = new GeneralPreferencesDataSource(services, path);
            Assert.True(reopened.AutomaticallyUploadCrashReports);
            Assert.True(reopened.IncludeDiagnosticIdInCrashReports);
        }

        [Fact]
        public void TheSelectLayerModeIsTheRelationOfTheRadioChosen()
        {
            MacroSelectLayerDataSource dataSource = new MacroSelectLayerDataSource();

            // The radio's number is the mode value cast to int, and Mode follows it.
            dataSource.Radio = (int)MacroSelectLayerMode.Child;
            Assert.Equal((int)MacroSelectLayerMode.Child, dataSource.Mode);
            dataSource.Radio = (int)MacroSelectLayerMode.Sibling;
            Assert.Equal((int)MacroSelectLayerMode.Sibling, dataSource.Mode);
        }
    }
}
