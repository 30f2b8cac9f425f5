using System;
using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A class whose keys map to multiple values
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    internal class MultiValueDictionary<TKey, TValue> : Dictionary<TKey, HashSet<TValue>>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal MultiValueDictionary()
            : base()
        {

        }

        /// <summary>
        /// Adds a value to the list of values corresponding to a key.
        /// Does NOT replace any existing values.
        /// </summary>
        public new void Add(TKey key, TValue value)
        {
            HashSet<TValue> list = null;
            // Creates the set only on first use of a key; existing values are kept.
            if (!this.TryGetValue(key, out list))
            {
                list = new HashSet<TValue>();
                base.Add(key, list);
            }
            // HashSet ignores a value already present under this key, so adding a duplicate leaves
            // the set unchanged rather than storing it twice.
            list.Add(value);
        }

        /// <summary>
        /// Checks if a key is associated with a certain value.
        /// </summary>
        public bool ContainsValue(TKey key, TValue value)
        {
            HashSet<TValue> values = null;
            if (this.TryGetValue(key, out values))
            {
                bool result = values.Contains(value);
                // Keeps this dictionary reachable until the lookup has finished.
                GC.KeepAlive(this);
                return result;
            }
            return false;
        }

        /// <summary>
        /// Removes a value for a key.
        /// If no other values are associated with that key, also removes the
        /// key/value pair completely.
        /// </summary>
        public void Remove(TKey key, TValue value)
        {
            HashSet<TValue> values = null;
            if (this.TryGetValue(key, out values))
            {
                values.Remove(value);
                // Keeps the rule that no key maps to an empty set, so Count and ContainsKey only
                // reflect keys holding at least one value.
                if (values.Count <= 0)
                    base.Remove(key);
            }
        }

        /// <summary>
        /// Looks up a set of values for a given key.
        /// </summary>
        public HashSet<TValue> GetValues(TKey key, bool returnEmptySet)
        {
            HashSet<TValue> values = null;
            // With returnEmptySet false an unknown key yields null; the empty set returned
            // otherwise is new and not stored, so adding to it does not add the key.
            if (!this.TryGetValue(key, out values) && returnEmptySet)
                return new HashSet<TValue>();
            return values;
        }
    }
}
