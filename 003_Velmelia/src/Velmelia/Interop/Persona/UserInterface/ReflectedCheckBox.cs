/*
 * Checkbox context-bar item that holds a SmartSmartBool binding. Dispose(true) disposes the
 * binding through IDisposable, and a disposing false call releases nothing.
 */
using System.Windows;

namespace Velmelia.Interop.Persona.UserInterface
{
    class ReflectedCheckBox : CheckboxContextBarItem, System.IDisposable
    {
        private readonly SmartSmartBool m_binding;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((System.IDisposable)m_binding).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
