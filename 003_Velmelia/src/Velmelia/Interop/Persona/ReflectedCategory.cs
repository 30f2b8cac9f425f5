using System;
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A group of reflected items (a sub-group, a stack, the parts of a size or a rectangle),
    /// made over the native group it shows. Its items are held in Reflecteds in the native order,
    /// which the parts read by position.
    /// </summary>
    public class ReflectedCategory : ReflectedItemBase
    {
        private readonly IntPtr m_reflected;

        private readonly ObservableCollection<IReflectedItem> m_reflecteds = new ObservableCollection<IReflectedItem>();

        public unsafe ReflectedCategory(hmj* pReflected)
        {
            m_reflected = (IntPtr)pReflected;
        }

        public unsafe ReflectedCategory(global::Kernel.cds* pReflected)
        {
            m_reflected = (IntPtr)pReflected;
        }

        public ObservableCollection<IReflectedItem> Reflecteds
        {
            get
            {
                return m_reflecteds;
            }
        }

        /// <summary>
        /// Disposing the group disposes the items it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    foreach (IReflectedItem item in m_reflecteds)
                    {
                        item?.Dispose();
                    }
                    m_reflecteds.Clear();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
