namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export overweight line behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadOverweightBehaviourTypeItem
    {
        private string m_title;
        private AcadOverweightBehaviourType m_value;

        public AcadOverweightBehaviourTypeItem(string title, AcadOverweightBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadOverweightBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
