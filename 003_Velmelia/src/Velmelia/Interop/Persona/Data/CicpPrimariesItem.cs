namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CICP colour primaries choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class CicpPrimariesItem
    {
        private string m_title;
        private CicpPrimaries m_value;

        public CicpPrimariesItem(string title, CicpPrimaries value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual CicpPrimaries Value
        {
            get { return m_value; }
        }
    }
}
