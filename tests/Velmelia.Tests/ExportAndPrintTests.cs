using System.Collections.Generic;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Models;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class ExportAndPrintTests
    {
        [Fact]
        public void GetPropertyGivesTheExportPropertyOfTheIdWithTheValueHandedIn()
        {
            ExportOptionsDataSource options = new ExportOptionsDataSource(new ServiceManager());
            options.SetupFromExportOptions(new FileExportOptionsWrapper(new Dictionary<PropertyIds, object>
            {
                { PropertyIds.Lossless, true },
                { PropertyIds.PdfUserPassword, "secret" },
            }), false, null, null, null);

            ExportProperty lossless = options.GetProperty(PropertyIds.Lossless);
            Assert.Equal(PropertyIds.Lossless, lossless.Id);
            Assert.Equal(typeof(bool), lossless.Type);
            Assert.Equal(true, lossless.V);
            // A password is kept as well as shown.
            PasswordExportProperty password = Assert.IsType<PasswordExportProperty>(options.GetProperty(PropertyIds.PdfUserPassword));
            Assert.Equal("secret", password.InternalValue);
            Assert.Equal(new ExportProperty[] { lossless, password }, options.Properties);
            // An option never handed in reads as the first value of its enum and is not shown.
            Assert.Equal(0, options.GetProperty(PropertyIds.Matte).V);
            Assert.Equal(2, options.Properties.Count);
        }

        [Fact]
        public void TheSameOptionsHandedInAgainKeepTheirPropertiesWithTheNewValues()
        {
            ExportOptionsDataSource options = new ExportOptionsDataSource(new ServiceManager());
            options.SetupFromExportOptions(new FileExportOptionsWrapper(new Dictionary<PropertyIds, object> { { PropertyIds.Lossless, true } }), false, null, null, null);
            ExportProperty lossless = options.GetProperty(PropertyIds.Lossless);

            options.SetupFromExportOptions(new FileExportOptionsWrapper(new Dictionary<PropertyIds, object> { { PropertyIds.Lossless, false } }), false, null, null, null);

            Assert.Same(lossless, options.GetProperty(PropertyIds.Lossless));
            Assert.Equal(false, lossless.V);
            // Other options make the properties anew.
            options.SetupFromExportOptions(new FileExportOptionsWrapper(new Dictionary<PropertyIds, object> { { PropertyIds.Quality, 3 } }), false, null, null, null);
            Assert.Equal(new[] { PropertyIds.Quality }, System.Linq.Enumerable.Select(options.Properties, p => p.Id));
        }
    }
}
