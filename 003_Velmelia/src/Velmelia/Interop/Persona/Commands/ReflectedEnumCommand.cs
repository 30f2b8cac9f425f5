/*
 * Presents one value of a bound enum, held in m_enumeration, as a checkable command. CanExecute
 * asks OpInterop using the enumeration's MemberSelection. Text and Description both come from
 * m_enumValueName, and Dispose releases the enumeration through the standard dispose pattern.
 */
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// A class that allows an enum on an object to be 
    /// checked from a RbM command interface.
    /// </summary>
    class ReflectedEnumCommand : Command, System.IDisposable
    {
        private readonly SmartSmartEnum m_enumeration;

        /// <summary>
        /// The parameter is ignored; enablement depends only on OpInterop.CanExecute for the
        /// enumeration's MemberSelection.
        /// </summary>
        public override unsafe bool CanExecute(object parameter)
        {
            return OpInterop.CanExecute(m_enumeration.MemberSelection);
        }

        public override void Execute(object parameter)
        {
            ;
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
                // When an icon is set, Text is empty and the value name still appears through
                // Description, which always returns m_enumValueName.
                if (m_icon != null)
                {
                    return "";
                }
                return m_enumValueName;
            }
        }

        public override string Description
        {
            get
            {
                return m_enumValueName;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The enumeration is disposed only when called from Dispose(); a disposing false call
            // releases nothing.
            if (disposing)
            {
                ((System.IDisposable)m_enumeration).Dispose();
            }
        }

        public void Dispose()
        {
            // Disposes the enumeration, then suppresses finalization because nothing is left for a
            // finalizer to release.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        private int m_enumValue;
        private string m_enumValueName;
        private ImageSource m_icon;

    }
}
