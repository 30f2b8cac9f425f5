using System;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
	//
	// Summary:
	//     Converts a null reference, a non-string value or an empty string to an empty string.
	public class EmptyStringConverter : IValueConverter
	{
		//
		// Summary:
		//     Converts a null reference, a non-string value or an empty string to an empty string.
		//
		// Parameters:
		//   value:
		//     The value to convert.
		//
		//   targetType:
		//     Argument not used.
		//
		//   parameter:
		//     Argument not used.
		//
		//   culture:
		//     Argument not used.
		//
		// Returns:
		//     The converted value.
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null value fails the pattern match as well, so null and any non-string type both
			// become an empty string rather than reaching the binding target.
			if (!(value is string text))
			{
				return string.Empty;
			}

			// Only reached with a non-null string, so this branch returns an empty string for an
			// empty input.
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}

			return text;
		}

		//
		// Summary:
		//     Not implemented
		//
		// Parameters:
		//   value:
		//     Not implemented
		//
		//   targetType:
		//     Not implemented
		//
		//   parameter:
		//     Not implemented
		//
		//   culture:
		//     Not implemented
		//
		// Returns:
		//     Not implemented
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The converter is one-way; a two-way binding that writes back through it throws here.
			throw new NotImplementedException();
		}

		public EmptyStringConverter()
		{
		}
	}
}
