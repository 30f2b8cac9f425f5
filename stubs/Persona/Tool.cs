// Stands in for the native engine (Persona): the engine's tool, the one that works in the current
// view. The engine is not rebuilt here; the stand-in keeps the tool it is given as current, and
// keeps the settings it is given.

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

        /// <summary>
        /// What a click of this selection tool selects.
        /// </summary>
        public SelectionClickAction ClickAction { get; set; }

        /// <summary>
        /// How this brush tool steadies the stroke, as the number of the stabiliser mode.
        /// </summary>
        public int StabiliserMode { get; set; }

        /// <summary>
        /// Whether this selection brush adds to or takes from the selection, as the number of the mode.
        /// </summary>
        public int SelectionBrushMode { get; set; }
    }
}
