using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// The program's localised strings, from its string table in the user's language.
    /// </summary>
    public class StringService : IStringService
    {
        /// <summary>
        /// The string of the given name; the name itself when the table has no such string, so
        /// that a missing string shows where it is missing.
        /// </summary>
        public string GetString(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            return StringTable.ResourceManager.GetString(name, StringTable.Culture) ?? name;
        }
    }
}
