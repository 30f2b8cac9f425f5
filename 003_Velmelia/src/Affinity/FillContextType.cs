/*
 * Four fill contexts that take the values 0 to 3 in declared order; Fill is the default.
 */
namespace Affinity
{
	internal enum FillContextType
	{
		Fill,
		Stroke,
		Solid,
		Line,
	}
}
