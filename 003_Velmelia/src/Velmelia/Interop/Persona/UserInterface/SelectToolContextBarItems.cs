/*
 * Supplies the selection tool's context bar: it names ToolType.Select as its preferred tool and
 * holds handlers its items call.
 */
using Velmelia.Interop.Persona.Commands;
using System;

namespace Velmelia.Interop.Persona.UserInterface
{
	public partial class SelectToolContextBarItems : ContextBarItems
	{
		#region Declaring Context Bar Items

		public override ToolType GetPreferredToolType()
		{
			return ToolType.Select;
		}

		/// <summary>
		/// Rewrites the label's text on every update; sender must be a LabelContextBarItem, or the
		/// cast throws InvalidCastException.
		/// </summary>
		void SelectLabel_Updating(object sender, EventArgs e)
		{
			((LabelContextBarItem)sender).Text = GetSelectLabelText();
		}

		/// <summary>
		/// Returns true for any parameter, null included.
		/// </summary>
		bool CanOpenPatternAsNewDocument(object parameter)
		{
			return true;
		}
		#endregion Declaring Context Bar Items
	}
}
