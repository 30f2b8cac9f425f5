/*
 * Builds a two-colour RGB raster bitmap for a multi-binding. The converter parameter and the first
 * bound value are each read as a packed ARGB integer and split into channels scaled to 0..1. Both
 * colours are stored with the colour profile taken from the second bound value, the parameter's
 * colour first and the bound value's second.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    public class BitmapConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var currentValue = System.Convert.ToInt32(values[0]);
            var currentRefValue = System.Convert.ToInt32(parameter);
            // Yields null when the second bound value is not a ColourProfiles.
            var colourProfile = values[1] as Interop.Persona.UserInterface.ColourProfiles;

            var rasterDataList = new List<Interop.Persona.UserInterface.RasterColour>();
            
            var refRasterColour = new Interop.Persona.UserInterface.RasterColour
            {
                x1 = GetR(currentRefValue),
                x2 = GetG(currentRefValue),
                x3 = GetB(currentRefValue),
                x4 = GetA(currentRefValue)
            };
            rasterDataList.Add(refRasterColour);

            var rasterColour = new Interop.Persona.UserInterface.RasterColour
            {
                x1 = GetR(currentValue),
                x2 = GetG(currentValue),
                x3 = GetB(currentValue),
                x4 = GetA(currentValue)
            };
            rasterDataList.Add(rasterColour);

            var rasterData = new Interop.Persona.UserInterface.ColoursRasterBitmap(colourProfile,
                rasterDataList, Interop.Persona.UserInterface.ColoursRasterBitmap.ColourSpace.RGB);
            return rasterData;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        double GetA(int colour)
        {
            // The mask drops the bits that the shift copies from the sign, so a negative int
            // (alpha above 0x7F) still gives a value in 0..1; for example, 0xFF336699 gives A 1.0,
            // R 0.2, G 0.4 and B 0.6.
            return ((colour >> 24) & 0xFF) / 255.0;
        }

        double GetR(int colour)
        {
            return ((colour >> 16) & 0xFF) / 255.0;
        }

        double GetG(int colour)
        {
            return ((colour >> 8) & 0xFF) / 255.0;
        }

        double GetB(int colour)
        {
            return ((colour >> 0) & 0xFF) / 255.0;
        }
    }
}
