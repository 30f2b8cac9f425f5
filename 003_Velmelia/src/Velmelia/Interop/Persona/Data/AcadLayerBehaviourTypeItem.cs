namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export layer behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadLayerBehaviourTypeItem
    {
        private string m_title;
        private AcadLayerBehaviourType m_value;

        public AcadLayerBehaviourTypeItem(string title, AcadLayerBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadLayerBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
