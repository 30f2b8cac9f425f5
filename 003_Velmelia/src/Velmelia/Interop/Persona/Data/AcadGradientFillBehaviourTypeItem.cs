namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export gradient fill behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadGradientFillBehaviourTypeItem
    {
        private string m_title;
        private AcadGradientFillBehaviourType m_value;

        public AcadGradientFillBehaviourTypeItem(string title, AcadGradientFillBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadGradientFillBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
