/*
 * Exposes a virtualized list of Equation items. The count is read from the equations block of the
 * native tool state held by a ToolStateHandle, which is disposed along with the collection.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;

    [System.Reflection.DefaultMember("Item")]
    public class EquationCollection : VirtualizedCollection<Equation>, IDisposable
    {
        private readonly ToolStateHandle m_toolState;
        protected unsafe override int GetCount()
        {
            // Both the tool state pointer and its equations pointer must be non-null before
            // numEquations is read. If either is null the count is 0.
            return (int)(m_toolState.op_Implicit() && m_toolState.op_MemberSelection()->equations != null ? m_toolState.op_MemberSelection()->equations->numEquations : 0);
        }

        public void ReservedSlot()
        {
        }
        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolState.Dispose();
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
