/*
 * Declares an empty eight-byte sequential notification struct marked as a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Notifications
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct FontPickerCurrentPreviewTextModifiedNotification
	{
	}
}
