// Stands in for the native engine: the managed holder of the engine's options for loading a
// document (here a PDF to import or preview). The engine is not here: a new holder carries the
// engine's default options, which live in the engine, so it holds nothing of its own.

namespace Velmelia.Interop.Persona.Data
{
    public class LoadDocumentOptionsWrapper
    {
    }
}
