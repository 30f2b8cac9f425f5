/*
 * Holds six double settings for the shadows highlights tool, a strength, range and radius for
 * shadows and the same three for highlights. Each property follows one pattern: its setter
 * compares with double.Equals, stores the value, calls the matching changed hook and then
 * OnPropertyChanged with the property name, so unchanged assignments raise nothing. The properties
 * are independent of each other, and all six start at 0.0 since the constructor only forwards the
 * live flag to the base.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A data source for configuring the shadows highlights tool
    /// </summary>
    public partial class ShadowsHighlightsToolPanelDataSource : EffectToolPanelDataSource
    {
        public ShadowsHighlightsToolPanelDataSource(bool live) : base(live) { }

        /// <summary>
        /// Gets/sets shadows strength
        /// </summary>
        public virtual double ShadowsStrength
        {
            get
            {
                return m_shadowsStrength;
            }

            set
            {
                // double.Equals treats NaN as equal to NaN, so repeating a NaN assignment is
                // ignored, and 0.0 and -0.0 also compare equal, so a switch between them is
                // ignored as well.
                if (!value.Equals(m_shadowsStrength))
                {
                    // The field is written before the hook and notification run so that code
                    // reacting to either reads the new shadows strength rather than the old one.
                    m_shadowsStrength = value;

                    OnShadowsStrengthChanged();
                    OnPropertyChanged("ShadowsStrength");
                }
            }
        }
        private double m_shadowsStrength;

        /// <summary>
        /// Gets/sets shadows range
        /// </summary>
        public virtual double ShadowsRange
        {
            get
            {
                return m_shadowsRange;
            }

            set
            {
                // Same guard as the strength setter; for example setting 0.5 twice raises the hook
                // and notification once, on the first assignment.
                if (!value.Equals(m_shadowsRange))
                {
                    m_shadowsRange = value;

                    OnShadowsRangeChanged();
                    OnPropertyChanged("ShadowsRange");
                }
            }
        }
        private double m_shadowsRange;

        /// <summary>
        /// Gets/sets shadows radius
        /// </summary>
        public virtual double ShadowsRadius
        {
            get
            {
                return m_shadowsRadius;
            }

            set
            {
                // Same compare, store, then notify order; a radius left at its default of 0.0 and
                // set to 0.0 raises nothing.
                if (!value.Equals(m_shadowsRadius))
                {
                    m_shadowsRadius = value;

                    OnShadowsRadiusChanged();
                    OnPropertyChanged("ShadowsRadius");
                }
            }
        }
        private double m_shadowsRadius;

        /// <summary>
        /// Gets/sets highlights strength
        /// </summary>
        public virtual double HighlightsStrength
        {
            get
            {
                return m_highlightsStrength;
            }

            set
            {
                if (!value.Equals(m_highlightsStrength))
                {
                    m_highlightsStrength = value;

                    OnHighlightsStrengthChanged();
                    OnPropertyChanged("HighlightsStrength");
                }
            }
        }
        private double m_highlightsStrength;

        /// <summary>
        /// Gets/sets highlights range
        /// </summary>
        public virtual double HighlightsRange
        {
            get
            {
                return m_highlightsRange;
            }

            set
            {
                if (!value.Equals(m_highlightsRange))
                {
                    m_highlightsRange = value;

                    OnHighlightsRangeChanged();
                    OnPropertyChanged("HighlightsRange");
                }
            }
        }
        private double m_highlightsRange;

        /// <summary>
        /// Gets/sets highlights radius
        /// </summary>
        public virtual double HighlightsRadius
        {
            get
            {
                return m_highlightsRadius;
            }

            set
            {
                // Highlights radius keeps the same order, so OnHighlightsRadiusChanged runs before
                // the OnPropertyChanged call for this property.
                if (!value.Equals(m_highlightsRadius))
                {
                    m_highlightsRadius = value;

                    OnHighlightsRadiusChanged();
                    OnPropertyChanged("HighlightsRadius");
                }
            }
        }
        private double m_highlightsRadius;
    }
}
