/*
 * Wraps a native pointer as a category and exposes its first five reflected items under fixed
 * names: Left, Right, Top, Bottom and Link at indexes 0 to 4. Each getter reads its slot by index,
 * then calls GC.KeepAlive(this) so the wrapper stays reachable until that read has returned.
 */
using System;

namespace Velmelia.Interop.Persona
{
    public class ReflectedRect : ReflectedCategory
    {
        /// <summary>
        /// The pointer goes straight to the base constructor; nothing here checks it for null.
        /// </summary>
        unsafe public ReflectedRect(global::Kernel.cds* pReflected) : base (pReflected) { }
        public IReflectedItem Left
        {
            get {
                IReflectedItem rtn = Reflecteds[0];
                GC.KeepAlive(this);
                return rtn;
            }
        }
        public IReflectedItem Right
        {
            get {
                IReflectedItem rtn = Reflecteds[1];
                GC.KeepAlive(this);
                return rtn;
            }
        }
        public IReflectedItem Top
        {
            get {
                IReflectedItem rtn = Reflecteds[2];
                GC.KeepAlive(this);
                return rtn;
            }
        }
        public IReflectedItem Bottom
        {
            get {
                IReflectedItem rtn = Reflecteds[3];
                GC.KeepAlive(this);
                return rtn;
            }
        }
        public IReflectedItem Link
        {
            get {
                IReflectedItem rtn = Reflecteds[4];
                GC.KeepAlive(this);
                return rtn;
            }
        }
    }
}
