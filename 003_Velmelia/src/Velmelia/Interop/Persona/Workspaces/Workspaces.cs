/*
 * Names two list types: a book holds page descriptors and a shelf holds books.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Velmelia.Interop.Persona.Workspaces {
    [DefaultMember("Item")]
    public class IStudioBook : List<IPageDescriptor> {
    }

    [DefaultMember("Item")]
    public class IStudioShelf : List<IStudioBook> {
    }
}
