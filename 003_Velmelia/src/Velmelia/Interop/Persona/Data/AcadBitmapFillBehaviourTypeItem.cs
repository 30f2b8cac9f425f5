namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One CAD export bitmap fill behaviour choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class AcadBitmapFillBehaviourTypeItem
    {
        private string m_title;
        private AcadBitmapFillBehaviourType m_value;

        public AcadBitmapFillBehaviourTypeItem(string title, AcadBitmapFillBehaviourType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual AcadBitmapFillBehaviourType Value
        {
            get { return m_value; }
        }
    }
}
