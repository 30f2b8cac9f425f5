namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One resampler choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class ResamplerItem
    {
        private string m_title;
        private ResamplerType m_value;

        public ResamplerItem(string title, ResamplerType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual ResamplerType Value
        {
            get { return m_value; }
        }
    }
}
