/*
 * Builds a preferences page around a title-exceptions data source, kept in a field and set as
 * DataContext, and forwards the restart query to it.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
	public partial class PrefTitleExceptionsPage : PreferencesPage
	{
		private TitleExceptionsPreferencesDataSource DataSource;
		
		public PrefTitleExceptionsPage()
		{
			this.InitializeComponent();
			this.DataSource = new TitleExceptionsPreferencesDataSource((IServiceProvider)Application.Current);
			this.DataContext = this.DataSource;
		}
		
		/// <summary>
		/// The data source alone decides whether a restart is needed.
		/// </summary>
		public override bool RequiresRestart() => this.DataSource.RequiresRestart();
	}
}
