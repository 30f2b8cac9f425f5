// Stands in for the native engine: the half of the profile chooser's data source that asks the
// engine's colour management which profile a set of document profiles holds for a colour format.
// The engine is not here: no profile is loaded, so there is none to give.
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ProfileChooserDataSource
    {
        private ColourProfile GetProfileForFormat(RasterFormat format, ColourProfiles profiles)
        {
            return null;
        }
    }
}
