using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
using Velmelia.Framework.Core;
using Velmelia.Framework.Utility;
using Velmelia.Framework.Utility.Drawing;
using Velmelia.Interop.Persona.UI;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// The header carries no state; only the default constructor exists.
	/// </summary>
	public class ImportTableFormatHeader
	{
		public ImportTableFormatHeader()
		{
		}
	}
}
