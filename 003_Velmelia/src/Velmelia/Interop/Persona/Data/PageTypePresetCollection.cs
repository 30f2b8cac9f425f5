/*
 * Observable list of PageTypePreset items that raises change notifications on add, remove and
 * replace.
 */
using System.Collections.ObjectModel;
using System.Reflection;

namespace Velmelia.Interop.Persona.Data
{
    [DefaultMember("Item")]
    public class PageTypePresetCollection : ObservableCollection<PageTypePreset>
    {
    }
}
