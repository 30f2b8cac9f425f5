using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Dialogs.NewDocument
{
	/// <summary>
	/// Converter that underlines non-empty strings.
	/// </summary>
	public sealed class StringToUnderlineConverter : IValueConverter
	{
		#region IValueConverter Members

		/// <summary>
		///    Convert a string value into an underline text decoration based on <paramref name="value"/>.
		/// </summary>
		/// <param name="value">
		///    Value to test; only a non-empty string produces an underline.
		/// </param>
		/// <param name="targetType">Unused.</param>
		/// <param name="parameter">Unused.</param>
		/// <param name="culture">Unused.</param>
		/// <returns>
		///    The underline text decoration if <paramref name="value"/> is a non-empty string;
		///    null otherwise.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The "as" cast turns a non-string value into null, which is then treated like an
			// empty string.
			var s = value as string;

			// Returning null leaves the text with no decoration rather than an empty decoration
			// set.
			if (string.IsNullOrEmpty(s))
				return null;

			return TextDecorations.Underline;
		}

		/// <summary>
		///    Unused.
		/// </summary>
		/// <remarks>
		///    This method is not implemented as the converter runs in one direction only.
		/// </remarks>
		/// <param name="value">Unused.</param>
		/// <param name="targetType">Unused.</param>
		/// <param name="parameter">Unused.</param>
		/// <param name="culture">Unused.</param>
		/// <returns>Always throws the not implemented exception.</returns>
		/// <exception cref="NotImplementedException">Always thrown.</exception>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion IValueConverter
	}
}
