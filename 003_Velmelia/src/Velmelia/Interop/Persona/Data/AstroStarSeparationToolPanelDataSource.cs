using System;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Astro Star Separation
    /// </summary>
    public partial class AstroStarSeparationToolPanelDataSource : EffectToolPanelDataSource
    {
        public AstroStarSeparationToolPanelDataSource(bool live) : base(live) { }

        private Double m_balance;
        /// <summary>
        /// balance - Balance the number of stars left with the amount that are removed
        /// </summary>
        public virtual Double Balance
        {
            get { return m_balance; }
            set
            {
                // Only a real change raises OnBalanceChanged and the notification, so re-assigning
                // the same value does no work. A NaN never compares equal, so assigning NaN raises
                // both again each time.
                if (value != m_balance)
                {
                    m_balance = value;
                    OnBalanceChanged();
                    OnPropertyChanged("Balance");
                }
            }
        }
        
    }
}
