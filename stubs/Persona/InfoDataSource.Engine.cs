// Stands in for the native engine: the info panel's link to the engine, which reports the colours
// under the samplers while the panel is registered and moves a sampler to where a dragged colour
// is found. The engine is not here: registering connects to nothing and a dragged colour moves no
// sampler.

namespace Velmelia.Interop.Persona.Data
{
    public partial class InfoDataSource
    {
        public void Register()
        {
        }

        public void Unregister()
        {
        }

        public void OnDragColour(Velmelia.Interop.Persona.Colours.Colour colour, int index)
        {
        }
    }
}
