namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Names of the native libraries that the interop layer imports entry points from.
    /// </summary>
    internal static class DllDependencyConstants
    {
        public const string Persona_Dll = "Persona";
    }
}
