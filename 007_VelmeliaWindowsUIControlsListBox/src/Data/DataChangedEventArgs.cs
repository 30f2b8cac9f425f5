using System;
using System.Linq;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public enum DataChangedAction
    {
        /// <summary>
        /// A new item was inserted into the data.
        /// </summary>
        Insert,
        /// <summary>
        /// An item was removed from the data.
        /// </summary>
        Remove,
        /// <summary>
        /// The data has changed but the shape of the data remains untouched.
        /// </summary>
        Refresh,
        /// <summary>
        /// The data has changed completely.
        /// </summary>
        Reset
    }

    /// <summary>
    /// Change notice from the data enumerator. As raised here, OldPosition is always null and
    /// NewPosition holds the source's reference object.
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
        public DataChangedAction Action
        {
            get;
            private set;
        }

        public object OldPosition
        {
            get;
            set;
        }

        public object NewPosition
        {
            get;
            set;
        }

        public int NewCount
        {
            get;
            set;
        }

        /// <summary>
        /// Positions stay null and NewCount stays 0.
        /// </summary>
        public DataChangedEventArgs(DataChangedAction action)
        {
            this.Action = action;
        }

        public DataChangedEventArgs(DataChangedAction action, object oldValue, object newValue, int newCount)
        {
            this.Action = action;

            this.OldPosition = oldValue;
            this.NewPosition = newValue;

            this.NewCount = newCount;
        }
    }
}
