/*
 * Keeps the radius for a median blur effect panel and reports each real change through
 * OnRadiusChanged and then PropertyChanged.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
	public partial class MedianBlurToolPanelDataSource : EffectToolPanelDataSource
	{
        public MedianBlurToolPanelDataSource(bool live) : base(live) { }

        private double m_radius;

        public virtual double Radius
        {
            get { return m_radius; }
            set
            {
                // Assigning the current radius again does nothing and raises no events.
                if (value != m_radius)
                {
                    m_radius = value;
                    OnRadiusChanged();
                    OnPropertyChanged("Radius");
                }
            }
        }

    }
}
