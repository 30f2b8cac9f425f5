// Stands in for the native engine: the half of the create palette from image dialog's data source
// that has the engine load a dropped image and take its colours into a new palette. The engine is
// not here: no image is loaded and no palette made.

namespace Velmelia.Interop.Persona.Data
{
    public partial class CreatePaletteFromImageDataSource
    {
        public void OnDropImage(string fileName)
        {
        }

        public void OnApply()
        {
        }
    }
}
