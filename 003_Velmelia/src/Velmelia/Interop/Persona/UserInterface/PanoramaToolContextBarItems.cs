using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Contextual Toolbar for general panorama tools
    /// </summary>
    public abstract partial class PanoramaToolContextBarItems : ContextBarItems
    {
        /// <summary>
        /// This field is never assigned or read in the code shown here.
        /// </summary>
        RasterCropToolContextBarItems m_cropToolContextBarItems;

        /// <summary>
        /// Apply the panorama editing to the current texture.
        /// </summary>
        /// <remarks>The default workspace is restored</remarks>
        /// <param name="object">not used</param>
        private void OnApply( object @object )
        {
            Apply();
            // The switch comes after Apply so the edit is committed before the panorama workspace
            // is left; reversing the order would leave the workspace with the edit not yet
            // applied.
            Application.Current.GetService<IWorkspaceOwnerService>().SwitchToDefaultWorkspace();
            // Keeps this toolbar reachable until the workspace switch has returned, so it cannot
            // be collected while Apply and the switch are still running.
            GC.KeepAlive( this );
        }
    }

    /// <summary>
    /// Contextual Toolbar for the Panorama Hand editing tool
    /// </summary>
    public class PanoramaHandToolContextBarItems : PanoramaToolContextBarItems
    {
        /// <summary>
        /// Gets the preferred tool type for this contextual toolbar
        /// </summary>
        /// <returns>ToolType.PanoramaHand</returns>
        public override ToolType GetPreferredToolType()
        {
            // Each subclass differs only in the tool it prefers; the shared apply behaviour lives
            // in the base class.
            return ToolType.PanoramaHand;
        }
    }

    /// <summary>
    /// Contextual Toolbar for the Panorama Zoom editing tool
    /// </summary>
    public class PanoramaZoomToolContextBarItems : PanoramaToolContextBarItems
    {
        /// <summary>
        /// Gets the preferred tool type for this contextual toolbar
        /// </summary>
        /// <returns>ToolType.PanoramaZoom</returns>
        public override ToolType GetPreferredToolType()
        {
            return ToolType.PanoramaZoom;
        }
    }

    /// <summary>
    /// Contextual Toolbar for the Panorama Align editing tool
    /// </summary>
    public class PanoramaAlignToolContextBarItems : PanoramaToolContextBarItems
    {
        /// <summary>
        /// Gets the preferred tool type for this contextual toolbar
        /// </summary>
        /// <returns>ToolType.PanoramaAlign</returns>
        public override ToolType GetPreferredToolType()
        {
            return ToolType.PanoramaAlign;
        }
    }

    /// <summary>
    /// Contextual Toolbar for the Panorama LabelBrush editing tool
    /// </summary>
    public class PanoramaLabelBrushToolContextBarItems : PanoramaToolContextBarItems
    {
        /// <summary>
        /// Gets the preferred tool type for this contextual toolbar
        /// </summary>
        /// <returns>ToolType.PanoramaLabelBrush</returns>
        public override ToolType GetPreferredToolType()
        {
            return ToolType.PanoramaLabelBrush;
        }
    }

    /// <summary>
    /// Contextual Toolbar for the Panorama Unlabel Brush editing tool
    /// </summary>
    public class PanoramaUnlabelBrushContextBarItems : PanoramaToolContextBarItems
    {
        /// <summary>
        /// Gets the preferred tool type for this contextual toolbar
        /// </summary>
        /// <returns>ToolType.PanoramaUnlabelBrush</returns>
        public override ToolType GetPreferredToolType()
        {
            // Unlike its siblings, this class name has no Tool before ContextBarItems, so a search
            // by that pattern will miss it.
            return ToolType.PanoramaUnlabelBrush;
        }
    }
}
