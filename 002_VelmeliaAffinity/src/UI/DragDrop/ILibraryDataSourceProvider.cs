/*
 * Lets an object expose its library page data source through a read-only property.
 */
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.DragDrop
{
    public interface ILibraryDataSourceProvider
    {
        LibraryPageDataSource DataSource { get; }
    }
}
