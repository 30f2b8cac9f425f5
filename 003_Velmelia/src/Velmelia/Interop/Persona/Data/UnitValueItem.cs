namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One unit value choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class UnitValueItem
    {
        private string m_title;
        private Velmelia.Interop.Persona.Units.UnitValue m_value;

        public UnitValueItem(string title, Velmelia.Interop.Persona.Units.UnitValue value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual Velmelia.Interop.Persona.Units.UnitValue Value
        {
            get { return m_value; }
        }
    }
}
