/*
 * Keeps defringe panel settings: radius, hue, threshold, tolerance and a complementary flag. Each
 * setter stores the value only when it differs from the stored one. It then calls that property's
 * own change hook and raises PropertyChanged with the matching name, so each setting notifies
 * independently.
 */
namespace Velmelia.Interop.Persona.Data
{
    #region 

    using System.Runtime.InteropServices;

    #endregion

    public partial class DefringeToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The live flag is passed unchanged to the EffectToolPanelDataSource constructor.
        /// </summary>
        public DefringeToolPanelDataSource(bool live) : base(live) { }

        // Properties
        public virtual double Radius
        {
            set
            {
                // Because of double inequality, reassigning the current radius does nothing, while
                // NaN always counts as new and fires both notifications.
                if (this.m_radius != value)
                {
                    this.m_radius = value;
                    this.OnRadiusChanged();
                    this.OnPropertyChanged("Radius");
                }
            }
            get
            {
                return this.m_radius;
            }
        }
        public virtual double Hue
        {
            set
            {
                if (this.m_hue != value)
                {
                    this.m_hue = value;
                    this.OnHueChanged();
                    this.OnPropertyChanged("Hue");
                }
            }
            get
            {
                return this.m_hue;
            }
        }
        public virtual double Threshold
        {
            set
            {
                if (this.m_threshold != value)
                {
                    this.m_threshold = value;
                    this.OnThresholdChanged();
                    this.OnPropertyChanged("Threshold");
                }
            }
            get
            {
                return this.m_threshold;
            }
        }
        public virtual bool Complementary
        {
            // The flag crosses interop as a single byte in both directions, through the U1
            // attributes on the setter parameter and the getter return.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_complementary != value)
                {
                    this.m_complementary = value;
                    this.OnComplementaryChanged();
                    this.OnPropertyChanged("Complementary");
                }
            }
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_complementary;
            }
        }
        /// <summary>
        /// No bounds are applied to Tolerance, Threshold, Hue or Radius; whatever double arrives is
        /// stored and passed on to its hook.
        /// </summary>
        public virtual double Tolerance
        {
            set
            {
                if (this.m_tolerance != value)
                {
                    this.m_tolerance = value;
                    this.OnToleranceChanged();
                    this.OnPropertyChanged("Tolerance");
                }
            }
            get
            {
                return this.m_tolerance;
            }
        }

        // Private Data Members
        private double m_radius;
        private double m_hue;
        private double m_threshold;
        private bool m_complementary;
        private double m_tolerance;
    }
}
