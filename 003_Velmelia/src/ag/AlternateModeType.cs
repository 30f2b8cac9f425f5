/*
 * Three modes numbered implicitly: EraseMode 0, BackgroundMode 1, UndoMode 2.
 */
namespace ag
{
	public enum AlternateModeType
	{
		EraseMode,
		BackgroundMode,
		UndoMode
	}
}
