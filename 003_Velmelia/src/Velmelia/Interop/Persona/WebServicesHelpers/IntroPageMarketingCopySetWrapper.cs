using System.Collections.Generic;

namespace Velmelia.Interop.Persona.WebServicesHelpers
{
	/// <summary>
	/// The text of the sign-in dialog's introduction page, as the web services give it: a heading,
	/// a blurb, the caption of the incentives, the incentives themselves and a closing note.
	/// </summary>
	public struct IntroPageMarketingCopySetWrapper
	{
		public string heading;
		public string blurb;
		public string incentivesCaption;
		public List<string> incentives;
		public string bootnote;
	}
}
