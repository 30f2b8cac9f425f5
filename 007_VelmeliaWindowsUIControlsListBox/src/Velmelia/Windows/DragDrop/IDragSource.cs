namespace Velmelia.Windows.DragDrop
{
    public interface IDragSource
    {
        bool CanStartDrag(IDragInfo dragInfo);

        /// <summary>
        /// Fills in the drag's Data and Effects; a drag with no data or no effects does not start.
        /// </summary>
        void StartDrag(IDragInfo dragInfo);

        /// <summary>
        /// True when the drop target must not rearrange its own collection: the data goes elsewhere
        /// (another program, or a data source that makes the move itself).
        /// </summary>
        bool IsExternal { get; }

        /// <summary>
        /// True when the dragged item moves in the list while the mouse moves, not only on the drop.
        /// </summary>
        bool IsLiveInsert { get; }
    }
}
