namespace Velmelia.Interop.Persona.Data.Home
{
    /// <summary>
    /// A home screen category that stands for a folder, named by its path.
    /// </summary>
    public class UrlHomeCategory : HomeCategory
    {
        public UrlHomeCategory(int id, string title, string path) : base(id, title, path)
        {
        }
    }
}
