/*
 * Declares an empty public class that has only a parameterless constructor and holds no state.
 */
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
	public class ImportTableFormatHeader
	{
		public ImportTableFormatHeader()
		{
		}
	}
}
