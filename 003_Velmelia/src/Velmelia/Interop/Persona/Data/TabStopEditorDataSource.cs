
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the tab stop editor: one stop of a paragraph's tab stops, named by its index in the
    /// sink that holds them. An editor made without a sink edits no stop.
    /// </summary>
    public class TabStopEditorDataSource : DataSource
    {
        private readonly TabStopsSink m_sink;
        private readonly int m_index;

        public TabStopEditorDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : this(serviceProvider, null, -1)
        {
        }

        public TabStopEditorDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider, TabStopsSink sink, int index)
            : base(serviceProvider)
        {
            m_sink = sink;
            m_index = index;
        }

        /// <summary>
        /// Deletes the edited stop from its sink.
        /// </summary>
        public void DeleteCurrent()
        {
            if (m_sink != null)
            {
                m_sink.DeleteTabStop(m_index);
            }
        }
    }
}
