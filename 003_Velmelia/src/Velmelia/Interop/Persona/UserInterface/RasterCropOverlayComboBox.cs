using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface
{
    // Combo box containing overlay options for raster cropping
    internal class RasterCropOverlayComboBox : ComboBoxContextBarItem
    {
        /// <summary>
        /// Slightly wider than the method and units combo boxes, to fit the overlay option names.
        /// </summary>
        public RasterCropOverlayComboBox() : base()
        {
            // The text by default is too wide, as it allows for translation.  Ensure that it isn't so wide by default.
            MinWidth = 118;
        }
    }
}
