// Stands in for the native engine: the half of the place tool sources page that reads the files
// waiting in the place tool into Sources (each model set up through ConfigureModel), and hands a
// row the user expanded or a page the user chose back to the place tool. The engine is not here: no
// file waits to be placed, so Sources stays as it is and a choice reaches no tool.
using System;

namespace Velmelia.Interop.Persona.Data
{
    public partial class PlaceToolSourcesPageDataSource
    {
        protected void Fill()
        {
        }

        protected void OnModelExpandedValueChanged( object sender, EventArgs e )
        {
        }

        protected void OnModelSelectedPageValueChanged( object sender, EventArgs e )
        {
        }
    }
}
