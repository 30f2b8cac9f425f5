/*
 * Int-backed enum of three modes, numbered 0, 1 and 2.
 */
namespace w
{
	public enum AlternateModeType : int
	{
		EraseMode = 0,

		BackgroundMode = 1,

		UndoMode = 2,
	}
}
