// Stands in for the native engine: the half of the table of contents page that reads the document's
// text styles into the table of styles to include, and hands an edited entry back to the engine's
// table of contents. The engine is not here: no style is read and an edit reaches no table.
using System;

namespace Velmelia.Interop.Persona.Data
{
    public partial class TocPageDataSource
    {
        protected void UpdateForToc()
        {
        }

        protected void OnTextStyleChanged(object sender, EventArgs e)
        {
        }
    }
}
