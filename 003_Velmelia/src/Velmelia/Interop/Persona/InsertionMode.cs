/*
 * Lists insertion positions, numbered implicitly from Default at zero through Inside at eight.
 */
namespace Velmelia.Interop.Persona
{
    
    
    public enum InsertionMode
    {
        
        Default,
        
        InsideAtBack,
        
        InsideAtFront,
        
        Behind,
        
        Top,
        
        NextSibling,

        BehindAll,

        TopOfLayer,

        Inside,
    }
}
