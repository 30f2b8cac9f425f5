/*
 * A context bar combo box item that adds no behaviour to ComboBoxContextBarItem beyond a
 * parameterless constructor.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.UserInterface
{
    #region ChooseArtboardComboBox
    class ChooseArtboardComboBox : ComboBoxContextBarItem
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChooseArtboardComboBox()
        {
        }
    }

    #endregion
}
