using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data.WelvilorAI;

/// <summary>
/// The data source of the generations page: the images that generation has made. It follows the
/// generations only while connected, which the page is while it is visible.
/// </summary>
public partial class GenerationsDataSource : DataSource
{
    private readonly ObservableCollection<GeneratedImage> m_images = new ObservableCollection<GeneratedImage>();

    public GenerationsDataSource()
    {
    }

    /// <summary>
    /// The generated images, as the engine fills them while the page is connected.
    /// </summary>
    public ObservableCollection<GeneratedImage> Images
    {
        get { return m_images; }
    }
}
