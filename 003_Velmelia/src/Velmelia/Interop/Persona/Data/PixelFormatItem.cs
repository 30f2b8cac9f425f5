namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One pixel format choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class PixelFormatItem
    {
        private string m_title;
        private RasterFormat m_value;

        public PixelFormatItem(string title, RasterFormat value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual RasterFormat Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// The format the item stands for, as Find compares it.
        /// </summary>
        public RasterFormat Get()
        {
            return m_value;
        }
    }
}
