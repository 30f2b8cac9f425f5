/*
 * Turns a bound colour and its colour profiles into a WPF SolidColorBrush, and turns a brush back
 * into an RGBA colour with no profiles.
 */
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.UserInterface;
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Controls
{
	// The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
	using Colour = Velmelia.Interop.Persona.Colours.Colour;

	public class ColourToSolidColorBrushConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// A first value that is not a Colour becomes null here, so Convert yields no brush.
			Colour colour = values[0] as Colour;
			ColourProfiles profiles = values[1] as ColourProfiles;

			if (colour != null)
				return new SolidColorBrush(colour.GetWPFColour(profiles));

			return null;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			SolidColorBrush brush = (SolidColorBrush)value;
			// Byte channels are scaled into 0 to 1, so 255 gives 1.0 and 128 about 0.502; the
			// profiles slot comes back null.
			return new object[] { new ColourRGB(brush.Color.R / 255.0, brush.Color.G / 255.0, brush.Color.B / 255.0, brush.Color.A / 255.0), null };
		}
	}
}
