using System.Windows;
using Velmelia.Affinity.Resources.Schemes;

namespace Velmelia.Affinity.UI.DragDrop
{
    /// <summary>
    /// Enumerator for different ways to show insertion arrows. Used by the adorner.
    /// </summary>
    public enum MacroInsertionDragAdornerStyle
    {
        /// <summary>
        /// No insertion arrow
        /// </summary>
        None,

        /// <summary>
        /// Insertion arrow is placed on the left of the dialog.
        /// </summary>
        Left
    }
}
