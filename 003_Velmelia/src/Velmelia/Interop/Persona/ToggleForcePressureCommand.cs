/*
 * A checkable command for the stylus force-as-pressure option that can always run and shows the
 * force_pressure icon.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using System.Windows;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        /// <summary>
        /// Command for toggle brush stylus handling of force as pressure.
        /// </summary>
        internal class ToggleForcePressureCommand : Command
        {
            /// <summary>
            /// Returns true for every parameter, null included, so the command is never disabled.
            /// </summary>
            public override bool CanExecute(object parameter)
            {
                return true;
            }

            public override string IconName
            {
                get { return "force_pressure"; }
            }

            /// <summary>
            /// Checkable, so a bound control can show the option as on or off.
            /// </summary>
            public override bool IsCheckable
            {
                get { return true; }
            }
        }
    }
}
