using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The comparison that the bindable entries' setters make before they raise a change: values
    /// are equal as their type's default equality defines it (a null equals only null).
    /// </summary>
    internal static class Equality
    {
        public static bool IsEqual<T>(T left, T right)
        {
            return EqualityComparer<T>.Default.Equals(left, right);
        }
    }
}
