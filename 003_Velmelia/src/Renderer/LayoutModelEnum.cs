/*
 * Layout models numbered by declaration order: Book is 0 and Booklet is 1.
 */
namespace Renderer
{
	internal enum LayoutModelEnum
	{
		Book,
		Booklet,
	}
}
