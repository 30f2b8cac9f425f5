// Stands in for the native engine: the calls that tool context bars make into the engine's tools.
// The liquify tools apply or throw away the changes of their session, and the select tool's label
// reads what is selected. The engine is not here: there is no liquify session to end and nothing
// selected to describe.
namespace Velmelia.Interop.Persona.UserInterface
{
    public abstract partial class LiquifyToolContextBarItems
    {
        private void Apply()
        {
        }

        private void Cancel()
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
