namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// The size of the thumbnail that a thumbnail button shows.
    /// </summary>
    public enum ThumbnailSizeType
    {
        Small,
        Large
    }
}
