/*
 * Defines popup context bar items that differ from FillPopupContextBarItem mainly in the
 * ColourContext their Context property reports. Five items return Text, the stroke and text-frame
 * stroke items return Line, and the current and gradient items keep the base value. The two cell
 * items also turn SolidFillOnly on when they are constructed.
 */
using Velmelia.Interop.Persona.ColourToys.Internal;

namespace Velmelia.Interop.Persona.UserInterface
{
    public class FontFillPopupContextBarItem : FillPopupContextBarItem
    {
        public override ColourContext Context
        {
            get
            {
                return ColourContext.Text;
            }
        }
    }

    public class CellFillPopupContextBarItem : FillPopupContextBarItem
    {
        public CellFillPopupContextBarItem()
        {
            // Set in the constructor, so every instance starts with the flag on before any caller
            // uses it.
            SolidFillOnly = true;
        }

        public override ColourContext Context
        {
            get
            {
                return ColourContext.Text;
            }
        }
    }

    public class CellStrokeFillPopupContextBarItem : FillPopupContextBarItem
    {
        public CellStrokeFillPopupContextBarItem()
        {
            SolidFillOnly = true;
        }

        public override ColourContext Context
        {
            get
            {
                return ColourContext.Text;
            }
        }
    }

    public class BrushFillPopupContextBarItem : FillPopupContextBarItem
    {
        public override ColourContext Context
        {
            get
            {
                return ColourContext.Text;
            }
        }
    }

    public class StrokeFillPopupContextBarItem : FillPopupContextBarItem
    {
        public override ColourContext Context
        {
            get
            {
                // The text-frame stroke item also returns Line; the other overrides here return
                // Text.
                return ColourContext.Line;
            }
        }
    }

    /// <summary>
    /// Overrides nothing, so Context comes unchanged from FillPopupContextBarItem.
    /// </summary>
    public class CurrentFillPopupContextBarItem : FillPopupContextBarItem
    {
    }

    public class GradientFillPopupContextBarItem : FillPopupContextBarItem
    {
    }

    /// <summary>
    /// Empty and abstract, it only gives the two text-frame items a shared base type.
    /// </summary>
    public abstract class TextFramePopupContextBarItem : FillPopupContextBarItem
    {
    }

    public class TextFrameFillPopupContextBarItem : TextFramePopupContextBarItem
    {
        public override ColourContext Context
        {
            get
            {
                return ColourContext.Text;
            }
        }
    }

    public class TextFrameStrokeFillPopupContextBarItem : TextFramePopupContextBarItem
    {
        public override ColourContext Context
        {
            get
            {
                return ColourContext.Line;
            }
        }
    }


}
