/*
 * Page start sides where Right and Bottom share zero and Left and Top share one.
 */
namespace Velmelia.Interop.Persona
{
    public enum PageStartOn
    {
        
        Right = 0,
        
        Left = 1,
        
        Bottom = 0,
        
        Top = 1,
    }
}
