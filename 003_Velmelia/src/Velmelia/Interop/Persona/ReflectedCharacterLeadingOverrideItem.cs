/*
 * COM-visible subclass of ReflectedOptionalUnitRangeItem that adds a TextUnitItem held in
 * m_autoItem.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.InteropServices;
    using Velmelia.Interop.Persona.Units;
    
    [Guid("757D2C28-5F14-4DA0-B761-0ED33FF42FAC")]
    [ComVisibleAttribute(true)]
    public class ReflectedCharacterLeadingOverrideItem : Velmelia.Interop.Persona.ReflectedOptionalUnitRangeItem
    {
        
        /// <summary>
        /// Protected, so derived classes may read or replace it directly.
        /// </summary>
        protected Velmelia.Interop.Persona.TextUnitItem m_autoItem;
    }
}
