/*
 * Holds the five noise reduction settings of an effect tool panel as doubles. Each is exposed
 * through a virtual property whose setter stores the value, runs that property's own change hook
 * and then raises a property-changed notification. The live flag goes unchanged to the base class.
 */
using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    ///     Data source backing the noise reduction effect tool panel.
    /// </summary>
    public partial class NoiseReductionToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The live flag is passed straight to EffectToolPanelDataSource, and this class keeps no
        /// copy of it.
        /// </summary>
        public NoiseReductionToolPanelDataSource(bool live) : base(live) { }

        /// <summary>
        /// Backing fields start at 0.0 and are written only by their property setters.
        /// </summary>
        private double m_luminance;
        private double m_luminanceDetail;
        private double m_luminanceContribution;
        private double m_colours;
        private double m_coloursContribution;

        public virtual double Luminance
        {
            get
            {
                return this.m_luminance;
            }
            set
            {
                // object.Equals boxes both doubles and uses Double.Equals. Assigning the current
                // value therefore does nothing, and NaN counts as equal to NaN, so a second NaN
                // raises no events either.
                if (!object.Equals(this.m_luminance, value))
                {
                    this.m_luminance = value;
                    // The hook runs after the field is updated, so it reads the new value, and
                    // before listeners are told of the change.
                    this.OnLuminanceChanged();
                    this.OnPropertyChanged("Luminance");
                }
            }
        }

        public virtual double LuminanceDetail
        {
            get
            {
                return this.m_luminanceDetail;
            }
            set
            {
                // Same guard as Luminance: only a real change reaches the hook and the
                // notification.
                if (!object.Equals(this.m_luminanceDetail, value))
                {
                    this.m_luminanceDetail = value;
                    this.OnLuminanceDetailChanged();
                    this.OnPropertyChanged("LuminanceDetail");
                }
            }
        }

        public virtual double LuminanceContribution
        {
            get
            {
                return this.m_luminanceContribution;
            }
            set
            {
                // Unchanged values are ignored here too, with the hook running before the
                // notification.
                if (!object.Equals(this.m_luminanceContribution, value))
                {
                    this.m_luminanceContribution = value;
                    this.OnLuminanceContributionChanged();
                    this.OnPropertyChanged("LuminanceContribution");
                }
            }
        }

        public virtual double Colours
        {
            get
            {
                return this.m_colours;
            }
            set
            {
                // Same equality guard and hook-then-notify order as the luminance properties.
                if (!object.Equals(this.m_colours, value))
                {
                    this.m_colours = value;
                    this.OnColoursChanged();
                    this.OnPropertyChanged("Colours");
                }
            }
        }

        public virtual double ColoursContribution
        {
            get
            {
                return this.m_coloursContribution;
            }
            set
            {
                // As with the other settings, an equal value raises neither the hook nor the
                // notification.
                if (!object.Equals(this.m_coloursContribution, value))
                {
                    this.m_coloursContribution = value;
                    this.OnColoursContributionChanged();
                    this.OnPropertyChanged("ColoursContribution");
                }
            }
        }
    }
}
