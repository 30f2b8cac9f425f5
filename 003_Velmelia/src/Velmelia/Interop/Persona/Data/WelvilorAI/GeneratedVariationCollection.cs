/*
 * Gives a GeneratedVariation virtualized collection its own type, adding no members.
 */
using System.Reflection;

namespace Velmelia.Interop.Persona.Data.WelvilorAI;

[DefaultMember("Item")]
public class GeneratedVariationCollection : DisposableVirtualizedCollection<GeneratedVariation>
{
}
