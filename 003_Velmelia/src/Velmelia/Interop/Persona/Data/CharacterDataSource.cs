namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the character page: the reflected character properties of the text
    /// selection, drawn at the page's display scale.
    /// </summary>
    public partial class CharacterDataSource : DataSourceWithReflection
    {
        /// <summary>
        /// The page finds its services through the application, as every reflected page does.
        /// </summary>
        public CharacterDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }
    }
}
