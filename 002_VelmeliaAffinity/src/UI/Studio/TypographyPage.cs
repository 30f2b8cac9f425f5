using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// The studio page of the OpenType features of the selected text: a row for each feature of
    /// its font, which the user turns on or off, and a choice to hide the features that do not
    /// apply to the selection. The data source follows the engine only while the page is seen.
    /// </summary>
    public class TypographyPage : Border
    {
        private readonly OpenTypeDataSource m_dataSource;

        public TypographyPage()
        {
            m_dataSource = new OpenTypeDataSource(Application.Current);
            DataContext = m_dataSource;

            CheckBox hideIrrelevant = new CheckBox { Content = StringTable.OpenTypeDialog_HideIrrelevantFeatures };
            hideIrrelevant.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(OpenTypeDataSource.HideIrrelevantFeatures)));
            DockPanel.SetDock(hideIrrelevant, Dock.Top);

            FrameworkElementFactory row = new FrameworkElementFactory(typeof(CheckBox));
            row.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(OpenTypeListItemViewModel.Value)));
            ItemsControl items = new ItemsControl { ItemTemplate = new DataTemplate { VisualTree = row } };
            items.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(OpenTypeDataSource.Items)));

            DockPanel panel = new DockPanel();
            panel.Children.Add(hideIrrelevant);
            panel.Children.Add(new ScrollViewer { Content = items, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
            Child = panel;

            IsVisibleChanged += (sender, e) => m_dataSource.OnIsVisibleChanged((bool)e.NewValue);
        }

        /// <summary>
        /// Keeps the data source's scale current when the page moves to a monitor with another DPI.
        /// </summary>
        protected override void OnDpiChanged(DpiScale oldDpi, DpiScale newDpi)
        {
            base.OnDpiChanged(oldDpi, newDpi);
            m_dataSource.SetScale(newDpi.DpiScaleX);
        }
    }
}
