/*
 * Checks that a settings class first requested from SettingsService after OnServicesInitialised
 * still receives that call. Also checks that deleting the selected category of a LUT preset group
 * removes it, clears the selection and empties the preset list.
 */
using System;
using System.IO;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Settings;
using Xunit;

namespace Velmelia.Tests
{
    public class SettingsAndEngineLogicTests
    {
        /// <summary>
        /// Settings that note when they are told that the services exist.
        /// </summary>
        public class LateSettings : Velmelia.Interop.Persona.Settings.Settings
        {
            public override string Name => "Late";
            public bool ServicesInitialised { get; private set; }

            public override void OnServicesInitialised()
            {
                ServicesInitialised = true;
            }
        }

        /// <summary>
        /// Passes the test a fresh, unique path under the temp folder and deletes that folder
        /// afterwards, even if the test throws. The folder is not created here, so the delete runs
        /// only if the code under test made it.
        /// </summary>
        private static void InFolder(Action<string> test)
        {
            string root = Path.Combine(Path.GetTempPath(), "SettingsAndEngineLogicTests-" + Guid.NewGuid().ToString("N"));
            try
            {
                test(root);
            }
            finally
            {
                if (Directory.Exists(root))
                {
                    Directory.Delete(root, true);
                }
            }
        }

        [Fact]
        public void SettingsMadeAfterTheServicesExistAreToldSoToo()
        {
            InFolder(root =>
            {
                // The same folder is passed for both paths the constructor takes.
                var service = new SettingsService(root, root);
                service.Load();
                service.OnServicesInitialised();

                // LateSettings is first requested only here, after OnServicesInitialised. The
                // assertion holds only if the service also notifies settings it creates later.
                Assert.True(service.GetSettings<LateSettings>().ServicesInitialised);
            });
        }

        [Fact]
        public void DeletingTheSelectedLutCategoryTakesItOutAndLeavesNoPresets()
        {
            var group = new LUT3DAdjustmentPresetGroup(0);
            var kept = new LUT3DAdjustmentPresetCategory("Kept", 1, false, false);
            var deleted = new LUT3DAdjustmentPresetCategory("Deleted", 2, false, false);
            group.Categories.Add(kept);
            group.Categories.Add(deleted);
            group.SelectedCategory = deleted;
            // A preset exists while the category is selected, so the test can see the list emptied
            // when that category is deleted.
            group.Presets.Add("Preset");

            group.DeleteCategory(deleted, false);

            Assert.Equal(new[] { kept }, group.Categories);
            Assert.Null(group.SelectedCategory);
            Assert.Empty(group.Presets);
        }
    }
}
