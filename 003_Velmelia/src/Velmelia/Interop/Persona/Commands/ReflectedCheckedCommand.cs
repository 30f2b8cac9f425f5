/*
 * Presents a bound bool, held in m_binding, as a checkable command. CanExecute asks OpInterop
 * using the binding's MemberSelection. Text, description and icon are read from private fields.
 * Dispose releases the binding through the standard dispose pattern.
 */
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// A class that allows a bool on an object to be 
    /// checked from a RbM command interface.
    /// </summary>
    class ReflectedCheckedCommand : Command, System.IDisposable
    {
        private readonly SmartSmartBool m_binding;

        /// <summary>
        /// Enablement is decided entirely by OpInterop.CanExecute on the binding's MemberSelection;
        /// the parameter argument is ignored.
        /// </summary>
        public override unsafe bool CanExecute(object parameter)
        {
            return OpInterop.CanExecute(m_binding.MemberSelection);
        }

        public override bool IsCheckable
        {
            get
            {
                return true;
            }
        }

        public override ImageSource Icon
        {
            get
            {
                return m_icon;
            }
        }

        public override string Text
        {
            get
            {
                // An icon takes priority: whenever m_icon is non-null, Text is the empty string,
                // and m_text is returned only when no icon is set.
                if (m_icon != null)
                {
                    return string.Empty;
                }
                return m_text;
            }
        }

        public override string Description
        {
            get
            {
                return m_description;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose() call passes true; on any disposing false call the
            // binding is left untouched.
            if (disposing)
            {
                ((System.IDisposable)m_binding).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The binding is already disposed by this point, so the finalizer is told not to run
            // for this instance.
            System.GC.SuppressFinalize(this);
        }


        private string m_text;
        private string m_description;
        private ImageSource m_icon;
    }
}
