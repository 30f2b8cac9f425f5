/*
 * Holds the Perlin noise panel's octave count, zoom and persistence as bindable values. Each
 * setter stores a new value only when it differs from the current one. It then calls that
 * property's change hook before raising PropertyChanged with the property name, so the hook
 * already sees the updated field.
 */
namespace Velmelia.Interop.Persona.Data
{
    public partial class PerlinNoiseToolPanelDataSource : EffectToolPanelDataSource
    {
        public PerlinNoiseToolPanelDataSource(bool live) : base(live) { }

        private int m_octaves = 0;
        private double m_zoom = 0.0;
        private double m_persistence = 0.0;
        public virtual int Octaves
        {
            get => this.m_octaves;
            set
            {
                if (this.m_octaves != value)
                {
                    this.m_octaves = value;
                    this.OnOctavesChanged();
                    this.OnPropertyChanged("Octaves");
                }
            }
        }

        public virtual double Zoom
        {
            get => this.m_zoom;
            set
            {
                // Double.Equals treats NaN as equal to NaN, so assigning NaN twice fires only
                // once; a plain != would count every NaN assignment as a change.
                if (!this.m_zoom.Equals(value))
                {
                    this.m_zoom = value;
                    this.OnZoomChanged();
                    this.OnPropertyChanged("Zoom");
                }
            }
        }

        public virtual double Persistence
        {
            get => this.m_persistence;
            set
            {
                if (!this.m_persistence.Equals(value))
                {
                    this.m_persistence = value;
                    this.OnPersistenceChanged();
                    this.OnPropertyChanged("Persistence");
                }
            }
        }
    }
}
