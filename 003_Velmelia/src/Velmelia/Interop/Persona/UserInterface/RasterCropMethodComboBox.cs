using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface
{
    // Combo box containing method options for raster cropping
    internal class RasterCropMethodComboBox : ComboBoxContextBarItem
    {
        /// <summary>
        /// Same minimum width as the units combo box.
        /// </summary>
        public RasterCropMethodComboBox() : base()
        {
            // The text by default is too wide, as it allows for translation.  Ensure that it isn't so wide by default.
            MinWidth = 111;
        }
    }
}
