/*
 * Passes preview and committed font size values to SetSize with the stored unit type, and calls
 * Update(false) when a committed value's SetSize returns false.
 */
using System;

namespace Velmelia.Interop.Persona.UserInterface
{
    internal partial class FontSizeComboBoxContextBarItem : UnitComboBoxContextBarItem
    {
        private Kernel.UnitValue.UnitType m_unitType;

        protected override void OnPreviewItemChanged()
        {
            var item = this.m_previewItem;
            // With no preview item, a null value still goes to SetSize instead of being skipped.
            Units.UnitValue value = item == null ? null : (Units.UnitValue)item.Data;
            var unitType = this.m_unitType;
            SetSize(value, true, unitType);

            // Keeps this instance reachable until SetSize has returned.
            GC.KeepAlive(this);
        }

        protected override void OnUnitValueChanged()
        {
            var unitType = this.m_unitType;
            if (!SetSize(this.UnitValue, false, unitType))
                Update(false);
        }
    }
}
