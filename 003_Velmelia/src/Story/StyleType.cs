namespace Story
{
	/// <summary>
	/// The kind of a native text style; the interop layer's TextStyleType keeps the same values.
	/// </summary>
	public enum StyleType
	{
		Paragraph = 0,
		Character = 1,
		Group = 2,
		None = 3,
	}
}
