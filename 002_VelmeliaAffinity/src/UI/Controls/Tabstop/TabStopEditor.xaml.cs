/*
 * Editor control for one tab stop: a data source built from the application's services, and
 * optionally a sink and index, backs its bindings; Delete removes the entry through that source,
 * then raises Dismiss.
 */
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Controls.Tabstop
{
    /// <summary>
    /// Interaction logic for TabStopEditor.xaml
    /// </summary>
    public partial class TabStopEditor : Border
    {
        public TabStopEditor()
        {
            // The application object must implement IServiceProvider, or this cast throws.
            DataContext = new TabStopEditorDataSource((IServiceProvider)Application.Current);

            InitializeComponent();

            DeleteButton.Click += DeleteButton_Click;
        }

        public TabStopEditor(TabStopsSink sink, int index)
        {
            DataContext = new TabStopEditorDataSource((IServiceProvider)Application.Current, sink, index);

            InitializeComponent();

            DeleteButton.Click += DeleteButton_Click;
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            TabStopEditorDataSource ds = DataContext as TabStopEditorDataSource;
            ds.DeleteCurrent();

            // Raised after the deletion, with null event args; removing the control is left to
            // subscribers.
            Dismiss?.Invoke(this, null);
        }

        /// <summary>
        /// Raised when the user deletes this editor and would like it dismissed
        /// </summary>
        public event System.EventHandler Dismiss;
    }
}
