namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One rasterise policy choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class RasterisePolicyTypeItem
    {
        private string m_title;
        private RasterisePolicyType m_value;

        public RasterisePolicyTypeItem(string title, RasterisePolicyType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual RasterisePolicyType Value
        {
            get { return m_value; }
        }
    }
}
