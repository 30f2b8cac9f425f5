namespace Velmelia.Interop.Persona.Data
{
    public partial class DevelopHueRangeMaskModel
    {
        /// <summary>
        /// The mask page's data source that owns this model; the picker is handed over to it.
        /// </summary>
        readonly DevelopMaskPageDataSource m_owner;

        public DevelopHueRangeMaskModel(DevelopMaskPageDataSource owner)
        {
            m_owner = owner;
        }
    }
}
