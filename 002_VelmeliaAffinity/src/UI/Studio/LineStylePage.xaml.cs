using System.Windows.Controls;

// ReSharper disable once CheckNamespace

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for LineStylePage.xaml
    /// </summary>
    public partial class LineStylePage : Border, Windows.UI.Studio.Controls.IStudioContextMenu
    {
        public LineStylePage()
        {
            InitializeComponent();
            
            // brushList is created by InitializeComponent, so Init must come after it or the field
            // is null.
            brushList.Init(Interop.Persona.Data.BrushType.LineStyle);
        }

        /// <summary>
        /// Returns a ContextMenu for the UI Element
        /// </summary>
        public ContextMenu GetContextMenu()
        {
            // The page's right-click menu is the brush list's own.
            return brushList.GetContextMenu();
        }
    }
}
