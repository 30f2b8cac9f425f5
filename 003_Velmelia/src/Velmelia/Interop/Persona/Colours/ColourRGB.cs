using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Colours
{
    /// <summary>
    /// Represents a colour in the RGB colour space. Properties are dirty flagged and the final
    /// colour computed only when required using the active colour profiles.
    /// </summary>
    public partial class ColourRGB : Colour
    {
        /// <summary>
        /// Copies the pending edits and their dirty flags, so a clone keeps unapplied changes
        /// instead of reverting to the base colour, and the intensity.
        /// </summary>
        public ColourRGB(ColourRGB source) : base(source)
        {
            m_isRDirty    = source.m_isRDirty;
            m_isGDirty    = source.m_isGDirty;
            m_isBDirty    = source.m_isBDirty;
            m_modifiedR   = source.m_modifiedR;
            m_modifiedG   = source.m_modifiedG;
            m_modifiedB   = source.m_modifiedB;
            m_intensity   = source.m_intensity;
        }

        //--------------------------------------------------------------
        // Cloning
        //--------------------------------------------------------------
        public override object Clone()
        {
            return new ColourRGB(this);
        }

        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.RGB; }
        }

        public void SetR(double value)
        {
            // The value is only skipped when a pending edit already holds it; a first set always
            // marks the component dirty and notifies, even if it matches the base colour.
            if(m_isRDirty && m_modifiedR == value)
            {
                return;
            }

            // The value is stored unchanged; nothing here clamps it to a range.
            m_modifiedR = value;
            m_isRDirty = true;

            OnPropertyChanged("Red");
        }

        public void SetG(double value)
        {
            if(m_isGDirty && m_modifiedG == value)
            {
                return;
            }

            m_modifiedG = value;
            m_isGDirty = true;

            OnPropertyChanged("Green");
        }

        public void SetB(double value)
        {
            if(m_isBDirty && m_modifiedB == value)
            {
                return;
            }

            m_modifiedB = value;
            m_isBDirty = true;

            OnPropertyChanged("Blue");
        }

        //======================================
        // Local members
        //======================================
        private bool           m_isRDirty;
        private bool           m_isGDirty;
        private bool           m_isBDirty;
        private double         m_modifiedR;
        private double         m_modifiedG;
        private double         m_modifiedB;
    }
}
