
namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the tone blend panel: connected while the panel is visible; it raises DismissHandler
    /// when the engine asks the panel to close.
    /// </summary>
    public partial class ToneBlendPanelDataSource : DataSourceWithReflection
    {
        public ToneBlendPanelDataSource()
        {
        }
    }
}
