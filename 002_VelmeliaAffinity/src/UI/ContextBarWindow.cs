using Velmelia.Affinity.UI.Pinning;

namespace Velmelia.Affinity.UI
{
    /// <summary>
    /// The floating, pinnable window that holds the context bar. While it is dragged, the pinning
    /// manager offers it no inner horizontal docking targets.
    /// </summary>
    public class ContextBarWindow : PinnableWindow
    {
    }
}
