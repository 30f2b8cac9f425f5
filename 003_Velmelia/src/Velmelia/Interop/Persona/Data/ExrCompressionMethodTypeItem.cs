namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One EXR compression method choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class ExrCompressionMethodTypeItem
    {
        private string m_title;
        private ExrCompressionMethodType m_value;

        public ExrCompressionMethodTypeItem(string title, ExrCompressionMethodType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual ExrCompressionMethodType Value
        {
            get { return m_value; }
        }
    }
}
