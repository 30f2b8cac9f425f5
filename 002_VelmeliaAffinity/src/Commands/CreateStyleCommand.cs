/*
 * Creates styles from the current selection by handing both the availability check and the
 * execution to the AddStylesFromSelectionCommand of the StylePage's data source, which it looks up
 * by type from the page service; with no StylePage it reports unavailable and does nothing.
 */
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
	public class CreateStyleCommand : Command
	{
		public override bool CanExecute (object parameter)
		{
			var ps = this.GetService<Affinity.Services.PageService>();
			var sp = ps[typeof(UI.Studio.StylePage)] as UI.Studio.StylePage;
			if (sp == null)
				return false;

			return sp.DataSource.AddStylesFromSelectionCommand.CanExecute(null);
		}

		public override void Execute (object parameter)
		{
			var ps = this.GetService<Affinity.Services.PageService>();
			var sp = ps[typeof(UI.Studio.StylePage)] as UI.Studio.StylePage;
			if (sp == null)
				return;

			sp.DataSource.AddStylesFromSelectionCommand.Execute(null);
		}
	}
}
