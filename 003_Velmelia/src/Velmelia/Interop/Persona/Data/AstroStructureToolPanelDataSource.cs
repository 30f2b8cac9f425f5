/*
 * Holds the Astro Structure panel's three Double settings, Strength, Smoothing and Contrast, each
 * in a private field that starts at 0.0. Each setter skips a value equal to the stored one.
 * Otherwise it stores the value, runs its On...Changed hook and then raises OnPropertyChanged with
 * the property name.
 */
using System;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Astro Structure
    /// </summary>
    public partial class AstroStructureToolPanelDataSource : EffectToolPanelDataSource
    {
        public AstroStructureToolPanelDataSource(bool live) : base(live) { }

        private Double m_strength;
        /// <summary>
        /// strength - How much structure to put in - stronger values may cause star rings and noise
        /// </summary>
        public virtual Double Strength
        {
            get { return m_strength; }
            set
            {
                // Setting 1.0 twice triggers one hook call and one notification, while NaN always
                // counts as a change because it never equals itself.
                if (value != m_strength)
                {
                    m_strength = value;
                    OnStrengthChanged();
                    OnPropertyChanged("Strength");
                }
            }
        }
        
        private Double m_smoothing;
        /// <summary>
        /// smoothing - Higher values will remove more noise
        /// </summary>
        public virtual Double Smoothing
        {
            get { return m_smoothing; }
            set
            {
                if (value != m_smoothing)
                {
                    m_smoothing = value;
                    OnSmoothingChanged();
                    OnPropertyChanged("Smoothing");
                }
            }
        }
        
        private Double m_contrast;
        /// <summary>
        /// Contrast has no doc comment but follows the same compare, store, hook, notify order as
        /// the other two properties.
        /// </summary>
        public virtual Double Contrast
        {
            get { return m_contrast; }
            set
            {
                if (value != m_contrast)
                {
                    m_contrast = value;
                    OnContrastChanged();
                    OnPropertyChanged("Contrast");
                }
            }
        }
        
    }
}
