/*
 * Commands that add the current selection to the swatch palette held by the studio's SwatchPage,
 * either through AddSelectionWithFill or, for the Global variants, through
 * AddSelectionToGlobalWithFill. Each subclass passes a fixed pair of flags: (true, false), (false,
 * true) or (true, true). The base class finds the palette data source through the page service on
 * every access and decides availability from the data source's CanAddToPalette.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.Commands
{
	public class AddToSwatchesCommand : Command
	{
		/// <summary>
		/// Resolves the data source fresh on each read: page service, then the SwatchPage content,
		/// then its sg member's DataSource; returns null when the service is missing or the content
		/// is not a SwatchPage.
		/// </summary>
		public SwatchPaletteDataSource DataSource
		{
			get
			{
				var ps = Application.Current.GetService<Affinity.Services.PageService>();
				if (ps == null)
					return null;

				var s = ps.FindStudioPage<UI.Studio.SwatchPage>();
				var swatchPage = s.Content as UI.Studio.SwatchPage;
				if (swatchPage == null)
					return null;

				return swatchPage.sg.DataSource;
			}
		}

		public override bool CanExecute (object parameter)
		{
			var ps = Application.Current.GetService<Affinity.Services.PageService>();
			// The null-conditional chain makes a missing service or page report the command as
			// unavailable instead of throwing; unlike the DataSource getter, this lookup passes
			// false.
			var s = ps?.FindStudioPage<UI.Studio.SwatchPage>(false);
			var swatchPage = s?.Content as UI.Studio.SwatchPage;

			if (swatchPage == null)
				return false;

			return swatchPage.sg.DataSource.CanAddToPalette();
		}
	}

	public class AddToSwatchesFromBrushInterfaceCommand : AddToSwatchesCommand
	{
		public override void Execute (object parameter)
		{
			DataSource.AddSelectionWithFill(true, false);
		}
	}

	public class AddToSwatchesFromLineInterfaceCommand : AddToSwatchesCommand
	{
		public override void Execute (object parameter)
		{
			DataSource.AddSelectionWithFill(false, true);
		}
	}

	public class AddToSwatchesFromBrushAndLineCommand : AddToSwatchesCommand
	{
		public override void Execute (object parameter)
		{
			DataSource.AddSelectionWithFill(true, true);
		}
	}

	public class AddToSwatchesFromBrushInterfaceAsGlobalCommand : AddToSwatchesCommand
	{
		/// <summary>
		/// The Global variants skip the base check and always report themselves as executable,
		/// whether or not a SwatchPage is present.
		/// </summary>
		public override bool CanExecute (object parameter)
		{
			return true;
		}

		public override void Execute (object parameter)
		{
			DataSource.AddSelectionToGlobalWithFill(true, false);
		}
	}

	public class AddToSwatchesFromLineInterfaceAsGlobalCommand : AddToSwatchesCommand
	{
		public override bool CanExecute (object parameter)
		{
			return true;
		}

		public override void Execute (object parameter)
		{
			DataSource.AddSelectionToGlobalWithFill(false, true);
		}
	}

	public class AddToSwatchesFromBrushAndLineAsGlobalCommand : AddToSwatchesCommand
	{
		public override bool CanExecute (object parameter)
		{
			return true;
		}

		public override void Execute (object parameter)
		{
			DataSource.AddSelectionToGlobalWithFill (true, true);
		}
	}
}
