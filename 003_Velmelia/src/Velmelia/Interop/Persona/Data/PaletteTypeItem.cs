namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One palette type choice of a values provider: the title shown in the list and the value it stands for.
    /// </summary>
    public class PaletteTypeItem
    {
        private string m_title;
        private ExportPaletteType m_value;

        public PaletteTypeItem(string title, ExportPaletteType value)
        {
            m_title = title;
            m_value = value;
        }

        public virtual string Title
        {
            get { return m_title; }
        }

        public virtual ExportPaletteType Value
        {
            get { return m_value; }
        }
    }
}
