namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A layer of the layers panel: what a layer carries when it is dragged onto another panel
    /// (a link target, the apply image effect's source).
    /// </summary>
    public class LayersDataSourceItem
    {
    }

    /// <summary>
    /// A layers panel item that the layers list shows in its own style.
    /// </summary>
    public class LayersDataSourceItemEnc : LayersDataSourceItem
    {
    }
}
