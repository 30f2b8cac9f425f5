namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Marks a class or interface as a service that the application's ServiceManager holds and
    /// hands out through GetService.
    /// </summary>
    public interface IService
    {
    }
}
