/*
 * Holds the column view models, the gutter-linking flag and a reset command for a columns table.
 * Columns and LinkGutterWidths raise a change notification only when the stored value really
 * changes. Explicit disposal first empties the column collection, then disposes the base item,
 * then the native controller handle. The nested finally blocks make each later step run even if an
 * earlier one throws. With disposing false, only the base is disposed.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Affinity;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Commands;


namespace Velmelia.Interop.Persona.Data
{
    public partial class ColumnsTableReflectedItem : ReflectedCustomPlaceholderItem
    {
        private void dispose_PartCompleteObject()
        {
            // The collection is emptied, but the field keeps its reference to the same collection
            // object.
            ObservableCollectionExtensions.Clear(m_columns);
        }


        private ObservableCollection<TextFrameColumnViewModel> m_columns;
        private bool m_linkGutterWidths;
        private readonly TextFrameControllerHandle m_controller;
        private DelegateCommand m_resetColumnWidthsCommand;

        public virtual ObservableCollection<TextFrameColumnViewModel> Columns
        {
            get { return m_columns; }
            set
            {
                // This compares references, so assigning a different collection with equal
                // contents still raises the Columns notification.
                if (!ReferenceEquals(m_columns, value))
                {
                    m_columns = value;
                    OnPropertyChanged("Columns");
                }
            }
        }

        public virtual bool LinkGutterWidths
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_linkGutterWidths; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_linkGutterWidths != value)
                {
                    m_linkGutterWidths = value;
                    OnPropertyChanged("LinkGutterWidths");
                }
            }
        }

        public virtual DelegateCommand ResetColumnWidthsCommand
        {
            get { return m_resetColumnWidthsCommand; }
            // Unlike the other properties, setting the command raises no change notification.
            set { m_resetColumnWidthsCommand = value; }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dispose_PartCompleteObject();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // The controller handle is released last, after the base has been
                        // disposed, even if that base disposal failed.
                        m_controller.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
