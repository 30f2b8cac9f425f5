namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the info panel: the colour samplers it shows, one of which is selected
    /// when its format menu opens. The panel registers with the engine while it is visible.
    /// </summary>
    public partial class InfoDataSource : DataSource
    {
        private InfoSamplerDataSource m_selectedSampler;

        public InfoDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public virtual InfoSamplerDataSource SelectedSampler
        {
            get { return m_selectedSampler; }
            set
            {
                if (m_selectedSampler != value)
                {
                    m_selectedSampler = value;
                    OnPropertyChanged("SelectedSampler");
                }
            }
        }
    }
}
