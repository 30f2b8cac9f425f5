using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
	/// <summary>
	/// Text box used for searching that swallows the Return key
	/// </summary>
	public class PrefSearchText : TextBox
	{
		/// <summary>
		/// Marking Return as handled in the preview pass stops the text box, and any parent
		/// listening to KeyDown, from acting on Enter.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			if(e.Key == Key.Return)
			{
				e.Handled = true;
				return;
			}
			base.OnPreviewKeyDown(e);
		}
	}
}
