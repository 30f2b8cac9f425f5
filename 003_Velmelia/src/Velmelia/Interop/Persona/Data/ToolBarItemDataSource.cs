namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source behind a toolbar item, such as the typography button's.
    /// </summary>
    public class ToolBarItemDataSource : DataSource
    {
    }
}
