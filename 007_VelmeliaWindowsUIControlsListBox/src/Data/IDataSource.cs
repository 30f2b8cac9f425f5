/*
 * Declares a clearable data source that hands out its own enumerators.
 */
namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public interface IDataSource
    {
        IDataSourceEnumerator GetEnumerator();

        void Clear();
    }
}
