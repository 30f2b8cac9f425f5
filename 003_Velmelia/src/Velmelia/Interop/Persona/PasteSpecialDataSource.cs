using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// The data source of the paste special dialog: the clipboard format that the user picks.
    /// </summary>
    public class PasteSpecialDataSource : IPasteSpecialDataSource
    {
        /// <summary>
        /// The picked clipboard format; 0 until the dialog sets it.
        /// </summary>
        public int ClipFormat { get; set; }
    }
}
