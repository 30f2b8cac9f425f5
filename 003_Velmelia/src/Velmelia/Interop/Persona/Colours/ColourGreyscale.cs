/*
 * Holds a greyscale colour whose single component is kept as a pending edit with a dirty flag. Set
 * stores the value, marks it dirty and raises a "Value" property change. ToString instead reads
 * the value through Get with no profiles and formats it as a whole percentage.
 */
using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Colours
{
    /// <summary>
    /// Represents a colour in the Greyscale colour space. Properties are dirty flagged and the 
    /// final colour computed only when required using the active colour profiles.
    /// </summary>
    public partial class ColourGreyscale : Colour
    {
        public ColourGreyscale(ColourGreyscale source) : base(source)
        {
            // The copy carries the pending edit and its dirty flag, so a clone keeps unapplied
            // changes.
            m_isDirty  = source.m_isDirty;
            m_modified = source.m_modified;
        }

        //--------------------------------------------------------------
        // Cloning
        //--------------------------------------------------------------
        public override object Clone()
        {
            return new ColourGreyscale(this);
        }

        //----------------------------------------------------------------------
        // Properties
        //----------------------------------------------------------------------
        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.Greyscale; }
        }

        public double Value
        {
            get { return m_modified; }
            set { Set(value); }
        }

        public void Set(double value)
        {
            // A repeated value is skipped only once the edit is already dirty, so the first Set
            // always marks the colour dirty and notifies, even when the value equals the stored
            // one.
            if(m_isDirty && m_modified == value)
            {
                return;
            }

            m_modified = value;
            m_isDirty = true;

            OnPropertyChanged("Value");
        }

        //--------------------------------------------------------------------------
        // Serialisation API
        //--------------------------------------------------------------------------    
        public override string ToString(RasterFormat format)
        {
            // The value is scaled by 100 and rounded to even on halves; for example 0.456 gives
            // 45.6, which rounds to 46 and prints "Grey : 46%", while 0.125 gives 12.5, which
            // rounds to 12.
            double val = Math.Round(Get(null) * 100);
            return string.Format("Grey : {0}%", val);
        }       

        //======================================
        // Local members
        //======================================
        protected bool m_isDirty;
        protected double m_modified;
    }
}
