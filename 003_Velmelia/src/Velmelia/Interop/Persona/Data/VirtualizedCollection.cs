using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This is a collection that will do a "virtualized read". That is,
    /// items are created on demand, based on their index, by the
    /// sub-class and kept in an in-memory cache. In this way, we can
    /// provide managed access to large collections without consuming
    /// allot of memory.
    /// </summary>
    public abstract class VirtualizedCollection<T> : IList<T>, IList, INotifyCollectionChanged
    where T : class
    {
        /// <summary>
        /// Re-entrancy guard, not a thread lock. While it is busy, every OnCollectionChanged
        /// overload raises nothing. GetItem holds it during CreateItem, so notifications raised
        /// while an item is being created are dropped.
        /// </summary>
        protected SimpleMonitor m_monitor = new SimpleMonitor();

        /// <summary>
        /// Counts nested Enter calls so that overlapping sections nest. Every Enter must be paired
        /// with one Exit, or Busy stays true and all later notifications are dropped.
        /// </summary>
        protected class SimpleMonitor
        {
            private int _busyCount = 0;

            public bool Busy
            {
                get
                {
                    bool retVal;

                    if (_busyCount > 0)
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                    }

                    return retVal;
                }
            }

            public void Enter()
            {
                _busyCount++;
            }
            public void Exit()
            {
                _busyCount--;
            }
        }

        /// <summary>
        /// Cache keyed by item index. Being sorted, it yields keys and values in ascending index
        /// order, so IndexOf returns the lowest matching index and CachedItems is ordered by index.
        /// </summary>
        protected SortedDictionary<Int32, T> itemCache = new SortedDictionary<Int32, T>();


        public VirtualizedCollection()
        {
        }

        /// <summary>
        /// How many objects are there in the collection?
        /// </summary>
        public Int32 Count
        {
            get
            {
                // The size comes from the sub-class, not from the cache. CacheCount gives the
                // number of items actually held.
                return GetCount();
            }
        }

        /// <summary>
        /// May return null. A null item is handed to the caller but never cached, so the next read
        /// of that index calls CreateItem again.
        /// </summary>
        protected abstract T CreateItem(Int32 index);
        protected abstract Int32 GetCount();

        /// <summary>
        /// Indicate whether the object is read-only.
        /// </summary>
        public Boolean IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public Int32 CacheCount()
        {
            return itemCache.Count;
        }
        /// <summary>
        /// Only the items created so far and not yet trimmed or removed, in index order. It is a
        /// live view of the cache, not a copy.
        /// </summary>
        public IEnumerable<T> CachedItems()
        {
            return itemCache.Values;
        }

        /// <summary>
        /// Tells bound views to re-read everything but keeps the cache. Cached items are handed
        /// back unchanged; use Clear to have them created again.
        /// </summary>
        public void Refresh()
        {
            OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        /// <summary>
        /// Indicate whether the object is synchronized. This member
        /// is not relevant for this sample, and will always return
        /// false.
        /// </summary>
        public Boolean IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Return the root object that is synchronized. This member
        /// is not relevant for this sample, and will always throw
        /// a NotSupportedException.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public virtual event NotifyCollectionChangedEventHandler CollectionChanged;

        public virtual void OnCollectionChanged(NotifyCollectionChangedAction action, IList changedItems, Int32 startingIndex)
        {
            if (!m_monitor.Busy)
            {
                m_monitor.Enter();
                // Copied to a local before the null check so the handler cannot become null
                // between the test and the call. A change raised from inside a handler is dropped
                // because the monitor is busy.
                NotifyCollectionChangedEventHandler handler = CollectionChanged;
                if (handler != null)
                    handler(this, new NotifyCollectionChangedEventArgs(action, changedItems, startingIndex));
                m_monitor.Exit();
            }
        }
        public virtual void OnCollectionChanged(NotifyCollectionChangedAction action, object item, Int32 index)
        {
            if (!m_monitor.Busy)
            {
                m_monitor.Enter();
                NotifyCollectionChangedEventHandler handler = CollectionChanged;
                if (handler != null)
                    handler(this, new NotifyCollectionChangedEventArgs(action, item, index));
                m_monitor.Exit();
            }
        }
        protected virtual void OnCollectionChanged(NotifyCollectionChangedAction action)
        {
            if (!m_monitor.Busy)
            {
                m_monitor.Enter();
                NotifyCollectionChangedEventHandler handler = CollectionChanged;
                if (handler != null)
                    handler(this, new NotifyCollectionChangedEventArgs(action));
                m_monitor.Exit();
            }
        }

        #region IList<Type> Members

        /// <summary>
        /// Add an item to the collection. This member is inherited 
        /// but does not apply to this implementation of a collection.
        /// It does nothing.
        /// </summary>
        public void Add(T value)
        {
        }

        /// <summary>
        /// Add an object to the list. This member is inherited but does
        /// not apply to this implementation of a collection. It does
        /// nothing and always returns zero.
        /// </summary>
        Int32 IList.Add(object value)
        {
            return 0;
        }

        /// <summary>
        /// Clear the collection. This member needs to simply clear the
        /// local cache.
        /// </summary>
        public virtual void Clear()
        {
            // Only the cache is emptied. Count still comes from GetCount, and the next reads
            // recreate items through CreateItem.
            itemCache.Clear();
            OnCollectionChanged(NotifyCollectionChangedAction.Reset);
        }

        /// <summary>
        /// Indicate whether a given value is contained in the local cache.
        /// </summary>
        public Boolean Contains(T value)
        {
            // Only looks at cached items, so an item that was never created, or was trimmed,
            // reports false.
            Boolean retVal = itemCache.ContainsValue(value);
            return retVal;
        }

        /// <summary>
        /// This member is inherited but does not apply to this
        /// implementation of a collection. It always returns false.
        /// </summary>
        Boolean IList.Contains(object value)
        {
            return false;
        }

        /// <summary>
        /// Copy the content of the collection into an array, starting at a
        /// given index. This member is inherited but does not apply to this
        /// implementation of a collection. It does nothing.
        /// </summary>
        public void CopyTo(T[] array, Int32 index)
        {
        }

        /// <summary>
        /// Copy the content of the collection into an array, staring at a
        /// given index. This member is inherited but does not apply to this
        /// implementation of a collection, therefore a NotSupportedException
        /// will always be thrown.
        /// </summary>
        public void CopyTo(System.Array items, Int32 index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Remove a value from the local cache and raise a Remove
        /// notification if it was found.
        /// </summary>
        public Boolean Remove(T value)
        {
            // IndexOf only searches the cache, so an item that is not currently cached is not
            // found and false is returned.
            Int32 index = IndexOf(value);
            if (index >= 0)
            {
                // Drops the cache entry before the Remove notification, so a view re-reading that
                // index gets a freshly created item.
                RemoveAt(index);
                OnCollectionChanged(NotifyCollectionChangedAction.Remove, value, index);
                return true;
            }
            else
            {
                return false;
            }
        }

        public void RemoveRange(int from, int count)
        {
        }

        /// <summary>
        /// Remote an object from the collection. This member is inherited but
        /// does not apply to this implementation of a collection. It does
        /// nothing.
        /// </summary>
        void IList.Remove(object value)
        {
        }

        /// <summary>
        /// Get an enumerator that can be used to iterate through the collection
        /// </summary>
        protected virtual IEnumerator<T> GetEnumerator()
        {
            // Enumerates cached items only, in ascending index order, not every index up to Count.
            return (IEnumerator<T>)itemCache.Values.GetEnumerator();
        }
        IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }

        protected virtual IEnumerator GetEnumeratorOld()
        {
            return (IEnumerator)itemCache.Values.GetEnumerator();
        }
        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumeratorOld();
        }

        /// <summary>
        /// Return the index of a given value, searching the local cache.
        /// </summary>
        public Int32 IndexOf(T value)
        {
            // Linear scan of the cache in ascending key order. Returns the first match, or -1 when
            // the value is not cached. Null is never cached, so a null value always gives -1.
            foreach (int index in itemCache.Keys)
            {
                if (EqualityComparer<T>.Default.Equals(itemCache[index], value))
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Return the index of a given value, searching the local cache.
        /// Returns -1 when the value is not a cached item.
        /// </summary>
        Int32 IList.IndexOf(object value)
        {
            return value is T ? IndexOf((T)value) : -1;
        }

        /// <summary>
        /// Insert a given value into the collection at a certain index. This
        /// member is inherited but does not apply to this implementation of
        /// a collection. It does nothing.
        /// </summary>
        public void Insert(Int32 index, T value)
        {
        }

        /// <summary>
        /// Insert a given value into the collection at a certain index. This
        /// member is inherited but does not apply to this implementation of
        /// a collection. It does nothing.
        /// </summary>
        void IList.Insert(Int32 index, object value)
        {
        }

        /// <summary>
        /// Remove a value from the collection at the given index. If the
        /// index is cached then we will remove it from the cache. This
        /// effectively causes the object at the given index to be invalidated.
        /// Next time the object is referenced from the collection it will
        /// be created again.
        /// </summary>
        public void RemoveAt(Int32 index)
        {
            // Only invalidates the cache entry and raises no notification. The next read of this
            // index creates the item again.
            if (itemCache.ContainsKey(index))
            {
                itemCache.Remove(index);
            }
        }

        /// <summary>
        /// Get/set a value at a given index.
        /// </summary>
        public T this[Int32 index]
        {
            get
            {
                return GetItem(index);
            }
            set
            {
                throw new NotSupportedException();
            }

        }

        /// <summary>
        /// Get/set a value at a given index. Setting a value does nothing.
        /// </summary>
        object IList.this[Int32 index]
        {
            get
            {
                return GetItem(index);
            }
            set
            {
            }
        }

        /// <summary>
        /// Indicate whether the collection is of fixed size. For this
        /// implementation of a collecgion, we will always return false.
        /// </summary>
        public Boolean IsFixedSize
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Return a cached item, or create it if it is not cached.
        /// This member also triggers the cache trimming mechanism, as
        /// defined by the sub-classed GetMaximumCacheCount() member.
        /// </summary>
        protected T GetItem(Int32 index)
        {
            // Only a cache miss creates an item and trims the cache. Reading an already cached
            // index leaves the cache as it is.
            if (!itemCache.ContainsKey(index))
            {
                m_monitor.Enter();

                // Create the item based on it's index
                T item = CreateItem(index);

                if (item != null)
                {
                    // Added before trimming. The trim window always contains the new index, so the
                    // item just created is never evicted.
                    itemCache.Add(index, item);
                    TrimCacheAround(index);
                }

                m_monitor.Exit();

                return item;
            }

            return itemCache[index];
        }

        /// <summary>
        /// Specify the maximum number of un-referenced cached objects that
        /// we allow to be stores in memory. If this method returns zero, then
        /// we will not trim the cache at all.
        /// </summary>
        protected virtual Int32 GetMaximumCacheCount()
        {
            // Zero or any negative value disables trimming, and the cache then grows without
            // limit.
            return 0;
        }

        /// <summary>
        /// For the given index, calculate the left and right bounds of the
        /// index space surrounding the index. The bounds will be centered on
        /// the index, and will be sized such that it equals the maximum cache
        /// size.
        ///
        /// Once established, remove any keys from the cache that are not
        /// contained within the bounds.
        /// </summary>
        protected void TrimCacheAround(Int32 index)
        {
            Int32 maximumCacheCount = GetMaximumCacheCount();

            if (maximumCacheCount > 0)
            {
                // Trims only once the cache exceeds the maximum, and then leaves at most the
                // maximum number of entries.
                if (itemCache.Count > maximumCacheCount)
                {
                    // Window of maximumCacheCount indices starting half a window below the index,
                    // clamped at zero. With a maximum of 10 and index 25 it keeps 20 to 29; with
                    // index 3 it keeps 0 to 9.
                    Int32 minIndex = Math.Max(0, index - maximumCacheCount / 2);
                    Int32 maxIndex = minIndex + maximumCacheCount - 1;

                    List<Int32> indiciesToRemove = new List<Int32>();

                    // Find all indicies not within the range
                    foreach (int i in itemCache.Keys)
                    {
                        if (i < minIndex || i > maxIndex)
                        {
                            indiciesToRemove.Add(i);
                        }
                    }

                    // Remove all indicies outside of the range
                    foreach (int i in indiciesToRemove)
                    {
                        itemCache.Remove(i);
                    }
                }
            }
        }

        #endregion
    }
}
