// Stands in for the native engine: the half of the package document pages that reads the document's
// fonts (for the fonts page) and the counts of fonts and images and what may be included (for the
// summary page) from the engine's record of the document's resources. The engine is not here: the
// record lists no font, so the fonts page shows none and the summary stays as it is.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	public partial class PackageDocumentFonts
	{
		protected void Initialise()
		{
			Fonts = new List<PackageInfoFont>();
		}
	}

	public partial class PackageDocumentSummary
	{
		protected void Initialise()
		{
		}
	}
}
