/*
 * Dual COM-visible interface through which an object hands out a UnitValueConverter from the Units
 * namespace to its callers.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Runtime.InteropServices;
    
    [Guid("90748A8B-68BC-4d50-A611-4B4E82F1692A")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [ComVisibleAttribute(true)]
    public interface IUnitValueConverterProvider
    {
        Velmelia.Interop.Persona.Units.UnitValueConverter GetUnitValueConverter();
    }
}
