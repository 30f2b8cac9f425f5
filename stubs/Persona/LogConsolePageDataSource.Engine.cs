// Stands in for the native engine: the log console page attaches a view of the engine's log
// history, which then reports the rows it drops from the top and appends at the end
// (OnHistoryChanged), and has the view show only the entries at or above a level whose message
// holds a text. The engine is not here: there is no log history to attach or filter, so the page
// shows no row.

namespace Velmelia.Interop.Persona.Data
{
    public partial class LogConsolePageDataSource
    {
        private void AttachHistory()
        {
        }

        public void SetFilter(int minimumLevel, string messageQuery)
        {
        }
    }
}
