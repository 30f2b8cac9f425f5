using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of the navigator, found by its identifier in PageIds and shown or hidden by its
    /// toggle command. It holds the viewpoints saved on it; the previous and next viewpoint commands
    /// are enabled only while it holds one.
    /// </summary>
    public partial class NavigatorPage : Border
    {
        public NavigatorPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The viewpoints saved on the page.
        /// </summary>
        public ObservableCollection<NavigatorViewpoint> Viewpoints { get; } = new ObservableCollection<NavigatorViewpoint>();

        /// <summary>
        /// Whether the page holds at least one saved viewpoint.
        /// </summary>
        public bool HasViewpoints()
        {
            return Viewpoints.Any();
        }
    }
}
