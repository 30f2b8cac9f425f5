using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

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
