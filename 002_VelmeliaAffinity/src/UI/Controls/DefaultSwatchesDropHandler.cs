using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop;
using System.Windows;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Handler for drop events for drops in swatch control.
	/// </summary>
	public class DefaultSwatchesDropHandler : DefaultDropHandler
	{
		private SwatchesView m_owner;

		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultSwatchesDropHandler"/> class.
		/// </summary>
		/// <param name="owner">The control that owns the drop handler.</param>
		public DefaultSwatchesDropHandler(SwatchesView owner)
		{
			m_owner = owner;
		}

		/// <inheritdoc/>
		public override int Drop(IDropInfo dropInfo)
		{
			if (dropInfo.DragInfo != null)
			{
				var swatch = dropInfo.DragInfo.SourceItem as SwatchPaletteItem;
				if (swatch != null)
				{
					// An internal drag carries the swatch as the source item; the side of the
					// target follows the insert position, and any other side counts as after.
					m_owner.DataSource.Drop((SwatchPaletteItem)dropInfo.TargetItem, swatch, dropInfo.InsertPosition == RelativeInsertPosition.BeforeTargetItem);
				}
			}
			else
			{
				// With no drag info the data came from outside the control, so only fill data is
				// taken and anything else is ignored.
				var fills = dropInfo.Data as FillDataSource;
				if (fills != null)
				{
					m_owner.DataSource.Drop((SwatchPaletteItem)dropInfo.TargetItem, fills, dropInfo.InsertPosition == RelativeInsertPosition.BeforeTargetItem);
				}
			}

			// Just say not handled, so we don't do the deletion of the old item.
			return -1;
		}

		/// <inheritdoc/>
		public override void DragOver(IDropInfo dropInfo)
		{
			dropInfo.DropTargetAdorner = typeof(SwatchesDropTargetAdorner);

			// Set effects, dropping files results in copying instead of moving.
			var dropEffect = DragDropEffects.Move;
			var data = dropInfo.Data as System.Windows.DataObject;
			// File drops show a copy effect; every other drag shows a move.
			if (data is System.Windows.DataObject && (dropInfo.Data as System.Windows.DataObject).GetDataPresent(DataFormats.FileDrop))
			{
				dropEffect = DragDropEffects.Copy;
			}

			// External drags have no drag info, so the effect is set only where there is one.
			if (dropInfo.DragInfo != null)
			{
				dropInfo.DragInfo.Effects = dropEffect;
			}

			dropInfo.Effects = dropEffect;

			dropInfo.NotHandled = false;
		}

		/// <inheritdoc/>
		public override bool CanAcceptDropInfo(IDropInfo dropInfo)
		{
			// Drops are accepted only into a palette that can be edited; any other data or target
			// collection is refused.
			if (dropInfo.Data is FillDataSource || dropInfo.Data is SwatchPaletteItem)
			{
				SwatchPalette palette = dropInfo.TargetCollection as SwatchPalette;
				if (palette != null)
				{
					return palette.CanEdit;
				}
			}

			return false;
		}
	}
}
