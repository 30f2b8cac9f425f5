// Stands in for the native engine: the engine renders a spread of the document, or a master
// spread, into the thumbnail that the pages page shows. The document here holds no spread, so no
// thumbnail comes back.
using System.Windows.Media;

namespace Velmelia.Interop.Persona
{
    public partial class Document
    {
        public ImageSource GetSpreadThumbnail(int spreadIndex, bool isMaster)
        {
            return null;
        }
    }
}
