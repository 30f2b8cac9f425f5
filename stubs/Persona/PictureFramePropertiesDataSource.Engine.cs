// Stands in for the native engine: the half of the picture frame properties that has the engine
// preview the chosen scaling and anchor on the selected picture frames, commit them, or drop the
// preview. The engine is not here: no frame is selected, so nothing is previewed or changed.

namespace Velmelia.Interop.Persona.Data
{
public partial class PictureFramePropertiesDataSource
{
    protected void PreviewCommand()
    {
    }

    protected void DoCommand()
    {
    }

    protected void ClearPreviews()
    {
    }
}
}
