/*
 * Stores the page's preview view models and its WPF list selection mode.
 */
namespace Velmelia.Interop.Persona.Data
{
public partial class PlaceToolSourcesPageDataSource : DataSourceWithTool {
private System.Collections.ObjectModel.ObservableCollection<PlaceToolPreviewViewModel> m_sources;
private System.Windows.Controls.SelectionMode m_selectionMode;
}
}
