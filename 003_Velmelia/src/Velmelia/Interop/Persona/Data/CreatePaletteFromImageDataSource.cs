
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the create palette from image dialog: the image that the palette is taken from (an
    /// image file dropped on the dialog) and the palette made when the dialog is accepted.
    /// </summary>
    public partial class CreatePaletteFromImageDataSource : DataSource
    {
        public CreatePaletteFromImageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
