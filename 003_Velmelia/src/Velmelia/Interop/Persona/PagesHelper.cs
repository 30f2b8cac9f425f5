/*
 * Declares an empty class whose only member, a parameterless constructor, does nothing.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona
{
    public class PagesHelper
    {
        
        public PagesHelper()
        {
        }
    }
}
