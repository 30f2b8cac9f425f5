namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The way the renderer blends what is painted, as the benchmark's set-blend-mode commands
    /// choose it: normal blending or pigment mixing.
    /// </summary>
    public enum RendererBlendMode
    {
        Normal,
        Pigment
    }
}
