/*
 * Treats an RGB colour as packed integers with 8 or 16 bits per component, converting to and from
 * the base class's fractional components. The getters read each component through GetR, GetG and
 * GetB with the given profiles, scale it by 255 or 65535, round halves away from zero and shift it
 * into place with red highest. The setters unpack with shifts and masks and divide back, going
 * through SetR, SetG and SetB so dirty flags and change events apply. ToString prints the 8-bit
 * form as hex using no profiles.
 */
using System;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Colours
{
    /// <summary>
    /// A special case of RGB that emulates 8 bit per component with range of 0 to 255 used by
    /// web specifications.
    /// </summary>
    public class ColourRGBHEX : ColourRGB 
    {        
        public ColourRGBHEX(double r, double g, double b, double a) : base(r, g, b, a)
        {
        }

        public ColourRGBHEX(ColourRGBHEX source) : base(source)
        {
        }

        public override object Clone()
        {
            return new ColourRGBHEX(this);
        }

        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.RGBHex; }
        }

        /// <summary>
        /// Get and Set the colour as 8 bit per component RGB.
        /// </summary>
        public int GetRGB(ColourProfiles profiles)
        {
            int r = (int) Math.Round(GetR(profiles) * 255, MidpointRounding.AwayFromZero);
            int g = (int) Math.Round(GetG(profiles) * 255, MidpointRounding.AwayFromZero);
            int b = (int) Math.Round(GetB(profiles) * 255, MidpointRounding.AwayFromZero);
            // Example: R 1.0, G 0.5 and B 0 give 255, 128 (127.5 rounded away from zero) and 0,
            // which pack to 0xFF8000.
            return (r << 8 | g) << 8 | b;
        }

        public void SetRGB(int value)
        {
            // Red takes every bit from 16 upward without a mask, so input is expected within 0 to
            // 0xFFFFFF. For example, 0xFF8000 sets R to 1.0, G to 128/255 (about 0.502) and B to
            // 0.
            SetR( (value >> 16)        / 255.0);
            SetG(((value >>  8) & 255) / 255.0);
            SetB(( value        & 255) / 255.0);
        }

        /// <summary>
        /// Get and Set the colour as 16 bit per component RGB.
        /// </summary>
        public long GetRGB16(ColourProfiles profiles)
        {
            long r = (long) Math.Round(GetR(profiles) * 65535, MidpointRounding.AwayFromZero);
            long g = (long) Math.Round(GetG(profiles) * 65535, MidpointRounding.AwayFromZero);
            long b = (long) Math.Round(GetB(profiles) * 65535, MidpointRounding.AwayFromZero);
            // Each component takes 16 bits, so the packed result uses the low 48 bits of the long.
            return (r << 16 | g) << 16 | b;
        }

        public void SetRGB16(long value)
        {
            // Red again takes all bits from 32 upward unmasked, so the value should fit in 48
            // bits.
            SetR( (value >> 32)                    / (double)ushort.MaxValue);
            SetG(((value >> 16) & ushort.MaxValue) / (double)ushort.MaxValue);
            SetB(( value        & ushort.MaxValue) / (double)ushort.MaxValue);
        }

        //--------------------------------------------------------------------------
        // Serialisation API
        //--------------------------------------------------------------------------    
        public override string ToString(RasterFormat format)
        {
            // The inner Format builds the pattern "{0:X06}", so the packed 8-bit value prints as
            // at least six uppercase hex digits, for example FF8000 or 00000A.
            return string.Format(String.Format("{{0:X0{0}}}", 6), GetRGB(null));
        }      
    }
}
