/*
 * Serializable struct holding one flexibility flag for each axis, horizontal and vertical.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.InteropServices;
    
    [ComConversionLossAttribute()]
    [SerializableAttribute()]
    public struct SizeFlexibility
    {
        
        public bool Horizontal;
        
        public bool Vertical;
    }
}
