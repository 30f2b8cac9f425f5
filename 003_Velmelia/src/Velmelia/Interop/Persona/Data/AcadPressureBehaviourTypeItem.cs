namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export pressure behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadPressureBehaviourTypeItem
    {
        private string m_title;
        private AcadPressureBehaviourType m_value;

        public AcadPressureBehaviourTypeItem(string title, AcadPressureBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadPressureBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
