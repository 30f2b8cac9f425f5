/*
 * Defines a command that never runs. CanExecute returns false for every parameter, and Execute is
 * empty, so any menu item or button bound to it stays disabled.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

using Velmelia.Affinity.Commands;
using Velmelia.Interop.Persona;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Affinity.UI.Studio;


namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// A command that is a no-op.
    /// </summary>
    class DummyCommand : Command
    {
        /// <inheritdoc/>
        public override bool CanExecute(object parameter)
        {
            return false;
        }

        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
        }
    }
 }
