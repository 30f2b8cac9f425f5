namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export bitmap stroke behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadBitmapStrokeBehaviourTypeItem
    {
        private string m_title;
        private AcadBitmapStrokeBehaviourType m_value;

        public AcadBitmapStrokeBehaviourTypeItem(string title, AcadBitmapStrokeBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadBitmapStrokeBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
