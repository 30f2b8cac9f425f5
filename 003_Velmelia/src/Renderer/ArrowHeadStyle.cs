/*
 * Enum with no named members, so its values come only from casts.
 */
namespace Renderer
{
	internal enum ArrowHeadStyle
	{
	}
}
