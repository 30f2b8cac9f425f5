/*
 * An enum with no named members, so its only default value is an unnamed zero.
 */
namespace Affinity
{
	internal enum SaveLocationType
	{
	}
}
