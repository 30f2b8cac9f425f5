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
        /// Whether the engine tool behind this one is still there; the stand-in has none.
        /// </summary>
        public bool IsValid
        {
            get { return false; }
        }

        /// <summary>
        /// The tool's own undo states; the stand-in records none.
        /// </summary>
        public int NumberOfHistoryStates
        {
            get { return 0; }
        }

        public ToolType GetToolType()
        {
            return default(ToolType);
        }

        /// <summary>
        /// The word at the text caret of the view; the stand-in reads no text.
        /// </summary>
        public string GetCurrentWord(IDocumentView view)
        {
            return string.Empty;
        }

        /// <summary>
        /// The engine tool follows the pointer in a tool panel; the stand-in does nothing with it.
        /// </summary>
        public void MouseEnteredPanel()
        {
        }

        public void MouseExitedPanel()
        {
        }

        public void MouseDownInPanel(System.Windows.Point position, int modifiers, int buttons)
        {
        }

        public void MouseMovedInPanel(System.Windows.Point position, int modifiers)
        {
        }

        public void MouseUpInPanel(System.Windows.Point position, int modifiers, int buttons)
        {
        }

        /// <summary>
        /// Whether this selection brush adds to or takes from the selection, as the number of the mode.
        /// </summary>
        public int SelectionBrushMode { get; set; }
    }
}
