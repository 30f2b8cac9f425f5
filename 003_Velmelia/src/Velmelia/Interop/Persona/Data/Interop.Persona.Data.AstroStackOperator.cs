namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// This defines how pixels from different frames should be combined together.
    /// </summary>
    public enum AstroStackOperator
    {
        // Noise frames combined by their mean. (Best for reducing noise.)
        Mean,

        // Noise frames combined by their median. (Less noise reduction than mean but better at handling outliers.)
        Median,

        // Noise frames combined using sigma clipping method.
        SigmaClipping,
    }
}
