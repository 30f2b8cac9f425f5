/*
 * Defines three colour kinds with no components of their own: ColourNone, ColourNamed and
 * ColourRegistration. Each clones through a copy constructor that only passes the source to the
 * base, and each reports a fixed ColourSpace. Their text forms are fixed markers, except
 * ColourNamed, which prints the Name it inherits from Colour.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Colours
{
    /// <summary>
    /// None is a special invalid colour type.
    /// </summary>
    public class ColourNone : Colour
    {
        /// <summary>
        /// Has no fields to copy, so cloning relies entirely on the base copy constructor.
        /// </summary>
        public ColourNone(ColourNone source) : base(source)
        {
        }

        public ColourNone() : base()
        {
        }

        //--------------------------------------------------------------
        // Cloning
        //--------------------------------------------------------------
        public override object Clone()
        {
            return new ColourNone(this);
        }

        //----------------------------------------------------------------------
        // Properties
        //----------------------------------------------------------------------
        public override ColourSpace ColourSpace
        {
            get { return ColourSpace.None; }
        }

        //--------------------------------------------------------------------------
        // Serialisation API
        //--------------------------------------------------------------------------
        public override string ToString(RasterFormat format)
        {
            return "<None>";
        }        
    }

    /// <summary>
    /// A colour identified by its name alone; it adds no component values.
    /// </summary>
    public class ColourNamed : Colour
    {
        //--------------------------------------------------------------
        // Cloning
        //--------------------------------------------------------------
        public ColourNamed(ColourNamed source) : base(source)
        {
        }

        /// <summary>
        /// Unlike ColourNone's parameterless constructor, this one chains to the base constructor
        /// with a null argument rather than the base's parameterless one.
        /// </summary>
        public ColourNamed() : base(null)
        {
        }

        public override object Clone()
        {
            return new ColourNamed(this);
        }

        //----------------------------------------------------------------------
        // Properties
        //----------------------------------------------------------------------
        public override ColourSpace ColourSpace
        {
            // Reports the same ColourSpace as ColourNone, so code that switches on ColourSpace
            // cannot tell a named colour from None; a type test is needed to separate them.
            get { return ColourSpace.None; }
        }

        //--------------------------------------------------------------------------
        // Serialisation API
        //--------------------------------------------------------------------------
        public override string ToString(RasterFormat format)
        {
            // The text form is whatever Name the base holds, with no marker or prefix added.
            return Name;
        }
    }

    /// <summary>
    /// A colour kind with no components whose only distinguishing data is its Registration colour
    /// space.
    /// </summary>
    public class ColourRegistration : Colour
    {
        //--------------------------------------------------------------
        // Cloning
        //--------------------------------------------------------------
        public ColourRegistration(ColourRegistration source) : base (source)
        {
        }

        /// <summary>
        /// Also chains to the base constructor with null, matching ColourNamed.
        /// </summary>
        public ColourRegistration() : base(null)
        {
        }

        public override object Clone()
        {
            return new ColourRegistration(this);
        }

        //----------------------------------------------------------------------
        // Properties
        //----------------------------------------------------------------------
        public override ColourSpace ColourSpace
        {
            // This is the only class in this group that reports a colour space other than None.
            get { return ColourSpace.Registration; }
        }

        //--------------------------------------------------------------------------
        // Serialisation API
        //--------------------------------------------------------------------------    
        public override string ToString(RasterFormat format)
        {
            return "<Registration>";
        }
    }
}
