namespace Velmelia.Windows.DragDrop
{
    public interface IDropTarget
    {
        bool CanAcceptDropInfo(IDropInfo dropInfo);

        /// <summary>
        /// Sets the Effects (None refuses the drop) and the DropTargetAdorner to show.
        /// </summary>
        void DragOver(IDropInfo dropInfo);

        /// <summary>
        /// Takes the data; returns the index it was inserted at, or -1.
        /// </summary>
        int Drop(IDropInfo dropInfo);

        void DragEnter(IDropInfo dropInfo, IDragSource dragSource);

        void DragLeave(IDropInfo dropInfo, IDragSource dragSource);
    }
}
