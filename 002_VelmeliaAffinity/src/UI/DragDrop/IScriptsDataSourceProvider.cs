using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.DragDrop
{
    /// <summary>
    /// Lets drag-drop handlers reach the scripts library page data source from its owner.
    /// </summary>
    public interface IScriptsDataSourceProvider
    {
        ScriptsLibraryPageDataSource DataSource { get; }
    }
}
