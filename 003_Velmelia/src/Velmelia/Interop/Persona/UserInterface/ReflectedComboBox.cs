/*
 * Combo-box context-bar item that holds a SmartSmartEnum. Dispose(true) disposes that enumeration,
 * and OnPreviewItemChanged is overridden with an empty body.
 */
using System.Windows;

namespace Velmelia.Interop.Persona.UserInterface
{
    class ReflectedComboBox : ComboBoxContextBarItem, System.IDisposable
    {
        private readonly SmartSmartEnum m_enumeration;

        /// <summary>
        /// Empty override, so a preview item change triggers nothing in this class.
        /// </summary>
        protected override void OnPreviewItemChanged()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((System.IDisposable)m_enumeration).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
