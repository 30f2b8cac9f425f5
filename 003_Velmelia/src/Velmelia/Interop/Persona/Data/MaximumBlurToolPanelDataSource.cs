/*
 * Keeps the radius and circular settings for a maximum blur effect panel and announces each real
 * change. Each setter runs a per-property hook and then raises PropertyChanged with the property
 * name.
 */
using Velmelia.Interop.Persona;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class MaximumBlurToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The live flag is passed straight to the base panel data source.
        /// </summary>
        public MaximumBlurToolPanelDataSource(bool live) : base(live) { }

        private double m_radius;
        private bool m_circular;

        public virtual double Radius
        {
            get { return m_radius; }
            set
            {
                // Equal values are ignored, so re-setting the same radius raises no events; NaN
                // never equals itself, so assigning NaN raises them every time.
                if (value != m_radius)
                {
                    m_radius = value;
                    // The hook runs before the notification, so listeners see any state the hook
                    // sets.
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
                // Only a real toggle triggers OnCircularChanged and then the Circular
                // notification.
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
