/*
 * An enum with a single member, OK, whose value 0 is also the default.
 */
namespace Affinity
{
	internal enum MessageChoice
	{
		OK,
	}
}
