/*
 * Holds the rasterise dialog's choices: whether layer effects are kept, and which resample method
 * is picked. It also holds two flags that turn each of those options on or off. Each setter stores
 * the value and raises a property change only when the value differs from the stored one. The
 * model has no constructor, so all four fields start at false or 0.
 */
namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Model for rasterise dialog.
    /// </summary>
    public class RasteriseDialogModel : Velmelia.Windows.NotifyPropertyChanged
    {
        #region Public properties

        /// <summary>
        /// Set when layer effects are preserved.
        /// </summary>
        public bool PreserveLayerEffects
        {
            get 
            {
                return m_preserveLayerEffects;
            }
            set
            {
                // Comparing first means that writing the current value again raises no change
                // event.
                if (m_preserveLayerEffects != value)
                {
                    m_preserveLayerEffects = value;
                    OnPropertyChanged("PreserveLayerEffects");
                }
            }
        }

        /// <summary>
        /// Sets choice of resample method.
        /// </summary>
        public int ResampleChoice
        {
            get
            {
                return m_resampleChoice;
            }
            set
            {
                if (m_resampleChoice != value)
                {
                    m_resampleChoice = value;
                    OnPropertyChanged("ResampleChoice");
                }
            }
        }

        /// <summary>
        /// Enables preserve layer effects.
        /// </summary>
        public bool PreserveLayerEffectsEnabled
        {
            get
            {
                return m_LayerFXEnabled;
            }
            set
            {
                if (m_LayerFXEnabled != value)
                {
                    m_LayerFXEnabled = value;
                    // The name passed here is the property name, PreserveLayerEffectsEnabled, not
                    // the field name m_LayerFXEnabled. Listeners match on the property name.
                    OnPropertyChanged("PreserveLayerEffectsEnabled");
                }
            }
        }

        /// <summary>
        /// Enables resample method.
        /// </summary>
        public bool ResamplingEnabled
        {
            get
            {
                return m_ResamplingEnabled;
            }
            set
            {
                if(m_ResamplingEnabled!=value)
                {
                    m_ResamplingEnabled = value;
                    OnPropertyChanged("ResamplingEnabled");
                }
            }
        }
        #endregion
        #region Member variables

        bool m_preserveLayerEffects;
        /// <summary>
        /// This is a plain index, and nothing here limits its range.
        /// </summary>
        int m_resampleChoice;
        bool m_LayerFXEnabled;
        bool m_ResamplingEnabled;
        #endregion
    }
}
