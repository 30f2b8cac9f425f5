/*
 * Tests how ServiceManager registers and finds services. A service is found by the type it was
 * added under and by its own class, but not by an unrelated interface or a subclass. A second
 * registration under one type replaces the first.
 */
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class ServiceManagerTests
    {
        /// <summary>
        /// These interfaces and classes are empty; only their type relationships matter to the
        /// lookups.
        /// </summary>
        private interface IGreetingService : IService { }

        private interface IOtherService : IService { }

        private class GreetingService : IGreetingService { }

        private class LoudGreetingService : GreetingService { }

        [Fact]
        public void ServiceIsFoundUnderItsTypeAndByWhatItIs()
        {
            ServiceManager services = new ServiceManager();
            GreetingService greeting = new GreetingService();
            services.AddService<IGreetingService>(greeting);

            Assert.Same(greeting, services.GetService<IGreetingService>());
            // Asked for by its class, though registered under its interface.
            Assert.Same(greeting, services.GetService<GreetingService>());
            Assert.Null(services.GetService<IOtherService>());
            // LoudGreetingService derives from GreetingService, but the registered object is a
            // plain GreetingService, so asking for the subclass finds nothing.
            Assert.Null(services.GetService<LoudGreetingService>());
        }

        [Fact]
        public void SecondServiceUnderTheSameTypeReplacesTheFirst()
        {
            ServiceManager services = new ServiceManager();
            services.AddService<IGreetingService>(new GreetingService());
            LoudGreetingService loud = new LoudGreetingService();
            services.AddService<IGreetingService>(loud);

            Assert.Same(loud, services.GetService<IGreetingService>());
            // After the replacement, the class lookup also resolves to the new object, so neither
            // type still reaches the first registration.
            Assert.Same(loud, services.GetService<GreetingService>());
        }
    }
}
