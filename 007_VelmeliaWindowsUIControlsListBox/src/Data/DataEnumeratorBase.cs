/*
 * Turns change notifications from a data source into this object's own DataChanged event. The
 * constructor subscribes to the source once. Each Reset, Refresh, Insert or Remove notification is
 * then raised again with the matching DataChangedAction, the source's reference object and its new
 * count.
 */
using System;
using System.Collections.Generic;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public class DataEnumeratorBase
    {
        INotifyDataSourceChanged _dataSourceChanged;
        public event EventHandler<DataChangedEventArgs> DataChanged;

        public DataEnumeratorBase(INotifyDataSourceChanged dataSourceChanged)
        {
            _dataSourceChanged = dataSourceChanged;
            // Passing a null source fails at this subscription.
            _dataSourceChanged.DataSourceChanged += _dataSourceChanged_DataSourceChanged;
        }

        void _dataSourceChanged_DataSourceChanged(object sender, DataSourceChangedEventArgs e)
        {
            switch (e.Action)
            {
                case DataSourceChangedAction.Reset:
                    this.RaiseDataChanged(DataChangedAction.Reset, e.ReferenceObject, e.NewCount);
                    break;
                case DataSourceChangedAction.Refresh:
                    this.RaiseDataChanged(DataChangedAction.Refresh, e.ReferenceObject, e.NewCount);
                    break;
                case DataSourceChangedAction.Insert:
                    this.RaiseDataChanged(DataChangedAction.Insert, e.ReferenceObject, e.NewCount);
                    break;
                case DataSourceChangedAction.Remove:
                    this.RaiseDataChanged(DataChangedAction.Remove, e.ReferenceObject, e.NewCount);
                    break;
                // Replace has no DataChangedAction counterpart, so it raises nothing.
                case DataSourceChangedAction.Replace:
                    break;
            }
        }

        protected void RaiseDataChanged(DataChangedAction action, object item, int newCount)
        {
            if (this.DataChanged != null)
            {
                // The old position is always null and the reference object goes into NewPosition;
                // nothing is raised when no handler is attached.
                this.DataChanged(this, new DataChangedEventArgs(action, null, item, newCount));
            }
        }
    }
}
