using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the add noise effect.
    /// </summary>
    public partial class AddNoiseToolPanelDataSource : EffectToolPanelDataSource
    {
        public AddNoiseToolPanelDataSource(bool live) : base(live) { }

        double m_intensity;
        int m_gaussian;
        bool m_mono;
        /// <summary>
        /// Gets or sets the intensity of the noise.
        /// </summary>
        public virtual double Intensity
        {
            get { return m_intensity; }
            set
            {
                // Exact double comparison: setting the same value again raises no change hook and
                // no notification.
                if (m_intensity != value)
                {
                    m_intensity = value;
                    // The specific hook runs before the property notification, so bound listeners
                    // see the state after the hook.
                    OnIntensityChanged();
                    OnPropertyChanged("Intensity");
                }
            }
        }
        /// <summary>
        /// Gets whether the noise is uniform or gaussian.
        /// </summary>
        public virtual int Gaussian
        {
            get { return m_gaussian; }
            set
            {
                // An int rather than a bool, so values other than zero and one are stored without
                // checks.
                if (m_gaussian != value)
                {
                    m_gaussian = value;
                    // Hook first, then the named notification, as with Intensity.
                    OnGaussianChanged();
                    OnPropertyChanged("Gaussian");
                }
            }
        }

        /// <summary>
        /// Gets whether the noise is monochromatic or not.
        /// </summary>
        public virtual bool Mono
        {
            // Single byte marshalling in both directions keeps the native view of this bool at one
            // byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_mono; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Setting the current value again does nothing, so the hook and notification fire
                // only on real changes.
                if (m_mono != value)
                {
                    m_mono = value;
                    OnMonoChanged();
                    OnPropertyChanged("Mono");
                }
            }
        }
    }
}
