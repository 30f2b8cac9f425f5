using System.Windows;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Interaction logic for AddMasterPagesDialog.xaml
	/// </summary>
	public partial class AddMasterPagesDialog: ReflectedLayoutDialog
	{
		/// <summary>Initializes a new instance of the <see cref="AddMasterPagesDialog"/> class.</summary>
		/// <param name="dataSource">The DataSource returned from Studio to bind the controls to.</param>
		public AddMasterPagesDialog( AddMasterPagesDataSource dataSource ) : base( dataSource ) { InitializeComponent(); }
	}
}
