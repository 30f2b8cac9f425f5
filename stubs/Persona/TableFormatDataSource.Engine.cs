// Stands in for the native engine: the half of the table format data source that its cell formats
// call: the document's paragraph styles a cell may take and the redraw of the format's preview and
// thumbnails after a cell format changed. It also gives the cell formats of the format's preview
// table, row by row, and its columns and rows, which the table format editor draws. The engine is
// not here: the document lists no paragraph style, and there is no preview to redraw, so the
// preview table has no cell, column or row.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class TableFormatDataSource
    {
        /// <summary>
        /// The cell formats of the preview table, row by row, TableWidth of them a row.
        /// </summary>
        public List<CellFormatDataSource> Cells { get; } = new List<CellFormatDataSource>();

        public int TableWidth { get; }

        public int TableHeight { get; }

        /// <summary>
        /// The paragraph style of the given name, or null when the document has none of that name.
        /// </summary>
        public CellParagraphStyle FindParagraphStyle(string name)
        {
            return null;
        }

        /// <summary>
        /// commit is true for a change made, false for a preview of one.
        /// </summary>
        public void CurrentFormatChanged(bool commit, bool updateAll)
        {
        }
    }
}
