/*
 * Holds the radius and tolerance settings for a bilateral blur effect panel. Each setter stores a
 * new value, calls that property's change hook and then raises a property-changed notification, in
 * that order. Setting a value equal to the stored one does nothing.
 */
namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Services;
    using System;

    public partial class BilateralBlurToolPanelDataSource : EffectToolPanelDataSource
    {
        public BilateralBlurToolPanelDataSource(bool live) : base(live) { }

        private double m_radius;

        public virtual double Radius
        {
            get { return this.m_radius; }
            set
            {
                // Double.Equals treats NaN as equal to NaN, so assigning NaN twice in a row raises
                // nothing the second time.
                if (!this.m_radius.Equals(value))
                {
                    this.m_radius = value;
                    this.OnRadiusChanged();
                    this.OnPropertyChanged("Radius");
                }
            }
        }

        private double m_tolerance;

        public virtual double Tolerance
        {
            get { return this.m_tolerance; }
            set
            {
                if (!this.m_tolerance.Equals(value))
                {
                    this.m_tolerance = value;
                    this.OnToleranceChanged();
                    this.OnPropertyChanged("Tolerance");
                }
            }
        }
    }
}
