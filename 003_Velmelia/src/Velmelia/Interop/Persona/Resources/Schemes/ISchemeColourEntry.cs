using System.Windows;

namespace Velmelia.Interop.Persona.Resources.Schemes
{
    /// <summary>
    /// An entry of a colour scheme: colours (packed RGBA), a bounded scalar or a thickness.
    /// </summary>
    public interface ISchemeColourEntry
    {
        uint Background { get; }

        uint Foreground { get; }

        /// <summary>
        /// The background as the given scheme shows it, which may follow the scheme's accent
        /// colour.
        /// </summary>
        uint GetBackground(IColourScheme scheme);

        double Scalar { get; }

        double MinScalar { get; }

        double MaxScalar { get; }

        Thickness Thickness { get; }
    }
}
