using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// A print-sheet arrangement (single, tiled, book, ...): it writes itself to the engine's print
    /// options or to the managed print settings, and tells whether either already uses it.
    /// </summary>
    public abstract class LayoutModel
    {
        /// <summary>
        /// Sets this arrangement on a set of native print options.
        /// </summary>
        public abstract unsafe void SetToPrintOptions(global::Renderer.PrintOptions* pOptions);

        /// <summary>
        /// True when the native print options already use this arrangement; the options are not
        /// changed.
        /// </summary>
        public abstract unsafe bool GetFromPrintOptions(global::Renderer.PrintOptions* pOptions);

        /// <summary>
        /// Sets this arrangement on the managed print settings.
        /// </summary>
        public abstract void SetToPrintSettings(PrintSettings printSettings);

        /// <summary>
        /// True when the managed print settings already use this arrangement.
        /// </summary>
        public abstract bool GetFromPrintSettings(PrintSettings printSettings);
    }
}
