using System;
using System.IO;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Units;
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
        public void TypedSidesOfANewDocumentStandWhenTheOrientationGoesFirst()
        {
            // As the new document dialog accepts: the portrait box, then the typed width and height.
            NewDocumentDataSource dataSource = new NewDocumentDataSource(Services());
            dataSource.Width = new UnitValue(8.5, UnitType.Inch);
            dataSource.Height = new UnitValue(11, UnitType.Inch);
            dataSource.IsPortrait = true;
            dataSource.Width = new UnitValue(11, UnitType.Inch);
            dataSource.Height = new UnitValue(8.5, UnitType.Inch);

            Assert.Equal(new UnitValue(11, UnitType.Inch), dataSource.Width);
            Assert.Equal(new UnitValue(8.5, UnitType.Inch), dataSource.Height);
            // Given after them, the orientation swaps them.
            dataSource.IsPortrait = true;
            Assert.Equal(new UnitValue(8.5, UnitType.Inch), dataSource.Width);
        }
    }
}
