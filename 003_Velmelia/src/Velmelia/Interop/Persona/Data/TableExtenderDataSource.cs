using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the table extender, the handle that adds columns (isColumn true) or rows to a table.
    /// </summary>
    public partial class TableExtenderDataSource : DataSource
    {
        private readonly bool m_isColumn;

        public TableExtenderDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider, [MarshalAs(UnmanagedType.U1)] bool isColumn)
            : base(serviceProvider)
        {
            m_isColumn = isColumn;
        }
    }
}
