using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The data entry panel of the stroke width tool's exact widths.
    /// </summary>
    public class StrokeWidthToolDataEntryDialog : DataEntryDialog<StrokeWidthToolDataEntryDataSource>
    {
        private StrokeWidthToolDataEntryDialog(StrokeWidthToolDataEntryDataSource dataSource)
            : base(dataSource)
        {
        }

        public static bool ShowSingleton(StrokeWidthToolDataEntryDataSource dataSource)
        {
            return ShowSingleton(() => new StrokeWidthToolDataEntryDialog(dataSource));
        }
    }
}
