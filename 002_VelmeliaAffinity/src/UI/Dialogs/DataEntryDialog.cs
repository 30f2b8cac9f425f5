using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The small panel in which the user types exact values while a tool works on the document
    /// (a move, a shape, a stroke width). Its fields are the reflected items of the tool's data
    /// source; it floats beside the document and keeps its place between uses. One panel of each
    /// kind (each kind of data source) is shown at a time.
    /// </summary>
    public abstract class DataEntryDialog<TDataSource> : ReflectedLayoutDialog
        where TDataSource : DialogDataSourceWithReflection
    {
        private static DataEntryDialog<TDataSource> s_singleton;

        protected DataEntryDialog(TDataSource dataSource)
            : base(dataSource)
        {
            ShouldRememberPosition = true;
            Owner = System.Windows.Application.Current?.MainWindow;
            Closed += OnClosed;
        }

        /// <summary>
        /// Shows the panel that create makes. While a panel of this kind is already shown it stays
        /// as it is, and false is returned.
        /// </summary>
        protected static bool ShowSingleton(Func<DataEntryDialog<TDataSource>> create)
        {
            if (s_singleton != null)
            {
                return false;
            }

            s_singleton = create();
            s_singleton.Show();
            return true;
        }

        /// <summary>
        /// Hands the value still being typed in the focused field to the data source, which
        /// otherwise receives it only when the field loses the focus; false when no panel is shown.
        /// </summary>
        public static bool CommitSingleton()
        {
            if (s_singleton == null)
            {
                return false;
            }

            if (FocusManager.GetFocusedElement(s_singleton) is TextBox textBox)
            {
                textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            }
            return true;
        }

        /// <summary>
        /// Closes the panel; false when none is shown.
        /// </summary>
        public static bool CloseSingleton()
        {
            if (s_singleton == null)
            {
                return false;
            }

            s_singleton.Close();
            return true;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            // Only the shown panel clears the field, which lets ShowSingleton create a new one.
            if (this == s_singleton)
            {
                s_singleton = null;
            }

            Closed -= OnClosed;
        }
    }
}
