namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export dashed line behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadDashedBehaviourTypeItem
    {
        private string m_title;
        private AcadDashedBehaviourType m_value;

        public AcadDashedBehaviourTypeItem(string title, AcadDashedBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadDashedBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
