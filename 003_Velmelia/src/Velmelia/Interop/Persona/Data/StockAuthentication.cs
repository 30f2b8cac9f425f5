/*
 * Contributes only an explicit, empty public parameterless constructor to this partial class.
 */
namespace Velmelia.Interop.Persona.Data
{
    public partial class StockAuthentication
    {
        public StockAuthentication()
        {
        }
    }
}
