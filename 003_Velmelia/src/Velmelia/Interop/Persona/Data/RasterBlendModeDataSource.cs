/*
 * Observable list of RasterBlendMode entries; Find scans them in list order and returns the first
 * entry whose Mode matches, or null if none does.
 */
namespace Velmelia.Interop.Persona.Data;

using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

[System.Reflection.DefaultMember("Item")]
public class RasterBlendModeDataSource : ObservableCollection<RasterBlendMode>
{
    public RasterBlendModeDataSource()
    {
    }

    public RasterBlendMode? Find(RasterBlendModeType value)
    {
        foreach (var item in this)
        {
            if (item.Mode == value)
            {
                return item;
            }
        }
        return null;
    }
}
