/*
 * Enumerates numbered editing functions for brushes, curves, strokes and cycling; the explicit
 * values are neither contiguous nor in declaration order.
 */
namespace Velmelia.Interop.Persona
{
    public enum FunctionEnum
    {
        
        /// <summary>
        /// Minus one marks no function and sits outside the zero-to-fifty-one range of every other
        /// member.
        /// </summary>
        None = -1,
        
        BrushDecreaseSize = 0,
        
        BrushIncreaseSize = 1,
        
        /// <summary>
        /// The cycle pair takes thirty-six and thirty-seven, so numbering jumps back to two for the
        /// curve members after it.
        /// </summary>
        CycleForwards = 36,
        
        CycleBackwards = 37,
        
        CurveBreak = 2,
        
        CurveJoin = 3,
        
        StrokeDecreaseWeight = 40,
        
        StrokeIncreaseWeight = 41,
        
        StrokeDecreaseWeightAbsolute = 42,
        
        StrokeIncreaseWeightAbsolute = 43,
        
        BrushDecreaseHardness = 45,
        
        BrushIncreaseHardness = 46,
        
        FitToCurveDelete = 47,
        
        BrushSelectPrevious = 48,
        
        BrushSelectNext = 49,
        
        BrushSelectFirst = 50,
        
        BrushSelectLast = 51,
    }
}
