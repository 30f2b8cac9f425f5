namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The root of a docking area: it holds the shelves docked in a site.
    /// </summary>
    public class StudioDockRoot : StudioGroup
    {
        /// <summary>A new dock root that fills its site.</summary>
        public static StudioDockRoot Create()
        {
            return new StudioDockRoot
            {
                DockedWidth = new SplitterLength(1, SplitterUnitType.Fill),
                DockedHeight = new SplitterLength(1, SplitterUnitType.Fill)
            };
        }
    }
}
