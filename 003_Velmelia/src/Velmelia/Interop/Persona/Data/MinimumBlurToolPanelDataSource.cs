/*
 * Keeps the radius and circular settings for a minimum blur effect panel. A setter that gets a new
 * value stores it, calls its own change hook, then raises PropertyChanged with the property name.
 */
using Velmelia.Interop.Persona;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class MinimumBlurToolPanelDataSource : EffectToolPanelDataSource
    {
        public MinimumBlurToolPanelDataSource(bool live) : base(live) { }

        private double m_radius;
        private bool m_circular;

        public virtual double Radius
        {
            get { return m_radius; }
            set
            {
                // Unchanged values are ignored so listeners are not notified when nothing changed.
                if (value != m_radius)
                {
                    m_radius = value;
                    OnRadiusChanged();
                    OnPropertyChanged("Radius");
                }
            }
        }

        public virtual bool Circular
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_circular; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Both hook and notification fire only when the flag actually flips, for example
                // from false to true.
                if (value != m_circular)
                {
                    m_circular = value;
                    OnCircularChanged();
                    OnPropertyChanged("Circular");
                }
            }
        }
    }
}
