using System;
using System.IO;
using System.Threading;
using Velmelia.Affinity;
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

        [Fact]
        public void SecondStartSendsTheFilesItNamesByTheirFullPaths()
        {
            string identifier = "LicenceAndSecondStartTests." + Guid.NewGuid().ToString("N");
            string name = Guid.NewGuid().ToString("N") + ".afpub";
            File.WriteAllText(name, string.Empty);
            try
            {
                using (SingleInstance first = new SingleInstance(identifier))
                {
                    string[] received = null;
                    ManualResetEventSlim arrived = new ManualResetEventSlim();
                    first.ArgumentsReceived += args => { received = args; arrived.Set(); };
                    Assert.True(first.TryClaim());
                    first.StartListening();
                    // The second start sends without claiming: its folder is this test's.
                    Assert.True(new SingleInstance(identifier).SendArguments(new[] { name, "-switch" }));
                    Assert.True(arrived.Wait(TimeSpan.FromSeconds(10)));
                    Assert.Equal(new[] { Path.GetFullPath(name), "-switch" }, received);
                }
            }
            finally
            {
                File.Delete(name);
            }
        }
    }
}
