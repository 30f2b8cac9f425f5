namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One preservation strategy choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class PreservationStrategyItem
    {
        private string m_title;
        private PreservationStrategy m_value;

        public PreservationStrategyItem(string title, PreservationStrategy value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual PreservationStrategy Value
        {
            get { return m_value; }
        }
    }
}
