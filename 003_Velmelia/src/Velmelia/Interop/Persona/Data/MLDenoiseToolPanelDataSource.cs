using System.Runtime.ExceptionServices;
using System.Security;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Provides a Tool Panel for the denoise effect
    /// </summary>
    public partial class MLDenoiseToolPanelDataSource : EffectToolPanelDataSource
    {
        #region Fields

        private double m_lumaStrength;
        private double m_chromaStrength;
        #endregion

        #region Properties

        /// <summary>
        /// Luma strength for AI denoise feature
        /// </summary>
        public virtual double LumaStrength
        {
            get => m_lumaStrength;
            set
            {
                // Exact double comparison. A repeated value leaves both the effect and the
                // bindings untouched.
                if (m_lumaStrength != value)
                {
                    m_lumaStrength = value;
                    // Luma and chroma each have their own hook, so changing one does not call the
                    // other's handler.
                    OnLumaStrengthChanged();
                    OnPropertyChanged("LumaStrength");
                }
            }
        }

        /// <summary>
        /// Colour strength for AI denoise feature
        /// </summary>
        public virtual double ChromaStrength
        {
            get => m_chromaStrength;
            set
            {
                // Exact double comparison. A repeated value leaves both the effect and the
                // bindings untouched.
                if (m_chromaStrength != value)
                {
                    m_chromaStrength = value;
                    // The effect hook runs before PropertyChanged, so the effect is updated before
                    // bindings hear of the new value.
                    OnChromaStrengthChanged();
                    OnPropertyChanged("ChromaStrength");
                }
            }
        }
        #endregion
    }
}
