namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// The colour profile preferences, which the colour profiles page of the preferences shows.
    /// </summary>
    public class ColourProfileSettings : Settings
    {
        public override string Name => "ColourProfileSettings";
    }
}
