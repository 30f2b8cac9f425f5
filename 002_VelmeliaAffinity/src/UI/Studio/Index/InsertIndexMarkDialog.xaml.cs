using Velmelia.Interop.Persona;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.UI.Dialogs;

namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// Interaction logic for InsertIndexMarkDialog.xaml
    /// </summary>
    public partial class InsertIndexMarkDialog : AffinityDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsertIndexMarkDialog"/> class.
        /// </summary>
        public InsertIndexMarkDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when the window is activated.
        /// </summary>
        /// <param name="e">Event arguments associated with the event.</param>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // The null checks cover activation before the suggestions control or its items source
            // exists.
            if (Suggestions != null && Suggestions.ItemsSource != null)
            {
                // Reopens the suggestion popup on every activation, but only when there is at
                // least one suggestion to show.
                Suggestions.IsPopupOpen = Suggestions.ItemsSource.Any();
            }
        }
    }
}
