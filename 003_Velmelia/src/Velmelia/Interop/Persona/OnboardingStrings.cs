/*
 * Declares an abstract class with a public, empty, parameterless constructor and no other members.
 */
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona
{
    public abstract class OnboardingStrings
    {
        public OnboardingStrings()
        {
        }
    }
}
