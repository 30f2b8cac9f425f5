/*
 * Hands out enumerators over a main provider and a child provider; each GetEnumerator call builds
 * a new enumerator with its own empty cache and its own change subscription.
 */
namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public class DataSource : IDataSource
    {
        IDataSourceProvider _provider;
        IDataSourceProvider _childProvider;
        public DataSource(IDataSourceProvider childProvider, IDataSourceProvider provider)
        {
            _provider = provider;
            _childProvider = childProvider;
        }
        public void Clear()
        {
        }

        public IDataSourceEnumerator GetEnumerator()
        {
            return new DataSourceEnumerator(_childProvider, _provider);
        }
    }
}
