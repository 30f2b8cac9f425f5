namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the dialog that inserts an anchor.
    /// </summary>
    public partial class InsertAnchorDialogDataSource : DialogDataSourceWithReflection
    {
        public InsertAnchorDialogDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
