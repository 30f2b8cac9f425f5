using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Represents range of indexes.
    /// </summary>
    public class IndexSetRange : IEnumerable<int>
    {
        private int m_location;
        private int m_length;

        /// <summary>
        /// Neither value is checked; a negative length is stored as it is.
        /// </summary>
        public IndexSetRange(int location, int length)
        {
            m_location = location;
            m_length = length;
        }

        /// <summary>
        /// Copies the values, so later changes to either range do not affect the other.
        /// </summary>
        public IndexSetRange(IndexSetRange range)
        {
            m_location = range.m_location;
            m_length = range.m_length;
        }

        /// <summary>
        /// Length of the set. If it is 0 then Location is undefined.
        /// </summary>
        public int Length
        {
            get { return m_length; }
            set { m_length = value; }
        }
        /// <summary>
        /// Location of the first element in the set.
        /// </summary>
        public int Location
        {
            get { return m_location; }
            set { m_location = value; }
        }
        /// <summary>
        /// One past the index of the last element in the set.
        /// </summary>
        public int Max
        {
            // Exclusive upper bound, e.g. location 2, length 5 gives 7.
            get { return m_length + m_location; }
        }

        #region Query/Navigation
        /// <summary>
        /// Number of items in the range.
        /// </summary>
        /// <returns>The length.</returns>
        public int Count()
        {
            return m_length;
        }
        /// <summary>
        /// First index in the set.
        /// </summary>
        /// <returns>The first index.</returns>
        public int First()
        {
            return m_location;
        }
        /// <summary>
        /// Last index in the set.
        /// </summary>
        /// <returns>The last index, or -1 + location if set is 0 length.</returns>
        public int Last()
        {
            // For a zero-length range this is Location - 1.
            return m_location + m_length - 1;
        }
        /// <summary>
        /// Test's whether a specific zero-based index is in this range.
        /// </summary>
        /// <param name="value">The index to test.</param>
        /// <returns>Whether or not the value is in this range.</returns>
        public bool Contains(int value)
        {
            // A zero-length range never contains anything, since Last() is then one below
            // Location.
            return (value >= m_location && value <= Last());
        }
        #endregion

        #region IEnumerable<int>
        public virtual System.Collections.IEnumerator GetEnumeratorWeak()
        {
            int count = m_length;
            // Enumerable.Range throws on a negative length or when location + length - 1 would
            // exceed int.MaxValue.
            IEnumerator<int> enumerator = Enumerable.Range(m_location, count).GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumeratorWeak();
        }

        public virtual IEnumerator<int> GetEnumerator()
        {
            // The length is read once, so later changes to Length do not affect this enumerator.
            int count = m_length;
            IEnumerator<int> enumerator = Enumerable.Range(m_location, count).GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }
        #endregion
        
        #region Cast/Transform

        public virtual string ToString(bool oneBased, bool showEmpty)
        {
            // Only the length picks the format here; the location matters only once the range is
            // non-empty.
            int loc = m_length;
            if(0 == loc)
            {
                string toStringResult;
                if (showEmpty)
                    toStringResult = "{Empty}";
                else
                    toStringResult = "";
                return toStringResult;
            }
            else if(1 == loc)
            {
                int offset;
                if (oneBased)
                    offset = Location + 1;
                else
                    offset = Location;
                string toStringResult = offset.ToString();
                GC.KeepAlive(this);
                return toStringResult;
            }
            int max, min;
            if(oneBased)
            {
                // With oneBased, shifting both ends up by one makes the upper bound min + loc,
                // e.g. location 2, length 5 gives "3-7".
                min = Location;
                max = min + loc;
            }
            else
            {
                min = Location;
                // Zero-based shows the inclusive last index, e.g. location 2, length 5 gives
                // "2-6".
                max = min + loc - 1;
            }
            var maxEx = (System.ValueType)max;
            int offsetEx;
            if (oneBased)
                offsetEx = min + 1;
            else
                offsetEx = min;
            var minEx = (System.ValueType)offsetEx;
            string rangeString = String.Format("{0}-{1}", minEx, maxEx);
            GC.KeepAlive(this);
            return rangeString;
        }

        public override string ToString()
        {
            return ToString(false, true);
        }

        public static IndexSetRange FromEndpoints(int pointA, int pointB)
        {
            int min = Math.Min(pointA, pointB);
            int max = Math.Max(pointA, pointB);

            // Both endpoints are inclusive and may come in either order, e.g. (7, 3) gives
            // location 3, length 5.
            return new IndexSetRange(min, max - min + 1);
        }
        #endregion

        #region Static Utility
        public static IndexSetRange Empty
        {
            // Each call returns a new instance, so changing one never alters another.
            get { return new IndexSetRange(0, 0); }
        }
        #endregion
        
        internal unsafe Kernel.IndexRange* ToKernelIndexRange(Kernel.IndexRange *toWrite)
        {
            // The caller owns toWrite, and that same pointer is returned.
            KernelMethods.InitializeIndexRange(toWrite, m_location, m_length);
            return toWrite;
        }
    }
}
