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
        [Fact]
        public void ANewDocumentOpensOnTheLastSettingsAndKeepsWhatIsCommitted()
        {
            string root = Path.Combine(Path.GetTempPath(), "DialogDataSourcesTests-" + Guid.NewGuid().ToString("N"));
            SettingsService settings = new SettingsService(root, root);
            ServiceManager services = new ServiceManager();
            services.AddService<ISettingsService>(settings);
            IDocumentSettings saved = settings.GetSettings<IDocumentSettings>();
            saved.NewDocUnitType = (int)UnitType.Inch;
            saved.NewDocWidth = 8.5;
            saved.NewDocHeight = 11;
            saved.NewDocDPI = 300;
            saved.NewDocMarginLeft = 1;

            NewDocumentDataSource dataSource = new NewDocumentDataSource(services);
            dataSource.Initialise();
            Assert.Equal(new UnitValue(8.5, UnitType.Inch), dataSource.Width);
            Assert.True(dataSource.IsPortrait);

            // Turned to landscape, the sides swap; committed in millimetres, they are kept so.
            dataSource.IsPortrait = false;
            dataSource.DocumentUnits = new UnitWrapper { UnitType = UnitType.Millimeter };
            dataSource.IsTransparent = true;
            dataSource.Commit();

            Assert.Equal((int)UnitType.Millimeter, saved.NewDocUnitType);
            Assert.Equal(279.4, saved.NewDocWidth.Value, 6);
            Assert.Equal(215.9, saved.NewDocHeight.Value, 6);
            Assert.Equal(25.4, saved.NewDocMarginLeft.Value, 6);
            Assert.Equal(300, saved.NewDocDPI);
            Assert.True(saved.NewDocTransparent);
        }
    }
}
