/*
 * A process-wide registry of disposable objects held only through weak references, so registering
 * an object does not keep it alive. Register and UnRegister add and remove keys under a lock on
 * the shared set. ForceFinalise disposes every entry that is still alive and then discards the
 * set. GroupItems and SelectItems turn entries into per-type count labels.
 */
namespace Velmelia.Interop.Persona
{
    using System;
    using System.Collections.Generic;
	using System.Linq;
	
    internal class DisposableResources
    {
        private static HashSet<WeakReferenceKey> m_disposables;

        static DisposableResources()
        {
            m_disposables = new HashSet<WeakReferenceKey>();
        }

        public static void Register(IDisposable disposable)
        {
            lock (m_disposables)
            {
                // Add it to the list
                WeakReferenceKey item = new WeakReferenceKey(disposable);
                // Add returns false for an object that is already registered, so duplicates are
                // ignored.
                var done = m_disposables.Add(item);
            }
        }

        public static void UnRegister(IDisposable disposable)
        {
            lock (m_disposables)
            {
                // Remove it from the list
                WeakReferenceKey item = new WeakReferenceKey(disposable);
                // A fresh key matches the stored one because it caches the same hash and compares
                // the live targets.
                var done = m_disposables.Remove(item);
            }
        }

        public static void ForceFinalise()
        {
            try
            {
                lock (m_disposables)
                {
                    // Live targets are copied first, so a Dispose that re-enters UnRegister on
                    // this thread, which the reentrant lock allows, does not change the set while
                    // it is being enumerated.
                    var disposables = new List<IDisposable>(m_disposables.Count);

                    foreach (var resource in m_disposables)
                    {
                        var disposable = (IDisposable)resource.Item;
                        // Entries whose target has been collected yield null and are skipped.
                        if (null != disposable)
                        {
                            disposables.Add(disposable);
                        }
                    }

                    foreach (var disposable in disposables)
                    {
                        if (null != disposable)
                        {
                            disposable.Dispose();
                        }
                    }
                    disposables.Clear();
                    disposables = null;
					m_disposables.Clear();
                }
            }
            finally
            {
                m_disposables = null;
            }
        }

        /// <summary>
        /// Grouping function for WPF.
        /// </summary>
        public static string GroupItems(IDisposable s)
        {
            return s.GetType().Name;
        }

        /// <summary>
        /// Select function for WPF
        /// </summary>
        public static string SelectItems(IGrouping<string, IDisposable> g)
        {
            var Count = g.Count();

            // For a group keyed Foo that holds three items, the result is Foo: 3.
            return string.Format("{0}: {1}", g.Key, Count);
        }
    }
}
