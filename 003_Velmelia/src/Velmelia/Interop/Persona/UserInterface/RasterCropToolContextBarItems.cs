using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Units;
using Kernel.UnitValue;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Stores context bar items related to the Raster crop tool
    /// </summary>
    public class RasterCropToolContextBarItems : ContextBarItems
    {
        // Crop method
        private RasterCropMethodComboBox m_methodComboBox;

        // Crop constraints
        private RasterCropConstraintsComboBox m_constraintsComboBox;

        // Crop units
        private RasterCropUnitsComboBox m_unitsComboBox;

        // Generative expand model picker
        private GenerativeExpandModelComboBox m_modelComboBox;

        // Number of images
        private ContextBarItem m_numberOfImagesItem;

        // Width
        private RasterCropWidthControl m_widthControl;

        // Height
        private RasterCropHeightControl m_heightControl;

        // DPI
        private RasterCropDPIControl m_dpiControl;

        /// <summary>
        /// Get the tool type that this raster crop context bar items relates to
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            // Generative expand derives from this class and overrides the tool type, so the same
            // items serve both tools.
            return ToolType.RasterCrop;
        }

        /// <summary>
        /// Width, height and constraints must all show the same unit, so a unit change is pushed to
        /// all three together.
        /// </summary>
        private void UpdateUnits(Units.UnitType ut)
        {
            m_widthControl.OutputUnitType = ut;
            m_heightControl.OutputUnitType = ut;
            m_constraintsComboBox.OutputUnitType = ut;

            // Keeps this object reachable until the updates above finish, so it is not collected
            // partway through.
            GC.KeepAlive(this);
        }

        // When the generative expand model changes, we need to reevaluate the minimum number of images available to the tool.
        private void OnGenerativeExpandModelChanged(object sender, EventArgs e)
        {
            // Does nothing when the image-count item has not been created yet.
            m_numberOfImagesItem?.Update(false);

            // Keeps this object alive until the refresh has returned.
            GC.KeepAlive(this);
        }
    }
}
