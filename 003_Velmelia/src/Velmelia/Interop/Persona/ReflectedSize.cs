/*
 * Wraps a native pointer like the rectangle wrapper, but with three slots: Width at index 0,
 * Height at 1 and Link at 2.
 */
using System;

namespace Velmelia.Interop.Persona
{
    public class ReflectedSize : ReflectedCategory
    {
        unsafe public ReflectedSize(global::Kernel.cds* pReflected) : base (pReflected) { }
        public IReflectedItem Width
        {
            get {
                IReflectedItem rtn = Reflecteds[0];
                GC.KeepAlive(this);
                return rtn;
            }
        }
        public IReflectedItem Height
        {
            get {
                IReflectedItem rtn = Reflecteds[1];
                GC.KeepAlive(this);
                return rtn;
            }
        }
        public IReflectedItem Link
        {
            get {
                // Link is at index 2 here, not 4 as in the rectangle, because only two dimension
                // slots come before it.
                IReflectedItem rtn = Reflecteds[2];
                GC.KeepAlive(this);
                return rtn;
            }
        }
    }
}
