// Stands in for the native engine: the half of the macro page's data source that tells the
// engine's macro whether a step's property is a favourite. The engine is not here: there is no
// recorded macro to tell.

namespace Velmelia.Interop.Persona.Data
{
    public partial class MacroPageDataSource
    {
        public partial class MacroItemProperty
        {
            void OnIsFavouriteChanged()
            {
            }
        }
    }
}
