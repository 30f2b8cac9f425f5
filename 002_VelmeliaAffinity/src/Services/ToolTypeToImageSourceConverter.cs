using System;
using System.Windows.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
	/// <summary>
	/// Maps brush tool types to icon resource paths for binding. Any other tool type yields an
	/// empty string, not null.
	/// </summary>
	class ToolTypeToImageSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string resource = "";
			// The value must be a boxed ToolType. A null value or any other type throws when
			// unboxed here.
			switch ((ToolType)value)
			{
				case ToolType.BrushTool:
					resource = "tools/brushtool"; break;
				case ToolType.GenerativePixelTool:
					resource = "tools/pixeltool"; break;
				case ToolType.EraseBrushTool:
					resource = "tools/erasebrushtool"; break;
				case ToolType.ColorReplacementBrushTool:
					resource = "tools/colourreplacementbrush"; break;
				case ToolType.PaintMixingTool:
					resource = "tools/paintmixertool"; break;
				case ToolType.BackgroundEraseBrushTool:
					resource = "tools/backgrounderasebrushtool"; break;
				case ToolType.DodgeBrushTool:
					resource = "tools/dodgebrushtool"; break;
				case ToolType.BurnBrushTool:
					resource = "tools/burnbrushtool"; break;
				case ToolType.SpongeBrushTool:
					resource = "tools/spongebrushtool"; break;
				case ToolType.SharpenBrushTool:
					resource = "tools/sharpenbrushtool"; break;
				case ToolType.SmudgeBrushTool:
					resource = "tools/smudgebrushtool"; break;
				case ToolType.BlurBrushTool:
					resource = "tools/blurbrushtool"; break;
				case ToolType.MedianBrushTool:
					resource = "tools/medianbrushtool"; break;
				case ToolType.CloneTool:
					resource = "tools/clonetool"; break;
				case ToolType.HealBrushTool:
					resource = "tools/healingbrushtool"; break;
				case ToolType.InpaintingBrushTool:
					resource = "tools/inpaintingbrushtool"; break;
				case ToolType.UndoHistoryBrushTool:
					resource = "tools/undobrushtool"; break;
			}
			return resource;
		}

		/// <summary>
		/// One-way only. Bindings that try to write back will throw.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
