namespace Velmelia.Interop.Persona.Units
{
    /// <summary>
    /// Carries the resolution at which a document's lengths convert to and from pixels.
    /// </summary>
    public class UnitValueConverter
    {
        /// <summary>
        /// The resolution used when no document gives one.
        /// </summary>
        public const double DefaultDpi = 72.0;

        private double m_dpi = DefaultDpi;

        public UnitValueConverter()
        {
        }

        public UnitValueConverter(double dpi)
        {
            m_dpi = dpi;
        }

        /// <summary>
        /// Pixels per inch.
        /// </summary>
        public double Dpi
        {
            get { return m_dpi; }
            set { m_dpi = value; }
        }
    }
}
