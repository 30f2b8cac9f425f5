using System;
using System.Linq;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    /// <summary>
    /// This enumeration represents the various types of data source
    /// changes that can be raised in a DataSourceChanged event.
    /// </summary>
    public enum DataSourceChangedAction
    {
        /// <summary>Represents a new item being inserted at a certain position.
        /// </summary>
        Insert,
        /// <summary>Represents an existing item being removed.</summary>
        Remove,
        /// <summary>Represents the data in the source has changed in such way that
        /// they need to be re-read from the source, however, the shape and
        /// size of the source remains untouched.</summary>
        Refresh,
        /// <summary>Represents a complete change in the content of the data
        /// source.</summary>
        Reset,
        /// <summary>Represents an existing item being replaced.</summary>
        Replace
    }

    /// <summary>
    /// This class provides information about data source changes
    /// raised from the Changed event of a data source.
    /// </summary>
    public class DataSourceChangedEventArgs
    {
        /// <summary>
        /// Returns the action performed.
        /// </summary>
        public DataSourceChangedAction Action
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the reference object, null indicates the beginning of the list or the end of the list.
        /// </summary>
        public object ReferenceObject
        {
            // Copied into DataChangedEventArgs.NewPosition when forwarded.
            get;
            set;
        }

        /// <summary>
        /// Returns the count of the result.
        /// </summary>
        public int NewCount
        {
            get;
            set;
        }

        /// <summary>
        /// Used for Reset and Refresh, which carry no reference object and a NewCount of 0. This
        /// type is not an EventArgs, but EventHandler&lt;T&gt; on .NET Framework 4.5 and later
        /// places no constraint on T.
        /// </summary>
        public DataSourceChangedEventArgs(DataSourceChangedAction action)
        {
            this.Action = action;
        }

        /// <summary>
        /// Used for Insert and Remove.
        /// </summary>
        public DataSourceChangedEventArgs(object referenceObject, DataSourceChangedAction action, int newCount)
        {
            this.ReferenceObject = referenceObject;
            this.Action = action;
            this.NewCount = newCount;
        }
    }
}
