using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// A dialog whose controls and OK/Cancel buttons come from the reflected items of its data
    /// source. The buttons act through the data source, which checks the values and raises its
    /// dismiss request; the dialog closes on that request. Unless the caller keeps it, the data
    /// source is disposed when the dialog closes.
    /// </summary>
    public class ReflectedLayoutDialog : AffinityDialog
    {
        private readonly DialogDataSourceWithReflection m_dataSource;

        public ReflectedLayoutDialog(DialogDataSourceWithReflection dataSource)
        {
            m_dataSource = dataSource;
            DataContext = dataSource;
            m_dataSource.DismissHandler += OnRequestClose;
            CloseDialogCommand = new DelegateCommand(param => OnAcceptButtonExecute(param));
            DockPanel buttonRow = new DockPanel { LastChildFill = false };
            DockPanel.SetDock(buttonRow, Dock.Bottom);
            buttonRow.Children.Add(CreateButtons("LeftButtons", Dock.Left));
            buttonRow.Children.Add(CreateButtons("RightButtons", Dock.Right));
            DockPanel content = new DockPanel();
            content.Children.Add(buttonRow);
            content.Children.Add(CreateLayout());
            Content = content;
        }

        /// <summary>
        /// The layout of a data source's reflected items (its Properties, or those at the given
        /// path), less the dialog buttons, which stand in the dialog's button row. A dialog or page
        /// whose markup gives its own content replaces it.
        /// </summary>
        internal static ReflectedCategoryLayout CreateLayout(string path = "Properties")
        {
            ReflectedCategoryLayout layout = new ReflectedCategoryLayout();
            Grid.SetIsSharedSizeScope(layout, true);
            layout.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(path));
            layout.Items.Filter = item => !(item is DialogButtonReflectedItem);
            return layout;
        }

        private static ItemsControl CreateButtons(string path, Dock dock)
        {
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsControl buttons = new ItemsControl { ItemsPanel = new ItemsPanelTemplate(row) };
            DockPanel.SetDock(buttons, dock);
            buttons.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(path));
            return buttons;
        }

        /// <summary>
        /// True when whoever made the data source disposes of it; otherwise the dialog does when
        /// it closes.
        /// </summary>
        public bool CallerIsResponsibleForDataSource { get; set; }

        /// <summary>
        /// The data source the dialog was made with.
        /// </summary>
        public DialogDataSourceWithReflection DataSource
        {
            get { return m_dataSource; }
        }

        /// <summary>
        /// Releases the data source; the panel service calls this on a closed dialog before it
        /// replaces it.
        /// </summary>
        public void Dispose()
        {
            m_dataSource.Dispose();
        }

        /// <summary>
        /// Closes the dialog as its OK button does (a double-click on a choice, for example).
        /// </summary>
        public ICommand CloseDialogCommand { get; private set; }

        /// <summary>
        /// The data source checks its values and, when they are complete, requests the close.
        /// </summary>
        protected override void OnAcceptButtonExecute(object param)
        {
            if (!Validate())
            {
                return;
            }
            PerformDialogButtonAction(m_dataSource.OkButton, true);
        }

        /// <summary>
        /// The data source cancels and requests the close.
        /// </summary>
        protected override void OnCancelButtonExecute(object param)
        {
            PerformDialogButtonAction(m_dataSource.CancelButton, false);
        }

        /// <summary>
        /// The data source acts on its button; where the engine reflects no such button, the
        /// dialog closes as OK or as cancel.
        /// </summary>
        private void PerformDialogButtonAction(DialogButtonReflectedItem button, bool isOK)
        {
            if (button == null)
            {
                m_dataSource.OnRequestClose(isOK);
            }
            else
            {
                m_dataSource.PerformDialogButtonAction(button);
            }
        }

        /// <summary>
        /// Closing the window is cancelling through the data source, which then requests the close.
        /// </summary>
        protected override bool PerformCancel()
        {
            return false;
        }

        protected override void CloseWindow()
        {
            PerformDialogButtonAction(m_dataSource.CancelButton, false);
        }

        protected override void OnClosed(EventArgs e)
        {
            m_dataSource.DismissHandler -= OnRequestClose;
            if (!CallerIsResponsibleForDataSource)
            {
                m_dataSource.Dispose();
            }
            base.OnClosed(e);
        }
    }
}
