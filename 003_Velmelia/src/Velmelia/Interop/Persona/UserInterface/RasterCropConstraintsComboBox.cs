using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.UserInterface
{
    // Combo box containing the constraint options for raster cropping
    internal class RasterCropConstraintsComboBox : ComboBoxContextBarItem
    {
        private UnitType? m_outputUnitType;

        /// <summary>
        /// The unit the constraints are shown in, kept in step with the width and height.
        /// </summary>
        public virtual UnitType? OutputUnitType
        {
            get { return m_outputUnitType; }
            set
            {
                if (m_outputUnitType != value)
                {
                    m_outputUnitType = value;
                    OnPropertyChanged("OutputUnitType");
                }
            }
        }
    }
}
