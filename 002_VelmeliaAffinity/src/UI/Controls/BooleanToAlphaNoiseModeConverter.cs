/*
 * Converts between a bool and an AlphaNoiseMode for WPF bindings: true gives Noise, and anything
 * else, null included, gives Alpha.
 */
using Velmelia.Interop.Persona;
using System;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Controls
{
	public class BooleanToAlphaNoiseModeConverter : IValueConverter
	{
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return (value is bool v && v ? AlphaNoiseMode.Noise : AlphaNoiseMode.Alpha);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// HasFlag makes any value carrying the Noise bit read back as true.
			return (value is AlphaNoiseMode v && v.HasFlag(AlphaNoiseMode.Noise));
		}
	}
}
