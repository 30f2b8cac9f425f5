using Velmelia.Interop;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>The PageSetup background item</summary>
    public class PageSetupBackgroundReflectedItem : ReflectedCustomPlaceholderItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PageSetupBackgroundReflectedItem()
        {

        }
    }
}
