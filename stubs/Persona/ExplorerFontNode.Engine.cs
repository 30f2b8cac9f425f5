// Stands in for the native engine: asks the engine's content store to lock or unlock the font
// pack of this node. The engine is not here: nothing is entitled or bought, so no pack is unlocked
// or locked and IsUnlocked keeps what it holds.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ExplorerFontNode
    {
        private void DoLock()
        {
        }

        private void DoUnlock()
        {
        }
    }
}
