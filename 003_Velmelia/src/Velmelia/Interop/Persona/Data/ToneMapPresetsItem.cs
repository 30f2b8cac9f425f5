namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One preset of the tone mapping panel, held in a ToneMapPresetsItemCollection.
    /// </summary>
    public class ToneMapPresetsItem
    {
    }
}
