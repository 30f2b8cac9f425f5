namespace Velmelia.Interop.Persona.Data.WelvilorAI;

/// <summary>
/// One image that generation has made, as the generations page lists it. Its picture is loaded
/// while a container shows it (Initialise) and let go when the container is cleared
/// (Uninitialise).
/// </summary>
public partial class GeneratedImage
{
}
