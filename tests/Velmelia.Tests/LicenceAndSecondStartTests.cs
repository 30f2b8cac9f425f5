using Velmelia.Interop.Persona;
using Xunit;

namespace Velmelia.Tests
{
    public class LicenceAndSecondStartTests
    {
        [Fact]
        public void LicenceAndAccountAreAskedOfTheEngineAndTheCloudServicesAndRefused()
        {
            // What the licence flow, LicenceKey, HasDWGLicense, the update check, the stock menu
            // item and the sign-in ask.
            Assert.False(InteropLicenceProvider.HasEntitlementToRunApplication());
            Assert.Null(InteropLicenceProvider.GetLicenceInfoForCurrentApp().productKey);
            Assert.False(InteropLicenceProvider.HasDWGLicense());
            Assert.False(InteropLicenceProvider.CanCheckForUpdates());
            Assert.False(InteropLicenceProvider.CanUseStock());
            Assert.False(WebServicesInterface.HasSession());
        }
    }
}
