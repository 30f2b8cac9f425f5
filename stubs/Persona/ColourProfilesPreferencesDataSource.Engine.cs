// Stands in for the native engine: the list of ICC colour profiles that the engine's colour
// management holds for a raster format. The engine is not here: it holds no profile, so each
// list is empty.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ColourProfilesPreferencesDataSource
    {
        private List<ColourProfile> GetICCProfileItemsForFormat(Raster.Format format)
        {
            return new List<ColourProfile>();
        }
    }
}
