/*
 * Four strategies with explicit values 0 to 3; Off is zero, so it is the default.
 */
namespace Book
{
	internal enum MasterMigrationStrategy
	{
		Off = 0,
		CopyUnmatched = 1,
		MigrateByIdentity = 2,
		MigrateAdoptingEqual = 3,
	}
}
