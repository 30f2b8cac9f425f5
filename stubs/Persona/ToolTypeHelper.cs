// Stands in for the native engine: the tool registry that names each tool in the user's language.
// The engine is not here; the stand-in names a tool by its tool type.
namespace Velmelia.Interop.Persona
{
    public static class ToolTypeHelper
    {
        public static string GetName(ToolType toolType)
        {
            return toolType.ToString();
        }
    }
}
