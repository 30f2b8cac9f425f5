/*
 * Extends UnitComboBoxContextBarItem with a UnitBinding, a UnitCollection, a ToolHandle and a unit
 * type, and adds an IDisposable implementation that releases the first three. Explicit disposal
 * releases them in a fixed order: tool, then units, then binding.
 */
using System;
using Kernel;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;

namespace eq
{
    internal class ReflectedUnitComboBoxContextBarItem : UnitComboBoxContextBarItem, IDisposable
    {
        private readonly UnitBinding m_Binding;
        private readonly UnitCollection m_units;

        private readonly ToolHandle m_tool;
        private Kernel.UnitValue.UnitType m_unitType;

        public void RefreshUnits()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// The nested try/finally blocks attempt each release even when an earlier one throws: tool
        /// first, then units, then binding. With false, nothing is released.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    ((IDisposable)this.m_tool).Dispose();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)this.m_units).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.m_Binding).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the managed cleanup, then suppresses finalization so the finalizer will not repeat
        /// it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
