/*
 * Delegate type for a callback taking no arguments and returning nothing.
 */
namespace o
{
	internal delegate void ZoomFinalizer();
}
