using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The data entry panel of the move tool's exact offsets.
    /// </summary>
    public class MoveDataEntryDialog : DataEntryDialog<MoveDataEntryDataSource>
    {
        private MoveDataEntryDialog(MoveDataEntryDataSource dataSource)
            : base(dataSource)
        {
        }

        public static bool ShowSingleton(MoveDataEntryDataSource dataSource)
        {
            return ShowSingleton(() => new MoveDataEntryDialog(dataSource));
        }
    }
}
