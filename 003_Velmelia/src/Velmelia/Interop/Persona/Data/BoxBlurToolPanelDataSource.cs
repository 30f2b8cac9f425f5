/*
 * Holds the radius setting for a box blur effect panel. The setter stores a changed value, calls
 * the radius hook and then raises a property-changed notification; a value equal to the stored one
 * is ignored.
 */
namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop.Persona.Services;
    using System;

    public partial class BoxBlurToolPanelDataSource : EffectToolPanelDataSource
    {
        public BoxBlurToolPanelDataSource(bool live) : base(live) { }

        private double m_radius;

        public virtual double Radius
        {
            get { return this.m_radius; }
            set
            {
                if (!this.m_radius.Equals(value))
                {
                    this.m_radius = value;
                    this.OnRadiusChanged();
                    this.OnPropertyChanged("Radius");
                }
            }
        }
    }
}
