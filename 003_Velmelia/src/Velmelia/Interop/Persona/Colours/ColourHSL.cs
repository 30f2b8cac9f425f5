/*
 * Models an HSL colour whose hue, saturation and luminance are each kept as a separate pending
 * edit with its own dirty flag. The properties read the pending values directly and write through
 * SetH, SetS and SetL. Each setter raises a property change named after its component only when
 * the value actually differs. ToString does not use the pending fields; it calls GetH, GetS and
 * GetL with no profiles and scales the results to whole numbers.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Colours
{
    public partial class ColourHSL : Colour
    {
        /// <summary>
        /// Copies all three pending values and their dirty flags, so a clone keeps edits that are
        /// not yet applied.
        /// </summary>
        public ColourHSL(ColourHSL colour) : base(colour)
        {
            m_isHDirty  = colour.m_isHDirty;
            m_isSDirty  = colour.m_isSDirty;
            m_isLDirty  = colour.m_isLDirty;
            m_modifiedH = colour.m_modifiedH;
            m_modifiedS = colour.m_modifiedS;
            m_modifiedL = colour.m_modifiedL;
        }

        /// <summary>
        /// Chains to the four-argument constructor with 0.0, 1.0, 0.5 and 1.0.
        /// </summary>
        public ColourHSL() : this(0.0,1.0,0.5,1.0)
        {
        }

        //--------------------------------------------------------------
        // Cloning
        //--------------------------------------------------------------
        public override object Clone()
        {
            return new ColourHSL(this);
        }

        //----------------------------------------------------------------------
        // Properties
        //----------------------------------------------------------------------
        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.HSL; }
        }

        public double Hue
        {
            get { return m_modifiedH; }
            set { SetH(value); }
        }

        public double Saturation
        {
            get { return m_modifiedS; }
            set { SetS(value); }
        }

        public double Luminance
        {
            get { return m_modifiedL; }
            set { SetL(value); }
        }

        //----------------------------------------------------------------------
        // Methods
        //----------------------------------------------------------------------
        public void SetH(double value)
        {
            // The flag is set before the equality test, so passing the current value still marks
            // hue dirty but raises no change event. SetS and SetL follow the same order.
            m_isHDirty = true;
            if (m_modifiedH == value)
            {
                return;
            }

            m_modifiedH = value;

            OnPropertyChanged("Hue");
        }

        public void SetS(double value)
        {
            m_isSDirty = true;
            if (m_modifiedS == value)
            {
                return;
            }

            m_modifiedS = value;

            OnPropertyChanged("Saturation");
        }

        public void SetL(double value)
        {
            m_isLDirty = true;
            if (m_modifiedL == value)
            {
                return;
            }

            m_modifiedL = value;

            OnPropertyChanged("Luminance");
        }        

        //--------------------------------------------------------------------------
        // Serialisation API
        //--------------------------------------------------------------------------    
        public override string ToString(RasterFormat format)
        {            
            // The casts truncate rather than round. Hue is scaled to 0–359 and the others to
            // 0–100; for example H 0.5 gives 179.5, which becomes 179, and S 0.999 gives 99.9,
            // which becomes 99.
            int h = (int)(GetH(null) * 359);            
            int s = (int)(GetS(null) * 100);
            int l = (int)(GetL(null) * 100);
            return string.Format("H : {0} S : {1} L : {2}", h, s, l);
        }       

        //======================================
        // Local members
        //======================================
        private bool m_isHDirty;
        private bool m_isSDirty;
        private bool m_isLDirty;
        private double m_modifiedH;
        private double m_modifiedS;
        private double m_modifiedL;
    }
}
