/// <summary>
/// The kind of an entry in a native draw order, read from the engine as an int. The interop layer
/// tells only the strokes apart; every other value the engine writes is a kind of its own.
/// </summary>
internal enum DrawItem
{
	Stroke,
	SecondaryStroke,
}
