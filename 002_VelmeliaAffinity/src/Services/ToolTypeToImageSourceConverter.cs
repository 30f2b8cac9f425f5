/*
 * Turns a tool type into a resource path string for raster brush tools, as a one-way WPF value
 * converter. Tool types without a case return the initial value unchanged.
 */
using System;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
	class ToolTypeToImageSourceConverter : IValueConverter
	{
		/// <summary>
		/// value must be a boxed ToolType. A null or any other type fails at the cast below with an
		/// exception instead of returning a default. targetType, parameter and culture are ignored.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string resource = "";
			// Paths are not built from enum names: for example, RasterCloneBrush yields
			// "tools/clonetool". Each new brush therefore needs its own case.
			switch ((ToolType)value)
			{
				case ToolType.RasterPaintBrush:
					resource = "tools/brushtool"; break;
				case ToolType.GenerativePixelTool:
					resource = "tools/pixeltool"; break;
				case ToolType.RasterEraseBrush:
					resource = "tools/erasebrushtool"; break;
				case ToolType.RasterColourReplacementBrush:
					resource = "tools/colourreplacementbrush"; break;
				case ToolType.RasterPaintMixerBrush:
					resource = "tools/paintmixertool"; break;
				case ToolType.RasterBackgroundEraseBrush:
					resource = "tools/backgrounderasebrushtool"; break;
				case ToolType.RasterDodgeBrush:
					resource = "tools/dodgebrushtool"; break;
				case ToolType.RasterBurnBrush:
					resource = "tools/burnbrushtool"; break;
				case ToolType.RasterSpongeBrush:
					resource = "tools/spongebrushtool"; break;
				case ToolType.RasterSharpenBrush:
					resource = "tools/sharpenbrushtool"; break;
				case ToolType.RasterSmudgeBrush:
					resource = "tools/smudgebrushtool"; break;
				case ToolType.RasterBlurBrush:
					resource = "tools/blurbrushtool"; break;
				case ToolType.RasterMedianBrush:
					resource = "tools/medianbrushtool"; break;
				case ToolType.RasterCloneBrush:
					resource = "tools/clonetool"; break;
				case ToolType.RasterHealingBrush:
					resource = "tools/healingbrushtool"; break;
				case ToolType.RasterInpaintingBrush:
					resource = "tools/inpaintingbrushtool"; break;
				case ToolType.RasterUndoBrush:
					resource = "tools/undobrushtool"; break;
			}
			return resource;
		}

		/// <summary>
		/// Throws on every call, so bindings that use this converter must not push values back to
		/// their source.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
