namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One row of the cross references page: the page finds a clicked row by its place in the
    /// data source's Items.
    /// </summary>
    public class CrossReferenceItem
    {
    }
}
