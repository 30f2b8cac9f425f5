namespace Velmelia.Interop.Persona.Data.WelvilorAI;

/// <summary>
/// The data source of the generations page: the images that generation has made. It follows the
/// generations only while connected, which the page is while it is visible.
/// </summary>
public partial class GenerationsDataSource : DataSource
{
    public GenerationsDataSource()
    {
    }
}
