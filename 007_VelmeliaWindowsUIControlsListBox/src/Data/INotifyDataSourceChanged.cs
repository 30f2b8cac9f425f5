/*
 * Declares the DataSourceChanged event, which IDataSourceProvider inherits.
 */
using System;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public interface INotifyDataSourceChanged
    {
        event EventHandler<DataSourceChangedEventArgs> DataSourceChanged;
    }
}
