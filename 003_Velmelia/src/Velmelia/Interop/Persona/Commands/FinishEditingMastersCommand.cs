/*
 * Provides one shared instance through a public static field, created when the type is
 * initialised.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class FinishEditingMastersCommand : ViewCommand
    {
        #region Static instance

        public static FinishEditingMastersCommand Instance = new FinishEditingMastersCommand();

        #endregion
    }
}
