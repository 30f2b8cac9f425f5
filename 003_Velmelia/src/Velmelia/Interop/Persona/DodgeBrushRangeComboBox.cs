/*
 * Derives the default dodge range from the range of a newly constructed combo box.
 */
using System;

using RasterTools;

namespace Velmelia.Interop.Persona
{
    namespace UserInterface
    {
        internal partial class DodgeBrushRangeComboBox: ComboBoxContextBarItem
        {
            static public RasterDodgeBrushCommand.Range GetDefaultRange()
            {
                // A fresh instance, so its initial state decides the result.
                var rangeComboBox=new DodgeBrushRangeComboBox();
                return rangeComboBox.GetRange();
            }
        }
    }
}
