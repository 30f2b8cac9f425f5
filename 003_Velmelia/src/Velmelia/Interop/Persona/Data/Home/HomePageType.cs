namespace Velmelia.Interop.Persona.Data.Home
{
    /// <summary>
    /// The category that the new document dialog opens on.
    /// </summary>
    public enum HomePageType
    {
        Home,
        Favourites
    }
}
