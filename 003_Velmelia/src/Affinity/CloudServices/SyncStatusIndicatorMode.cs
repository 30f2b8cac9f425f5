/*
 * Three public modes that take the values 0 to 2, so kNever is the default.
 */
namespace Affinity.CloudServices
{
	public enum SyncStatusIndicatorMode
	{
		kNever,
		kOnlyWhenImportant,
		kAlways,
	}
}
