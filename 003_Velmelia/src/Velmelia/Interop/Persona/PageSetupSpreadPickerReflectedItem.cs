namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected item of the page setup dialog that offers the spreads to pick from.
    /// </summary>
    public class PageSetupSpreadPickerReflectedItem : ListReflectedItemBase
    {
    }
}
