namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the dialog that deletes pages.
    /// </summary>
    public partial class DeletePagesDataSource : DataSource
    {
        public DeletePagesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
