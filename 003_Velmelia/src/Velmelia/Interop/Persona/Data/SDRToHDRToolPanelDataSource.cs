using System.Runtime.ExceptionServices;
using System.Security;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Provides a Tool Panel for the SDR to HDR effect
    /// </summary>
    public partial class SDRToHDRToolPanelDataSource : EffectToolPanelDataSource
    {
        #region Fields

        private double m_strength;
        #endregion

        #region Properties

        /// <summary>
        /// Strength for SDR to HDR feature
        /// </summary>
        public virtual double Strength
        {
            get => m_strength;
            set
            {
                // Exact double comparison, so setting an identical value triggers neither the
                // effect update nor the notification.
                if (m_strength != value)
                {
                    m_strength = value;
                    // The effect hook runs before PropertyChanged, so the effect is updated before
                    // bindings hear of the new value.
                    OnStrengthChanged();
                    OnPropertyChanged("Strength");
                }
            }
        }
        #endregion
    }
}
