/*
 * Declares an internal checked view command whose only addition is the fixed icon name
 * "multiple_transform".
 */
namespace Velmelia.Interop.Persona.Commands
{
    using Velmelia.Interop.Persona.Services;

    internal class MultipleTransformCommand : CheckedViewCommand
    {
        public override string IconName
        {
            get
            {
                return "multiple_transform";
            }
        }
    }
}
