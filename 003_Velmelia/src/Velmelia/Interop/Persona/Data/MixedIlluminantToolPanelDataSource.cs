using System.Runtime.ExceptionServices;
using System.Security;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Provides a Tool Panel for the mixed illuminant effect
    /// </summary>
    public partial class MixedIlluminantToolPanelDataSource : EffectToolPanelDataSource
    {
        #region Fields

        private double m_strength;
        private double m_temperature;
        private bool m_preserveWhiteBalance;
        #endregion

        #region Properties

        /// <summary>
        /// Strength of the mixed illuminant effect.
        /// </summary>
        public virtual double Strength
        {
            get => m_strength;
            set
            {
                // Exact double comparison. A repeated value leaves both the effect and the
                // bindings untouched.
                if (m_strength != value)
                {
                    m_strength = value;
                    // Each setting has its own hook, called before PropertyChanged, so the effect
                    // is updated before bindings see the new value.
                    OnStrengthChanged();
                    OnPropertyChanged("Strength");
                }
            }
        }

        /// <summary>
        /// Target temperature for the mixed illuminant effect.
        /// </summary>
        public virtual double Temperature
        {
            get => m_temperature;
            set
            {
                // Exact double comparison. A repeated temperature leaves both the effect and the
                // bindings untouched.
                if (m_temperature != value)
                {
                    m_temperature = value;
                    OnTemperatureChanged();
                    OnPropertyChanged("Temperature");
                }
            }
        }
        
        /// <summary>
        /// Preserve white balance for the mixed illuminant effect.
        /// </summary>
        public virtual bool PreserveWhiteBalance
        {
            get => m_preserveWhiteBalance;
            set
            {
                // Re-setting the same flag raises neither the hook nor the notification.
                if (m_preserveWhiteBalance != value)
                {
                    m_preserveWhiteBalance = value;
                    // The hook runs before PropertyChanged, matching the order used for Strength
                    // and Temperature.
                    OnPreserveWhiteBalanceChanged();
                    OnPropertyChanged("PreserveWhiteBalance");
                }
            }
        }
        #endregion
    }
}
