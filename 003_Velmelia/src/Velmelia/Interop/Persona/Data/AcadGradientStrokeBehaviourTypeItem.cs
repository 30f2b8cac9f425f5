namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export gradient stroke behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadGradientStrokeBehaviourTypeItem
    {
        private string m_title;
        private AcadGradientStrokeBehaviourType m_value;

        public AcadGradientStrokeBehaviourTypeItem(string title, AcadGradientStrokeBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadGradientStrokeBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
