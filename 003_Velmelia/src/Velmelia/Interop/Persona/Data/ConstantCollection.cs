/*
 * Exposes a virtualized list of Constant items. The count comes from the native values block held
 * by a ConstantValuesHandle, which is disposed along with the collection.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;

    [System.Reflection.DefaultMember("Item")]
    public class ConstantCollection : VirtualizedCollection<Constant>, IDisposable
    {
        private readonly ConstantValuesHandle m_values;
        protected unsafe override int GetCount()
        {
            // An empty handle gives 0 instead of dereferencing null. Otherwise the native
            // numValues is cast to int.
            return m_values.op_Implicit() ? (int)m_values.op_MemberSelection()->numValues : 0;
        }

        public void ReservedEntry()
        {
        }
        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_values.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
