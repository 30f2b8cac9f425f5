namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One DWG/DXF version choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadVersionTypeItem
    {
        private string m_title;
        private AcadVersionType m_value;

        public AcadVersionTypeItem(string title, AcadVersionType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadVersionType Value
        {
            get { return m_value; }
        }
    }
}
