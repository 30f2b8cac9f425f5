namespace Velmelia.Affinity.UI.Studio.Pages
{
    /// <summary>
    /// The size of the spread thumbnails on the pages page, kept in the application settings as
    /// its number. None (0, the settings' default) means no size has been chosen yet.
    /// </summary>
    public enum CellSize
    {
        None,
        Small,
        Medium,
        Large
    }
}
