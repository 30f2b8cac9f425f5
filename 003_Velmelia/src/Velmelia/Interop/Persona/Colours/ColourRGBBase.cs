using Velmelia.Interop.Persona.Data;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Velmelia.Interop.Persona.Colours
{
    /// <summary>
    /// Colour constructors and such
    /// </summary>
    public abstract class ColourRGBBase : Colour
    {
        /// <summary>
        /// Dirty flags mark components edited locally but not yet synced back; m_modified* hold
        /// those pending values.
        /// </summary>
        protected bool m_isRDirty;
        protected bool m_isGDirty;
        protected bool m_isBDirty;
        protected double m_modifiedR;
        protected double m_modifiedG;
        protected double m_modifiedB;

        /// <summary>
        /// Colour for accessing an RGB colour.
        /// </summary>
        public ColourRGBBase(ColourRGBBase source)
            : base(source)
        {
            // Make sure we pick up any dirtying of the source that hasn't been synced back yet
            m_isRDirty = source.m_isRDirty;
            m_isGDirty = source.m_isGDirty;
            m_isBDirty = source.m_isBDirty;
            m_modifiedR = source.m_modifiedR;
            m_modifiedG = source.m_modifiedG;
            m_modifiedB = source.m_modifiedB;
        }

        /// <summary>
        /// Read-only ColourSpace property
        /// </summary>
        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.RGB; }
        }

        /// <summary>
        /// Set the red component.
        /// </summary>
        public void SetR(double value)
        {
            // The first set always marks dirty and notifies, even if the value equals the base
            // colour; later sets notify only on change.
            if (!m_isRDirty || m_modifiedR != value)
            {
                m_modifiedR = value;
                m_isRDirty = true;

                OnPropertyChanged("Red");
            }
        }

        /// <summary>
        /// Set the green component.
        /// </summary>
        public void SetG(double value)
        {
            // Same rule as SetR for the green component.
            if (!m_isGDirty || m_modifiedG != value)
            {
                m_modifiedG = value;
                m_isGDirty = true;

                OnPropertyChanged("Green");
            }
        }

        /// <summary>
        /// Set the blue component.
        /// </summary>
        public void SetB(double value)
        {
            // Same rule as SetR for the blue component.
            if (!m_isBDirty || m_modifiedB != value)
            {
                m_modifiedB = value;
                m_isBDirty = true;

                OnPropertyChanged("Blue");
            }
        }
    }
}
