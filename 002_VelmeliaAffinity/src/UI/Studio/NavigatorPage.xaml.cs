using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of the navigator, found by its identifier in PageIds and shown or hidden by its
    /// toggle command. It lists the viewpoints saved on it; the previous and next viewpoint commands
    /// are enabled only while it holds one, and select the one after or before the selected one.
    /// </summary>
    public partial class NavigatorPage : Border
    {
        public NavigatorPage()
        {
            InitializeComponent();
            ViewpointList.ItemsSource = Viewpoints;
            // The previous and next viewpoint commands step through the list.
            INotificationService notificationService = Application.Current.GetService<INotificationService>();
            notificationService.NextViewPoint += (sender, e) => SelectViewpoint(1);
            notificationService.PreviousViewPoint += (sender, e) => SelectViewpoint(-1);
        }

        /// <summary>
        /// The viewpoint after (or before) the selected one is selected, going round at either end.
        /// </summary>
        private void SelectViewpoint(int step)
        {
            int selected = ViewpointList.SelectedIndex < 0 && step < 0 ? 0 : ViewpointList.SelectedIndex;
            if (Viewpoints.Count > 0)
            {
                ViewpointList.SelectedIndex = (selected + step + Viewpoints.Count) % Viewpoints.Count;
            }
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
