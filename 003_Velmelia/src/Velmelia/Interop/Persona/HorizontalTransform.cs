/*
 * Lists horizontal align, distribute, space and reorder choices, with implicit values counting up
 * from Default at zero to ReorderHorz at eight.
 */
namespace Velmelia.Interop.Persona
{
    
    
    public enum HorizontalTransform
    {
        
        Default,
        
        AlignLeft,
        
        AlignHorz,
        
        AlignRight,
        
        DistributeLeft,
        
        DistributeHorz,
        
        DistributeRight,
        
        SpaceHorz,
        
        ReorderHorz,
    }
}
