// Stands in for the native engine: the half of the preset entry that has the engine make a new
// document from the preset options this entry holds. The engine is not here: no document is made.

namespace Velmelia.Interop.Persona.Data.Home
{
    public partial class PresetHomeItem
    {
        /// <summary>
        /// True when the engine made the document.
        /// </summary>
        public override bool CreateDocument()
        {
            return false;
        }
    }
}
