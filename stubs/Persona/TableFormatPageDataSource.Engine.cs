// Stands in for the native engine: the half of the table formats page that reads the document's
// table formats and the format of the selected table from the engine, applies a chosen format to
// the selected table, makes a format from the selection or a new one, and saves one as the default.
// The engine is not here: the document holds no format and no table is selected, so the list is
// empty, the current format stays as it is and a format can't be taken from the selection.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class TableFormatPageDataSource
    {
        /// <summary>
        /// The engine lists the document's formats; it holds none here.
        /// </summary>
        protected void UpdateTableFormats()
        {
            Formats = new List<TableFormatWrapper>();
        }

        protected void UpdateCurrentFormat()
        {
        }

        protected void OnFormatChanged()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected bool CanAddFormatFromSelection(object @object)
        {
            return false;
        }

        protected void OnAddFormatFromSelection(object @object)
        {
        }

        protected void OnCreateNewFormat(object @object)
        {
        }

        protected void OnSaveAsDefault(object @object)
        {
        }
    }
}
