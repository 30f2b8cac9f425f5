/*
 * Code-behind for a font-replacement dialog. The data source goes to the ReflectedLayoutDialog
 * base constructor before the XAML layout is loaded.
 */
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Interaction logic for ReplaceFontControllerDialog.xaml
	/// </summary>
	public partial class ReplaceFontControllerDialog : ReflectedLayoutDialog
	{
		#region Constructors

		public ReplaceFontControllerDialog(ReplaceFontControllerDataSource dataSource) : base(dataSource)
		{
			InitializeComponent();
		}

		#endregion
	}
}
