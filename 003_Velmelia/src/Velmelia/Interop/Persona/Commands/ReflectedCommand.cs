/*
 * Adapts a native operation into a command. Enablement comes from the native operation when one is
 * held, and otherwise from an optional managed delegate. Icon, text and description are returned
 * from stored fields. Disposing releases the held operation.
 */
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// A class that adapts the native op_ interface into a .Net command interface.
    /// </summary>
    class ReflectedCommand : Command, System.IDisposable
    {
        private readonly SmartOperation m_action;

        /// <summary>
        /// A non-zero operation takes precedence. The delegate is consulted only when no operation
        /// is held, and with neither the command counts as enabled.
        /// </summary>
        public override unsafe bool CanExecute(object parameter)
        {
            if (m_action != 0L)
            {
                return OpInterop.CanExecute(m_action.MemberSelection);
            }

            return m_canExecute != null ? m_canExecute() : true;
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

        /// <summary>
        /// Only the explicit path releases the operation; a call with disposing false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((System.IDisposable)m_action).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        private System.Action m_execute;
        private System.Func<bool> m_canExecute;
        private string m_text;
        private string m_description;
        private ImageSource m_icon;

    }
}
