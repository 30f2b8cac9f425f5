// Stands in for the native engine: the calls that tool context bars make into the engine's tools.
// The liquify and astro stack tools apply the changes of their session (liquify can also throw
// them away), and the select tool's label reads what is selected. The engine is not here: there
// is no session to end and nothing selected to describe.
namespace Velmelia.Interop.Persona.UserInterface
{
    public abstract partial class LiquifyToolContextBarItems
    {
        public static void Apply()
        {
        }

        private void Cancel()
        {
        }
    }

    public abstract partial class AstroStackToolContextBarItems
    {
        /// <summary>
        /// The engine applies the stacking results to the document.
        /// </summary>
        public static void Apply()
        {
        }
    }

    public partial class SelectToolContextBarItems
    {
        /// <summary>
        /// The engine describes the selection; with nothing selected the label is empty.
        /// </summary>
        private string GetSelectLabelText()
        {
            return string.Empty;
        }
    }
}
