using Microsoft.Win32;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Changes the way that the marquee selection works when it is applied.
    /// </summary>
    public class MarqueeModeCommand : Command
    {
        public enum Mode
        {
            New, // Standard mode, which is also the default.
                 //  Replaces the old selection with the new one.
            Add, // Adds the new selection to the old one.
            Subtract, // Subtracts the new selection from the old one.
            /// <summary>
            /// Only the overlap of the old and new selections is kept.
            /// </summary>
            Intersect // Keeps the intersection of the selections.
        }

        /// <summary>
        /// Set once in the constructor and never changed afterwards, so each instance stands for
        /// exactly one combining mode.
        /// </summary>
        private Mode m_mode;

        /// <summary>
        /// Construct a MarqueeModeCommand, with a value for how the marquee should be applied.
        /// </summary>
        /// <param name="mode">The value for how the marquee selection is applied.</param>
        public MarqueeModeCommand(Mode mode)
        {
            m_mode = mode;
        }

        /// <summary>
        /// Reports the command as not checkable, so it is never shown as a toggle even though
        /// several instances each hold a different mode.
        /// </summary>
        public override bool IsCheckable => false;

    }
}
