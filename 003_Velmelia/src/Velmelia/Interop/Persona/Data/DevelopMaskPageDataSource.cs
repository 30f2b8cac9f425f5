namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the Develop persona's mask page. A hue range mask model is given it as
    /// its owner and hands its picker over to it (OnPicker).
    /// </summary>
    public partial class DevelopMaskPageDataSource : DevelopPageDataSource
    {
    }
}
