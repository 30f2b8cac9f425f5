/*
 * Holds the pixelate panel's quantisation value and makes the live preserve-alpha option visible.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class PixelateToolPanelDataSource : EffectToolPanelDataSource
    {
        public PixelateToolPanelDataSource(bool live) : base(live) { }

        private double m_quantisation = 0.0;

        public virtual double Quantisation
        {
            get => this.m_quantisation;
            set
            {
                // Uses the same compare, store, hook, notify order as the other panels; with no
                // range check, zero or negative quantisation is stored as given.
                if (!this.m_quantisation.Equals(value))
                {
                    this.m_quantisation = value;
                    this.OnQuantisationChanged();
                    this.OnPropertyChanged("Quantisation");
                }
            }
        }

        /// <summary>
        /// Overrides the base to return true unconditionally, marshalled as a one-byte bool.
        /// </summary>
        public override bool LivePreserveAlphaIsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => true;
        }
    }
}
