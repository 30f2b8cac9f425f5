using System;
using System.Collections;
using System.Globalization;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Tells visibility controls whether an item has child nodes or not
	/// </summary>
	public class HasItemsConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is IList list)
			{
				// Display if we have at least one child
				return list.Count > 0;
			}

			return false;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// One-way only; bindings must not write back through this converter.
			throw new NotSupportedException();
		}
	}
}
