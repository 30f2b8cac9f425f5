// Stands in for the native engine: the lists of colour spaces and colour profiles that the export
// options offer, which the engine draws up from the profiles it has loaded and the options of the
// data source. The stand-in has no profiles loaded, so each list it draws up is empty.
using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ColourSpaceValuesProvider
    {
        internal ObservableCollection<object> CreateValues()
        {
            return new ObservableCollection<object>();
        }
    }

    public partial class ColourProfileValuesProvider
    {
        internal ObservableCollection<object> CreateValues()
        {
            return new ObservableCollection<object>();
        }
    }

    public partial class PdfColourProfileValuesProvider
    {
        internal ObservableCollection<object> CreateValues()
        {
            return new ObservableCollection<object>();
        }
    }
}
