using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Interop.Persona.Controls
{
    /// @ingroup Persona
    /// @brief Render mode
    public enum RenderMode
    {
        /// @brief Normal rendering
        Normal = 0,
        /// @brief Render Greyscale
        Greyscale = 1,
        /// @brief Render Monochrome (i.e. sloppy black and white)
        Monochrome = 2,

    }
}
