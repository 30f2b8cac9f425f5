namespace Geometry
{
    /// <summary>
    /// The fill rule of a closed curve: the winding (non-zero) rule or the alternate (even-odd)
    /// rule.
    /// </summary>
    public enum WindingOrderMode
    {
        Winding,
        Alternate
    }
}
