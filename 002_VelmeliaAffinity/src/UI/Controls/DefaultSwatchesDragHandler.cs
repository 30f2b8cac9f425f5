using Velmelia.Windows.DragDrop;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Handler for drag events for drags from swatch control.
	/// </summary>
	public class DefaultSwatchesDragHandler : DefaultDragHandler
	{
		/// <inheritdoc/>
		public override bool IsExternal => true;

		/// <inheritdoc/>
		public override bool IsLiveInsert => false;
	}
}
