namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of a table format.
    /// </summary>
    public class TableFormatDataSource : DataSource
    {
        public TableFormatDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
