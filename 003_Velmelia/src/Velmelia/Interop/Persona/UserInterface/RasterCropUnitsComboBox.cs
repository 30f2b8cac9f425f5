using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface
{
    // Context bar items related to the raster crop tool
    internal class RasterCropUnitsComboBox : ComboBoxContextBarItem
    {
        /// <summary>
        /// Starts at the same narrower width as the method combo box.
        /// </summary>
        public RasterCropUnitsComboBox() : base()
        {
            // The text by default is too wide, as it allows for translation.  Ensure that it isn't so wide by default.
            MinWidth = 111;
        }
    }
}
