/*
 * Lists three alternate modes, numbered 0, 1, 2 by declaration order.
 */
namespace ep
{
	public enum AlternateModeType
	{
		EraseMode,
		BackgroundMode,
    UndoMode
	}
}
