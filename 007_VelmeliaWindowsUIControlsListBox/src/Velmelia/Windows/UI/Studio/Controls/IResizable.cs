namespace Velmelia.Windows.UI.Studio.Controls
{
    /// <summary>
    /// Defines a control that can be resized.
    /// </summary>
    public interface IResizable
    {
        /// <summary>
        /// Update the bounds of the control by the given deltas.
        /// </summary>
        /// <param name="leftDelta">The change to the left-most position of the control.</param>
        /// <param name="topDelta">The change to the top-most position of the control.</param>
        /// <param name="widthDelta">The change to the width of the control.</param>
        /// <param name="heightDelta">The change to the height of the control.</param>
        void UpdateBounds(double leftDelta, double topDelta, double widthDelta, double heightDelta);
    }
}
