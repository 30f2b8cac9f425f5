using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The data entry panel of the shape tool's exact position and size.
    /// </summary>
    public class ShapeDataEntryDialog : DataEntryDialog<ShapeDataEntryDataSource>
    {
        private ShapeDataEntryDialog(ShapeDataEntryDataSource dataSource)
            : base(dataSource)
        {
        }

        public static bool ShowSingleton(ShapeDataEntryDataSource dataSource)
        {
            return ShowSingleton(() => new ShapeDataEntryDialog(dataSource));
        }
    }
}
