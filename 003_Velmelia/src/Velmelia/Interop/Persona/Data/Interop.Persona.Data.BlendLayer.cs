/*
 * Seven members numbered zero to six in declaration order, with None as zero.
 */
namespace Velmelia.Interop.Persona.Data
{
	public enum BlendLayer
	{
		None,
		Group,
		StageFirst,
		Stage,
		StageNotAllowed,
		Path,
		PathNotAllowed
	}
}
