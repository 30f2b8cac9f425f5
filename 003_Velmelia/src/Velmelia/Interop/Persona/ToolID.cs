namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Names a tool of the engine, as a notification recommends it.
    /// </summary>
    public enum ToolID
    {
    }
}
