// Stands in for the native engine: the half of the content explorer's data source that reads the
// content of the user's account (bundles, packs, fonts, resources) from the web services. The
// engine is not here and the user is signed out, so the account holds no content.

using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ContentExplorerDataSource
    {
        private IEnumerable<ExplorerNode> LoadAccountContent()
        {
            return new List<ExplorerNode>();
        }
    }
}
