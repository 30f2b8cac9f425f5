/*
 * An observable collection of SymbolItem, so bound views are notified of additions and removals.
 */
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    public class SymbolItems : ObservableCollection<SymbolItem>
    {
    }
}
