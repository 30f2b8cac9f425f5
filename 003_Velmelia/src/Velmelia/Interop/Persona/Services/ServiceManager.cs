using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Holds the application's services, each registered under the type it is asked for by.
    /// A service can also be found by any other type it implements or derives from, so a caller
    /// may ask for the concrete class of a service that was registered under its interface.
    /// </summary>
    public class ServiceManager : IServiceProvider
    {
        private readonly Dictionary<Type, object> m_services = new Dictionary<Type, object>();

        /// <summary>
        /// The services in the order they were added; a later one does not replace an earlier
        /// one in this list when it is registered under the same type.
        /// </summary>
        private readonly List<object> m_order = new List<object>();

        /// <summary>
        /// Registers a service under T. A second service registered under the same T replaces
        /// the first.
        /// </summary>
        public void AddService<T>(T service) where T : class, IService
        {
            if (service == null)
            {
                throw new ArgumentNullException(nameof(service));
            }
            if (m_services.TryGetValue(typeof(T), out object previous))
            {
                m_order.Remove(previous);
            }
            m_services[typeof(T)] = service;
            m_order.Add(service);
        }

        /// <summary>
        /// The service registered under T, or else the first service added that is a T; null
        /// when there is none.
        /// </summary>
        public T GetService<T>() where T : class, IService
        {
            return (T)GetService(typeof(T));
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == null)
            {
                throw new ArgumentNullException(nameof(serviceType));
            }
            if (m_services.TryGetValue(serviceType, out object service))
            {
                return service;
            }
            foreach (object candidate in m_order)
            {
                if (serviceType.IsInstanceOfType(candidate))
                {
                    return candidate;
                }
            }
            return null;
        }
    }
}
