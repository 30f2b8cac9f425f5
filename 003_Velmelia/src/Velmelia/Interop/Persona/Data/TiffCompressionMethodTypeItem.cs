namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One TIFF compression method choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class TiffCompressionMethodTypeItem
    {
        private string m_title;
        private TiffCompressionMethodType m_value;

        public TiffCompressionMethodTypeItem(string title, TiffCompressionMethodType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual TiffCompressionMethodType Value
        {
            get { return m_value; }
        }
    }
}
