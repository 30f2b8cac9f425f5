/*
 * Saves settings with one SettingsService and damages one settings file. It then loads with a
 * second service on the same folders. It checks which settings count as loaded and that each
 * settings class is one object per service.
 */
using System;
using System.IO;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.Settings;
using PerformanceSettings = Velmelia.Interop.Persona.Settings.PerformanceSettings;
using Xunit;

namespace Velmelia.Tests
{
    public class SettingsServiceTests
    {
        [Fact]
        public void OnlySettingsReadFromTheirFileCountAsLoadedSoTheOthersGetDefaults()
        {
            // A unique temp root keeps repeated runs apart. The finally block removes everything
            // under it.
            string root = Path.Combine(Path.GetTempPath(), "SettingsServiceTests-" + Guid.NewGuid().ToString("N"));
            string directory = Path.Combine(root, "Settings");
            string shared = Path.Combine(root, "Shared");
            try
            {
                var first = new SettingsService(directory, shared);
                // Only DocumentSettings is changed, so its saved value of 3 shows whether the file
                // was really read back.
                first.GetSettings<DocumentSettings>().DefaultDocumentSize = 3;
                first.Save();
                // Replaces the ExportSettings file with truncated XML. The new ExportSettings
                // object is made only to get its file name.
                File.WriteAllText(Path.Combine(directory, new ExportSettings().GetFilename()), "<Settings><Broken");

                var second = new SettingsService(directory, shared);
                second.Load();
                DocumentSettings saved = second.GetSettings<DocumentSettings>();
                ExportSettings damaged = second.GetSettings<ExportSettings>();
                // The first service never asked for PerformanceSettings, so the test expects it to
                // have no file and IsLoaded to be false.
                PerformanceSettings neverSaved = second.GetSettings<PerformanceSettings>();

                Assert.True(saved.IsLoaded);
                Assert.Equal(3, saved.DefaultDocumentSize);
                // A damaged file counts as none.
                Assert.False(damaged.IsLoaded);
                Assert.False(neverSaved.IsLoaded);
                // One object of each class: asking again gives the loaded one back.
                Assert.Same(saved, second.GetSettings<DocumentSettings>());
            }
            finally
            {
                if (Directory.Exists(root))
                {
                    Directory.Delete(root, true);
                }
            }
        }
    }
}
