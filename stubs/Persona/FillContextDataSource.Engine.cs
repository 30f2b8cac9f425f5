// Stands in for the native engine: the half of the fill context data source that hands an edited
// colour to the fill or line of the selection in the document (as a preview while the edit goes
// on, for good when it ends, and taking the preview back when it is cancelled). The engine is not
// here: the document is left as it is.

using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona.Data
{
    public partial class FillContextDataSource
    {
        private void ApplyToContext(Colour colour, bool intensity, bool isFinal, bool isCancelled)
        {
        }
    }
}
