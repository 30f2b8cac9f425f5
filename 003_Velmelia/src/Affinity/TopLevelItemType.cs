/*
 * Three top-level item kinds that take the values 0 to 2; Spread is the default.
 */
namespace Affinity
{
	internal enum TopLevelItemType
	{
		Spread,
		Page,
		Artboard,
	}
}
