/*
 * Drop cap fields numbered by declaration order, from DropCaps at 0 to DropCapCharactersAuto at 7.
 */
namespace Story
{
	internal enum DropCapFields
	{
		DropCaps,
		AlignLeftEdge,
		ScaleForDescenders,
		DropCapDistanceToText,
		DropCapHeight,
		DropCapCharacters,
		DropCapCharacterStyle,
		DropCapCharactersAuto,
	}
}
