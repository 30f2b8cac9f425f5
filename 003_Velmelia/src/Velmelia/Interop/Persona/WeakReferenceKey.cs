/*
 * Wraps an object in a weak reference while giving it the fixed hash and the equality that a
 * HashSet key needs.
 */
namespace Velmelia.Interop.Persona
{
    using System;

    internal class WeakReferenceKey
    {
        private WeakReference _item;
        private int _hashCode;

        public WeakReferenceKey(object item)
        {
            // Passing true keeps tracking the target after its finalizer runs; a null item throws
            // at GetHashCode below.
            _item = new WeakReference(item, true);
            // The hash is cached so it stays the same after the target is collected, as the set
            // requires.
            _hashCode = item.GetHashCode();
            GC.KeepAlive(this);
        }

        public object Item
        {
            get
            {
                object item = _item.Target;
                GC.KeepAlive(this);
                return item;
            }
        }

        public WeakReference WeakReference
        {
            get { return _item; }
        }

        public override bool Equals(object o)
        {
            if (o == this)
                return true;

            WeakReferenceKey other = o as WeakReferenceKey;
            if (other != null)
            {
                object item = Item;
                // A key whose target is gone equals only itself, through the reference check
                // above.
                if (item == null)
                {
                    return false;
                }

                bool equals = (_hashCode == other._hashCode) ? object.Equals(item, other.Item) : false;
                GC.KeepAlive(this);
                return equals;
            }
            GC.KeepAlive(this);
            return false;
        }

        public override int GetHashCode()
        {
            return _hashCode;
        }
    }
}
