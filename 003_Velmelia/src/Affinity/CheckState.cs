/*
 * Three check states that take the values 0 to 2 in declared order, so Unchecked is the default.
 */
namespace Affinity
{
	internal enum CheckState
	{
		Unchecked,
		Checked,
		Mixed,
	}
}
