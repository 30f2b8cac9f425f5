// Stands in for the native engine: the half of the Develop mask page's data source that starts the
// picker with which the user picks the hue range of a mask from the image. The engine is not here,
// so no picker starts and nothing is picked.

namespace Velmelia.Interop.Persona.Data
{
    public partial class DevelopMaskPageDataSource
    {
        public void OnPicker()
        {
        }
    }
}
