namespace Velmelia.Interop.Persona.Data
{
    public partial class FillToolPanelDataSource
    {
        private bool m_showSplits;

        /// <summary>
        /// Whether the panel shows splits; the fill panel starts without them.
        /// </summary>
        public virtual bool ShowSplits
        {
            get { return m_showSplits; }
            set
            {
                if (m_showSplits != value)
                {
                    m_showSplits = value;
                    OnPropertyChanged("ShowSplits");
                }
            }
        }
    }
}
