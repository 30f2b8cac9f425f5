/*
 * Picks a data template for a swatch palette by looking up a resource named after the palette's
 * Type followed by "DataTemplate", searching from the container element; items that are not
 * palettes, or failed lookups, yield null.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Selects the correct data tempalte for the specified palette.
	/// </summary>
	public class PaletteTemplateSelector : DataTemplateSelector
	{
		/// <inheritdoc />
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is SwatchPalette)
			{
				var palette = (SwatchPalette)item;
				// A Type that formats as X looks up the key "XDataTemplate".
				return GetDataTemplate(container as FrameworkElement, string.Format("{0}DataTemplate", palette.Type));
			}

			return null;
		}

		private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
		{
			object resource = null;

			// A missing key, or a container that is not a FrameworkElement, throws here; the
			// exception is swallowed so the result is null.
			try
			{
				if (resourceName != null)
				{
					resource = control.FindResource(resourceName);
				}
			}
			catch (Exception)
			{
			}

			// Also null when the found resource is not a DataTemplate.
			return resource as DataTemplate;
		}
	}
}
