using System.Reflection;

namespace Velmelia.Interop.Persona.Data.Home
{
  /// <summary>
  /// A collection of folder categories.
  /// </summary>
  [DefaultMember("Item")]
  public class FolderCategoryCollection : DisposableCollection<UrlHomeCategory>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="FolderCategoryCollection" /> class.
    /// </summary>
    public FolderCategoryCollection()
    {
    }

    /// <summary>
    /// Only disposes the current items; nothing is added here, so the collection is empty after
    /// every call.
    /// </summary>
    public void Populate()
    {
      DisposeItems(true);
    }
  }
}
