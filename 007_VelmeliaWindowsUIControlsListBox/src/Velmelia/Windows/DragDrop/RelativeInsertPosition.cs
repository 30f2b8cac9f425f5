using System;

namespace Velmelia.Windows.DragDrop
{
    /// <summary>
    /// Where the drop falls relative to the item under the mouse.
    /// </summary>
    [Flags]
    public enum RelativeInsertPosition
    {
        None = 0,
        BeforeTargetItem = 1,
        AfterTargetItem = 2,
        TargetItemCenter = 4
    }
}
