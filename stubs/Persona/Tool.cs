// Stands in for the native engine (Persona): the engine's tool, the one that works in the current
// view. The engine is not rebuilt here; the stand-in keeps the tool it is given as current.

namespace Velmelia.Interop.Persona
{
    public class Tool
    {
        /// <summary>
        /// What a click of the selection tools selects.
        /// </summary>
        public enum SelectionClickAction
        {
            Default,
            Groups,
            Layers,
        }

        /// <summary>
        /// The tool now in use, or null when there is none.
        /// </summary>
        public static Tool Current { get; set; }
    }
}
